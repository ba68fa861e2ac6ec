/*
 * Loads three spreadsheet tables from the working directory through global, calls global.ShowError
 * once all loads are done, then runs MainForm as the application's main window.
 */
using System;
using System.Windows.Forms;
namespace 飞行器上位机
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            // Both calls must run before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //加载配置文件
            global.LoadSeries(Environment.CurrentDirectory + "\\参数曲线序号表.xls");
            global.LoadTemp1(Environment.CurrentDirectory + "\\临时指令指令表.xls");
            global.LoadTemp2(Environment.CurrentDirectory + "\\临时指令指令表2.xls");
            global.ShowError();

            Application.Run(new MainForm());    //主窗口
        }
    }
}
