/*
 * Drives the flight-side serial link end to end. It covers the SerialPanel byte counters and the
 * pause and close paths, the lamp painting, frames reaching WaveGraph and its legend, the channel,
 * PID, height and temporary-control rows, the keyboard shortcuts, reloading the series table, and
 * OnRec's frame synchronisation. Several form tests go through WithFlightLink. Expected bytes come
 * from Frame, a shorthand for SerialPanel.FloatFrame, so they use the same seven-byte layout the
 * panel writes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 飞行器上位机.Tests
{
    public class FlightLinkTests
    {
        static byte[] Frame(byte byte1, byte byte2, float f)
        {
            return SerialPanel.FloatFrame(byte1, byte2, f);
        }

        [Fact]
        public void PortOpensCountsBytesAndCloses()
        {
            using (Pty pty = new Pty())
            using (Form host = new Form())
            {
                Ui.TakeMessages();
                SerialPanel panel = new SerialPanel();
                host.Controls.Add(panel);
                host.Show();
                bool linked = false;
                int received = 0;
                panel.LinkedEvent += () => linked = true;
                panel.OnRec += (msg, count) => received += count;

                pty.Connect(panel);
                // LinkedEvent must already have fired when Connect returns.
                Assert.True(linked);
                pty.Write(1, 2, 3, 4, 5, 6, 7);
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(panel, "lbRec").Text == "接受字节数：7"));
                Assert.Equal(7, received);
                // Send7 puts 0xF0 in front of its six byte arguments, giving seven bytes on the
                // wire and in the send counter.
                panel.Send7(2, 10, 10, 10, 10, 10);
                Assert.Equal(new byte[] { 0xF0, 2, 10, 10, 10, 10, 10 }, pty.Read(7));
                Assert.Equal("发送字节数：7", Ui.Get<Label>(panel, "lbSend").Text);
                // The 14 matches the 7 bytes received plus the 7 sent.
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(panel, "lbRate").Text == "速率：14B/s", 2500));

                // 暂停后计数照常，但不再回调
                Ui.Click(Ui.Get<Control>(Ui.Get<ButtonEx>(panel, "buttonEx1"), "btPause"));
                pty.Write(1, 2, 3);
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(panel, "lbRec").Text == "接受字节数：10"));
                Assert.Equal(7, received);

                // Pressing the link button while connected disconnects the port. The caption
                // returns to 连接, and a later Send7 writes nothing within 300 ms.
                Ui.Click(Ui.Get<Control>(Ui.Get<ButtonEx>(panel, "buttonEx1"), "btLink"));
                Assert.Equal("连接", panel.btText);
                panel.Send7(2, 0, 0, 0, 0, 0);
                Assert.Empty(pty.Read(1, 300));

                // 读线程正读时关闭：不报错，也不重新打开
                for (int i = 0; i < 10; i++)
                {
                    pty.Connect(panel);
                    Ui.Pump(20);
                    panel.Close();
                    Ui.Pump(20);
                }
                Ui.Pump(300);
                Assert.Equal("连接", panel.btText);
                Assert.Empty(Ui.TakeMessages());

                // 异常关闭：端口随即关上，再按一次按键回到“连接”
                pty.Connect(panel);
                // The SerialPort is captured before ExceptionClose, so IsOpen is checked on the
                // same object afterwards.
                System.IO.Ports.SerialPort port = Ui.Get<System.IO.Ports.SerialPort>(panel, "serial");
                panel.ExceptionClose();
                Assert.False(port.IsOpen);
                panel.btLink_Click(null, null);
                Assert.Equal("连接", panel.btText);
                Assert.Empty(Ui.TakeMessages());
            }
        }

        [Fact]
        public void TheLinkLampRepaintedInPartDrawsTheSameLamp()
        {
            Led led = new Led { Size = new System.Drawing.Size(40, 40) };
            System.Drawing.Bitmap whole = new System.Drawing.Bitmap(40, 40), part = new System.Drawing.Bitmap(40, 40);
            System.Drawing.Rectangle dirty = new System.Drawing.Rectangle(0, 0, 20, 20);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(whole))
                Ui.Call(led, "Led_Paint", led, new PaintEventArgs(g, led.ClientRectangle));
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(part))
                Ui.Call(led, "Led_Paint", led, new PaintEventArgs(g, dirty));
            // Painting with only the top-left 20 by 20 quarter as the clip must give the same
            // pixels there as a full paint. The check samples every third pixel each way (0, 3 …
            // 18), which is 7 × 7 = 49 points.
            for (int x = 0; x < 20; x += 3)
                for (int y = 0; y < 20; y += 3)
                    Assert.Equal(whole.GetPixel(x, y), part.GetPixel(x, y));
        }

        [Fact]
        public void FramesOnTheFlightLinkReachThePlotAndLegend()
        {
            using (Pty pty = new Pty())
            {
                MainForm form = Ui.OpenMainForm();
                try
                {
                    pty.Connect(Ui.Get<SerialPanel>(form, "serialPanel1"));
                    WaveGraph graph = Ui.Get<WaveGraph>(form, "waveGraph1");
                    // Frame(1, 4, -2.5) is split after its third byte. The first write holds a
                    // whole frame plus F0 01 04, and OnRec must keep those three bytes until the
                    // other four arrive in a later write.
                    byte[] split = Frame(1, 4, -2.5f);
                    pty.Write(Frame(1, 0, 12.5f).Concat(split.Take(3)).ToArray());
                    Ui.Pump(100);
                    pty.Write(split.Skip(3).ToArray());
                    Assert.True(Ui.WaitFor(() => graph.Lines[4].Points.Count == 1));
                    Assert.Equal(12.5f, graph.Lines[0].Points[0]);
                    Assert.Equal(-2.5f, graph.Lines[4].Points[0]);
                    Assert.True(Ui.WaitFor(() => graph.Lines[4].series.LabelText == "-2.5"));
                }
                finally
                {
                    form.Close();
                }
            }
        }
        /// <summary>
        /// 打开主窗口并把飞行器串口连到 pty，运行 test 后关闭
        /// </summary>
        static void WithFlightLink(Action<MainForm, Pty> test)
        {
            using (Pty pty = new Pty())
            {
                MainForm form = Ui.OpenMainForm();
                try
                {
                    pty.Connect(Ui.Get<SerialPanel>(form, "serialPanel1"));
                    test(form, pty);
                    Assert.Empty(Ui.TakeMessages());
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void ChannelChoiceSendsItsAddressAndTheSwatchAndMenuChangeTheLine()
        {
            WithFlightLink((form, pty) =>
            {
                Line line = Ui.Get<WaveGraph>(form, "waveGraph1").Lines[2];
                line.series.SelectedIndex = 10;
                Assert.Equal(Frame(1, 2, 10), pty.Read(7));

                // A left press on the colour swatch hides the line. Context-menu item 0 lists the
                // widths, whose third entry sets width 3, and item 2 holds a text box whose Return
                // commits the ratio.
                Ui.Call(line.series, "pbColor_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.False(line.Visible);
                ToolStripMenuItem width = (ToolStripMenuItem)line.series.ContextMenuStrip.Items[0];
                width.DropDownItems[2].PerformClick();
                Assert.Equal(3, line.LineWidth);
                ToolStripTextBox ratio = (ToolStripTextBox)((ToolStripMenuItem)line.series.ContextMenuStrip.Items[2]).DropDownItems[0];
                ratio.Text = "2.5";
                Ui.Call(ratio, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(2.5f, line.series.Ratio);
                // A new SeriesSel with nothing selected reports an empty name.
                Assert.Equal("", new SeriesSel().SelectedName);
            });
        }

        [Fact]
        public void PidAndHeightRowsSendTheirCodeAndValue()
        {
            WithFlightLink((form, pty) =>
            {
                // 外环 X 页的第二行是 I_X，代码 0x01；设定高度页的行代码 0x66
                ButtonSend ix = (ButtonSend)Ui.Get<TabPage>(form, "tabPage16").Controls[1];
                Assert.Equal("I_X", ix.LabelText);
                Ui.Get<DataShowSet>(ix, "data").Value = 0.25;
                Ui.Click(Ui.Get<Button>(ix, "bt"));
                Assert.Equal(Frame(0, 0x01, 0.25f), pty.Read(7));

                ButtonSend height = (ButtonSend)Ui.Get<TabPage>(form, "tabPage15").Controls[0];
                Ui.Get<DataShowSet>(height, "data").Value = 120;
                Ui.Click(Ui.Get<Button>(height, "bt"));
                Assert.Equal(Frame(0, 0x66, 120), pty.Read(7));
            });
        }

        [Fact]
        public void TemporaryRowsSendTheChosenCommandAndNewRowsCanBeAdded()
        {
            WithFlightLink((form, pty) =>
            {
                TabPage page = Ui.Get<TabPage>(form, "tabPage4");
                ComboSend row = (ComboSend)page.Controls[1];
                Ui.Click(Ui.Get<Button>(row, "bt"));     // 未选指令：不发送
                Assert.Empty(pty.Read(1, 200));
                Ui.Get<ComboBox>(row, "combo").SelectedIndex = 4;    // Temp4 3 A
                Ui.Get<DataShowSet>(row, "data").Value = 2;
                Ui.Click(Ui.Get<Button>(row, "bt"));
                Assert.Equal(Frame(3, 0x0A, 2), pty.Read(7));

                // The first page menu item appends a row. With four controls already present, it
                // becomes Controls[4] at 10 + 65 × 4 = 270 and must end by 335, within one
                // 65-pixel pitch.
                page.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(5, page.Controls.Count);
                ComboSend added = (ComboSend)page.Controls[4];
                Assert.Equal(global.listTemp2.Count, Ui.Get<ComboBox>(added, "combo").Items.Count);
                Assert.Equal(10 + 65 * 4, added.Top);
                Assert.True(added.Bottom <= 10 + 65 * 5);
            });
        }

        [Fact]
        public void KeysASendTheirFixedFrames()
        {
            WithFlightLink((form, pty) =>
            {
                Message msg = new Message();
                Ui.Call(form, "ProcessCmdKey", msg, Keys.A);
                Ui.Call(form, "ProcessCmdKey", msg, Keys.S);
                Ui.Call(form, "ProcessCmdKey", msg, Keys.Space);
                // Three keys produce only two frames, 14 bytes. Asking for 15 bytes checks that
                // nothing else arrives within 500 ms.
                Assert.Equal(new byte[] { 0xF0, 2, 10, 10, 10, 10, 10, 0xF0, 2, 0xB0, 0xB0, 0xB0, 0xB0, 0xB0 }, pty.Read(15, 500));
            });
        }

        [Fact]
        public void ReloadingTheSeriesTableWhileConnectedRefillsTheLegend()
        {
            string path = System.IO.Path.GetTempFileName();
            // Writes a nine-line table, "New0 20" to "New8 28", with a name and a number on each
            // line.
            System.IO.File.WriteAllText(path, string.Join("\n", Enumerable.Range(0, 9).Select(i => "New" + i + " " + (20 + i))));
            WithFlightLink((form, pty) =>
            {
                WaveGraph graph = Ui.Get<WaveGraph>(form, "waveGraph1");
                graph.legend1.ResetItems(path);
                Assert.Equal("New3", graph.Lines[3].series.SelectedName);
                Assert.Equal(9, graph.Lines[3].series.Items.Count);
                // 每行重新选中后发出新地址
                byte[] sent = pty.Read(63);
                Assert.Equal(Frame(1, 8, 28), sent.Skip(56).ToArray());
            });
            System.IO.File.Delete(path);
        }

        [Fact]
        public void RecFramesAreSyncedOnTheHeaderAndBadOnesSkipped()
        {
            WaveGraph graph = new WaveGraph();
            byte[] noise = { 0x00, 0x55 };
            byte[] wrongType = Frame(0, 1, 7);
            byte[] badSlot = Frame(1, 9, 7);
            byte[] good = Frame(1, 8, 3.5f);
            byte[] all = noise.Concat(wrongType).Concat(badSlot).Concat(good).Concat(Frame(1, 1, 9)).ToArray();
            // 最后一帧只给出前 count 个字节中的部分，其余字节不算
            graph.OnRec(all, all.Length - 4);
            Assert.Equal(1, graph.Lines.Sum(l => l.Points.Count));
            Assert.Equal(3.5f, graph.Lines[8].Points[0]);
            graph.OnRec(new byte[] { 0x41, 0x10, 0, 0 }, 4);
            Assert.Equal(9f, graph.Lines[1].Points[0]);
        }
    }
}
