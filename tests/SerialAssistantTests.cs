/*
 * Exercises the serial assistant window over a pseudo-terminal. Bytes written into the terminal
 * must appear in its output box as hex or text. Its send boxes, timed sending, hex checks, split
 * dialog, number converters and selection tooltip are checked through private controls.
 * WithAssistant connects the main window's aircraft panel to the terminal before opening the
 * assistant from the context menu. It then closes the assistant, the main form and the terminal in
 * reverse order even when a test fails.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace 飞行器上位机.Tests
{
    public class SerialAssistantTests
    {
        /// <summary>
        /// 主窗口右键菜单 串口助手→飞行器 打开的助手，飞行器串口连到 pty
        /// </summary>
        static void WithAssistant(Action<MySerial, Pty> test)
        {
            using (Pty pty = new Pty())
            {
                MainForm form = Ui.OpenMainForm();
                try
                {
                    pty.Connect(Ui.Get<SerialPanel>(form, "serialPanel1"));
                    form.ContextMenu.MenuItems[1].MenuItems[0].PerformClick();
                    // Single also asserts that exactly one assistant window is open.
                    MySerial ms = Application.OpenForms.OfType<MySerial>().Single();
                    try
                    {
                        test(ms, pty);
                    }
                    finally
                    {
                        ms.Close();
                    }
                }
                finally
                {
                    form.Close();
                }
            }
        }

        static T C<T>(MySerial ms, string name)
        {
            return Ui.Get<T>(ms, name);
        }

        [Fact]
        public void ReceivedBytesShowAsHexOrTextAndTheBoxesSendTextOrHex()
        {
            WithAssistant((ms, pty) =>
            {
                // 三个发送键都在窗口之内、各自输入框右侧
                Button button3 = C<Button>(ms, "button3");
                Assert.True(button3.Left >= C<TextBox>(ms, "tbIn3").Right);
                Assert.True(C<Panel>(ms, "MainPanel").Left + button3.Right <= ms.ClientSize.Width);
                TextBox tbOut = C<TextBox>(ms, "tbOut");
                pty.Write(0x48, 0x69, 0x0A);
                // Hex display writes each byte in lowercase without a leading zero, followed by a
                // space, so 0x0A shows as "a ".
                Assert.True(Ui.WaitFor(() => tbOut.Text == "48 69 a "));
                C<CheckBox>(ms, "cbHexShow").Checked = false;
                // Unchecking hex display re-renders the existing buffer as text at once, without
                // waiting for new data.
                Assert.Equal("Hi\n", tbOut.Text);
                pty.Write(Encoding.ASCII.GetBytes("ok"));
                Assert.True(Ui.WaitFor(() => tbOut.Text == "Hi\nok"));
                Ui.Click(C<Button>(ms, "btClear"));
                Assert.Equal("", tbOut.Text);

                C<TextBox>(ms, "tbIn").Text = "AB";
                Ui.Click(C<Button>(ms, "btSend"));
                Assert.Equal(Encoding.ASCII.GetBytes("AB"), pty.Read(2));
                C<TextBox>(ms, "tbIn").Text = "中";
                C<CheckBox>(ms, "cbHexSend").Checked = true;
                // Turning hex send on rewrites the box as its Encoding.Default bytes in hex, and
                // turning it off restores the text; "AB" becomes "41 42 ".
                Assert.Equal(string.Concat(Encoding.Default.GetBytes("中").Select(b => b.ToString("x") + " ")), C<TextBox>(ms, "tbIn").Text);
                C<CheckBox>(ms, "cbHexSend").Checked = false;
                Assert.Equal("中", C<TextBox>(ms, "tbIn").Text);
                C<TextBox>(ms, "tbIn").Text = "AB";
                C<CheckBox>(ms, "cbHexSend").Checked = true;
                Assert.Equal("41 42 ", C<TextBox>(ms, "tbIn").Text);
                C<TextBox>(ms, "tbIn2").Text = "f0 1";
                C<TextBox>(ms, "tbIn3").Text = "ff\r\n0";
                // In hex mode a line break separates values like a space does, so "ff\r\n0" sends
                // FF 00; the six bytes arrive in click order.
                Ui.Click(C<Button>(ms, "button1"));
                Ui.Click(C<Button>(ms, "button2"));
                Ui.Click(C<Button>(ms, "button3"));
                Assert.Equal(new byte[] { 0x41, 0x42, 0xF0, 0x01, 0xFF, 0x00 }, pty.Read(6));
            });
        }

        [Fact]
        public void BadHexIsRefusedAndStopsTimedSending()
        {
            WithAssistant((ms, pty) =>
            {
                C<CheckBox>(ms, "cbHexSend").Checked = true;
                C<TextBox>(ms, "tbIn").Text = "7";
                C<NumericUpDown>(ms, "nMs").Value = 100;
                // 定时发送在界面线程上读输入框
                var threads = new System.Collections.Concurrent.ConcurrentBag<int>();
                // Each write records the thread it ran on; all must match the test thread, which
                // is the one pumping the UI messages.
                ms.Write += (b, o, c) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                C<CheckBox>(ms, "cbTimer").Checked = true;
                // The hex "7" goes out every 100 ms, so three copies should arrive well within a
                // second.
                Assert.Equal(new byte[] { 7, 7, 7 }, pty.Read(3, 1000));
                Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));

                // 0x100 does not fit in a byte, so the edit is refused with a message box and
                // timed sending must switch itself off.
                string message = Ui.DismissMessageBox(() => C<TextBox>(ms, "tbIn").Text = "100");
                Assert.StartsWith("请确保数值不大于0xff", message);
                Assert.True(Ui.WaitFor(() => !C<CheckBox>(ms, "cbTimer").Checked));
                // Drains whatever was queued before the timer stopped, then checks that no byte
                // follows in the next 300 ms.
                pty.Read(100, 300);
                Assert.Empty(pty.Read(1, 300));
            });
        }

        [Fact]
        public void SplitConvertersAndSelectionTooltip()
        {
            WithAssistant((ms, pty) =>
            {
                TextBox tbOut = C<TextBox>(ms, "tbOut");
                C<CheckBox>(ms, "cbHexShow").Checked = false;
                tbOut.Text = "a,b,c";
                // 分割数据对话框出现后填入分隔符并确认
                Timer t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    SplitForm f = Application.OpenForms.OfType<SplitForm>().FirstOrDefault();
                    if (f == null) return;
                    t.Stop();
                    Ui.Get<TextBox>(f, "tb").Text = ",";
                    Ui.Click(Ui.Get<Button>(f, "bt"));
                };
                t.Start();
                ((ContextMenu)tbOut.ContextMenu).MenuItems[1].PerformClick();
                // Each separator starts a new line and is kept at the start of that line.
                Assert.Equal("a\r\n,b\r\n,c", tbOut.Text);

                C<ComboBox>(ms, "cbType").SelectedIndex = 7;    // float
                C<TextBox>(ms, "tbData").Text = "1";
                // 1.0f is 3F800000, written low byte first.
                Assert.Equal("0 0 80 3f ", C<TextBox>(ms, "tbHex").Text);
                C<ComboBox>(ms, "cbType2").SelectedIndex = 2;   // ushort
                C<TextBox>(ms, "tbHex2").Text = "2 1";
                // "2 1" is read low byte first: 0x0102 = 258.
                Assert.Equal("258", C<TextBox>(ms, "tbData2").Text);

                C<CheckBox>(ms, "cbHexShow").Checked = true;
                tbOut.Text = "ff 1 ";
                tbOut.SelectAll();
                Ui.Call(ms, "tbOut_MouseMove", tbOut, new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                // The selection "ff 1 " covers the two bytes FF 01; read low byte first, that is
                // 0x01FF = 511 for both short and ushort.
                Assert.Equal("字符数：2\r\nshort:511\r\nushort:511", C<ToolTip>(ms, "tt").GetToolTip(tbOut));
            });
        }
    }
}
