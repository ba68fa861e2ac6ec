/*
 * 替身（stand-in）：MATLAB 的 COM 自动化接口 MLApp.MLApp。
 * MATLAB 是外部宿主程序，这里无法获得；本文件只声明 MainForm 调用的成员，使程序能编译。
 * 真正的实例由 Type.GetTypeFromProgID("Matlab.Application") 在装有 MATLAB 的 Windows 上创建；
 * Mono 没有 COM 激活，连接机械臂串口时会报告无法创建并保持机械臂面板关闭。
 */
namespace MLApp
{
    public interface MLApp
    {
        string Execute(string Name);
        object GetVariable(string Name, string Workspace);
        void Quit();
        int Visible { get; set; }
    }
}
