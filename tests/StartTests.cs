/*
 * Checks start-up: loading the three tables from the working directory, the borderless maximised
 * main window and its plot lines, and error reporting for a missing table. It also covers the
 * table file format, channel choices kept in user settings across a restart, and the form menu
 * behind the More button. Tests share the global table lists, so each one loads what it needs
 * before asserting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 飞行器上位机.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheTablesAndOpensTheMaximisedMainWindow()
        {
            MainForm form = Ui.OpenMainForm(false);
            try
            {
                // Loading all three tables from the working directory must leave no error text.
                Assert.Equal("", global.ErrorMsg);
                // 没有窗口管理器时 X 不会真正最大化，所以在显示前检查
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                form.Show();
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal("飞行器上位机", form.title);
                Assert.True(form.IconVisible && form.MinVisible && form.MaxVisible && form.MoreVisible);
                WaveGraph graph = Ui.Get<WaveGraph>(form, "waveGraph1");
                // The nine plot lines start on the first nine series in table order, each with its
                // own colour.
                Assert.Equal(global.listSeries.Take(9).Select(s => s.Name), graph.Lines.Select(l => l.series.SelectedName));
                Assert.Equal(9, graph.Lines.Select(l => l.Color).Distinct().Count());

                // 右边缘5像素内按下可调整大小
                Point edge = form.PointToScreen(new Point(form.ClientSize.Width - 2, form.ClientSize.Height / 2));
                // Screen coordinates are packed with y in the high 16 bits and x in the low bits,
                // two pixels inside the right edge; WndProc takes the message by reference, so
                // reflection writes the result back into args[0].
                Message m = new Message { Msg = 0x84, LParam = (IntPtr)((edge.Y << 16) | edge.X) };
                object[] args = { m };
                Ui.Call(form, "WndProc", args);
                Assert.Equal((IntPtr)11, ((Message)args[0]).Result);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AMissingTableIsNamedInOneMessageBox()
        {
            string dir = Environment.CurrentDirectory;
            global.LoadSeries(dir + "/参数曲线序号表.xls");
            // Only the second path is missing, so that list stays empty and ShowError reports just
            // that path.
            global.LoadTemp1(dir + "/none/临时指令指令表.xls");
            global.LoadTemp2(dir + "/临时指令指令表2.xls");
            Assert.Empty(global.listTemp1);
            string message = Ui.DismissMessageBox(global.ShowError);
            Assert.Equal(dir + "/none/临时指令指令表.xls不存在\r\n", message);
            Assert.Equal("", global.ErrorMsg);
            // ShowError clears the text, so a second call shows no box and the wait ends with null
            // after 300 ms.
            Assert.Null(Ui.DismissMessageBox(global.ShowError, 300));
        }

        [Fact]
        public void TablesReadDecimalAndHexBytesReplaceOnReloadAndSkipOrStopAtAShortLine()
        {
            string path = Path.GetTempFileName();
            // Fields are split by spaces or tabs; 1F and ff read as hex, 200 reads as decimal, and
            // blank lines are skipped.
            File.WriteAllText(path, "A 3 1F\n\nB\t200\tff\n\n");
            global.LoadTemp1(path);
            // Loading twice still yields two entries, so a reload replaces the list rather than
            // appending to it.
            global.LoadTemp1(path);
            Assert.Equal(new[] { "A", "B" }, global.listTemp1.Select(d => d.Name));
            Assert.Equal(new byte[] { 3, 0x1F, 200, 0xFF }, global.listTemp1.SelectMany(d => new[] { d.byte1, d.byte2 }));

            File.WriteAllText(path, "X 1.5\n\nY 2\n");
            // Unlike the command table, the series table stops at the blank line, so Y is never
            // loaded.
            global.LoadSeries(path);
            Assert.Equal(1.5f, global.listSeries.Single().index);
            File.Delete(path);
        }

        [Fact]
        public void ChosenChannelsAreKeptAcrossARestart()
        {
            MainForm form = Ui.OpenMainForm();
            Ui.Get<WaveGraph>(form, "waveGraph1").Lines[8].series.SelectedIndex = 11;
            form.Close();
            try
            {
                // Reload rereads the stored settings, so the assertion sees what was persisted
                // rather than an in-memory value.
                Properties.Settings.Default.Reload();
                Assert.Equal(11, Properties.Settings.Default.line8);
                form = Ui.OpenMainForm();
                // Index 11 in the working directory's series table is expected to be Motor1.
                Assert.Equal("Motor1", Ui.Get<WaveGraph>(form, "waveGraph1").Lines[8].series.SelectedName);
                form.Close();
            }
            finally
            {
                // Reset restores the default settings so later tests start from the same channels.
                Properties.Settings.Default.Reset();
            }
        }

        [Fact]
        public void MoreButtonShowsTheFormMenuAndAnEntryRunsItsAction()
        {
            MainForm form = Ui.OpenMainForm();
            try
            {
                Control more = Ui.Get<Control>(form, "pbMore");
                // Mouse-down on the More button toggles the menu form.
                Ui.Call(more, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                MenuForm menu = Ui.Get<MenuForm>(form, "mf");
                Assert.True(menu.Visible);
                // The menu's top lines up with the button position on screen, and its right edge
                // stays inside the working area.
                Assert.Equal(form.PointToScreen(form.MorePos).Y, menu.Top);
                Assert.True(menu.Right <= Screen.FromControl(form).WorkingArea.Right);
                // Entries are stored bottom to top, so the texts are reversed to read from the top
                // down.
                string[] texts = Enumerable.Range(0, menu.MenuItems.Count).Select(i => menu.MenuItems[i].Text).Reverse().ToArray();
                Assert.Equal(new[] { "重新加载 参数曲线序号表.xls", "重新加载 临时指令指令表2.xls", "重新加载 临时指令指令表.xls",
                    "串口助手 飞行器", "串口助手 机械臂" }, texts);

                Ui.Call(more, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.False(menu.Visible);
                Ui.Call(more, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Reopening reuses the same menu form instance.
                Assert.Same(menu, Ui.Get<MenuForm>(form, "mf"));
                Ui.Click(menu.MenuItems[0]);     // 最下面一项：串口助手 机械臂
                Assert.False(menu.Visible);
                MySerial assistant = Application.OpenForms.OfType<MySerial>().Single();
                assistant.Close();
            }
            finally
            {
                form.Close();
            }
        }
    }
}
