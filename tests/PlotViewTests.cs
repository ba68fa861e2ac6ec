/*
 * Drives the main window's plot through its private mouse, double-click, key and menu handlers,
 * called by reflection, and checks the resulting axis limits, line points and labels. WithPlot
 * opens the main form and passes each test the graph and its inner plot area, closing the form
 * even when an assertion throws. The last test builds a bare plot in its own host form instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace 飞行器上位机.Tests
{
    public class PlotViewTests
    {
        static void WithPlot(Action<WaveGraph, WaveForm> test)
        {
            MainForm form = Ui.OpenMainForm();
            try
            {
                WaveGraph graph = Ui.Get<WaveGraph>(form, "waveGraph1");
                test(graph, Ui.Get<WaveForm>(graph, "waveForm1"));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Delta only matters for wheel events; the zoom test passes -120.
        /// </summary>
        static MouseEventArgs Mouse(MouseButtons button, int x, int y, int delta = 0, int clicks = 1)
        {
            return new MouseEventArgs(button, clicks, x, y, delta);
        }

        [Fact]
        public void WheelZoomsDragPansAndAnAxisStripTakesATypedLimit()
        {
            WithPlot((graph, wf) =>
            {
                Assert.Equal(new[] { 0f, 500f, -1000f, 1000f }, new[] { graph.MinX, graph.MaxX, graph.MinY, graph.MaxY });
                // One wheel step shrinks each axis by a tenth of its span at both ends: X span 500
                // loses 50 per side and Y span 2000 loses 200 per side.
                Ui.Call(wf, "WaveForm_MouseWheel", null, Mouse(MouseButtons.None, 10, 10, -120));
                Assert.Equal(new[] { 50f, 450f, -800f, 800f }, new[] { graph.MinX, graph.MaxX, graph.MinY, graph.MaxY });

                // Dragging left by a quarter of the width shifts X by a quarter of the 400 span,
                // so 50..450 becomes 150..550; Y is untouched because y stays at 100.
                Ui.Call(wf, "WaveForm_MouseDown", null, Mouse(MouseButtons.Left, 200, 100));
                Ui.Call(wf, "WaveForm_MouseMove", null, Mouse(MouseButtons.Left, 200 - wf.Width / 4, 100));
                Ui.Call(wf, "WaveForm_MouseUp", null, Mouse(MouseButtons.Left, 200 - wf.Width / 4, 100));
                Assert.Equal(150, graph.MinX, 0);
                Assert.Equal(550, graph.MaxX, 0);

                // 双击左侧刻度条上半部，输入的值落在双击处，改的是Y上限
                Cursor.Position = wf.PointToScreen(new Point(10, wf.Height / 4));
                Ui.Call(wf, "WaveForm_DoubleClick", null, EventArgs.Empty);
                TextBox box = Ui.Get<TextBox>(wf, "tbChange");
                Assert.True(box.Visible);
                box.Text = "0";
                Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.False(box.Visible);
                // The typed 0 becomes the value at the clicked pixel y = H/4 while MinY is held,
                // so (MaxY + 800)(H - y)/H = 800 and MaxY = -800 + 800H/(H - y), about 266.7 here.
                Assert.Equal(-800, graph.MinY, 0);
                int y = wf.Height / 4;
                Assert.Equal(-800 + 800f / (wf.Height - y) * wf.Height, graph.MaxY, 1);
            });
        }

        [Fact]
        public void MenuClearsAndTogglesGridNodesCoordinatesAutoYAndCursors()
        {
            WithPlot((graph, wf) =>
            {
                Menu.MenuItemCollection menu = wf.ContextMenu.MenuItems;
                // Points added directly must be gone after the clear entry runs.
                graph.Lines[0].Points.Add(1);
                graph.Lines[0].Points.Add(2);
                menu[0].PerformClick();      // 清空图表
                Assert.Equal(0, graph.Lines[0].Points.Count);

                menu[1].PerformClick();      // 网格
                Assert.True(wf.ShowGrid);
                menu[2].PerformClick();      // 节点
                Assert.True(graph.Lines[5].LineCap);
                menu[3].PerformClick();      // 坐标显示
                Cursor.Position = wf.PointToScreen(new Point(wf.Width / 2, wf.Height / 2));
                // A synthetic message with the cursor at the plot centre makes the message filter
                // show the coordinate tip.
                Ui.Call(wf, "PreFilterMessage", new Message { Msg = 0x0200 });
                Assert.True(Ui.Get<Label>(wf, "lbTip").Visible);

                menu[4].PerformClick();      // 自动调整Y轴
                graph.Lines[1].Points.Add(5000);
                // With auto Y on, adding 5000 raises MaxY to exactly that value.
                Assert.Equal(5000, graph.MaxY);

                for (int i = 0; i < 10; i++) graph.Lines[3].Points.Add(i * 10);
                menu[5].PerformClick();      // 光标
                Label times = Ui.Get<Label>(graph, "lbCursor");
                Assert.True(Ui.WaitFor(() => times.Text.Contains("间隔：")));
                int x = (int)Math.Round(wf.Width * 4 / (graph.MaxX - graph.MinX));     // 第4点
                Cursor.Position = wf.PointToScreen(new Point(x, 50));
                Ui.Call(wf, "WaveForm_MouseMove", null, Mouse(MouseButtons.None, x, 50));
                Assert.Equal("40", graph.Lines[3].series.LabelText);
            });
        }

        [Fact]
        public void CursorsOnAPlotWithNoLineYetMoveWithoutError()
        {
            using (Form host = new Form())
            {
                WaveForm wf = new WaveForm { Dock = DockStyle.Fill };
                string times = null;
                // times keeps the interval text from CursorRefresh and stays null as long as the
                // event never fires for a plot without lines.
                wf.CursorRefresh += (t1, t2, dt) => times = dt;
                host.Controls.Add(wf);
                host.Show();
                wf.ContextMenu.MenuItems[5].PerformClick();      // 光标
                Ui.Call(wf, "WaveForm_MouseMove", null, Mouse(MouseButtons.None, 30, 50));
                Assert.Null(times);
            }
        }
    }
}
