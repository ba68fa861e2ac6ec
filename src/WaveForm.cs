/*
 * Plots every visible Line's samples against their absolute sample index, with panning by drag,
 * zooming by wheel, axis editing by double-click, two measuring cursors and a coordinate tip. New
 * samples go through Lines_AddEvent handlers, which widen the view and set CanRefresh; a 25 ms
 * timer then marshals Refresh onto the UI thread. Paint redraws grid, curves and cursors into a
 * fresh bitmap sized to the control and copies it to the screen. The MinX/MaxX/MinY/MaxY setters
 * keep the spans dx/dy and the pixel scales incx/incy in step, and most view changes go through
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace 飞行器上位机
{
    /// <summary>
    /// 三轴图像显示、数据采集基本类
    /// 可改变大小显示、动态显示、拖拽显示、坐标轴显示、鼠标显示当前坐标。
    /// </summary>
    public class WaveForm : System.Windows.Forms.UserControl, System.Windows.Forms.IMessageFilter
    {
        #region  字段
        /// <summary>
        /// Set by a left press and cleared on left release; while set, MouseMove pans the view.
        /// </summary>
        bool dragFlag = false;			// 是否可拖拽标志
        /// <summary>
        /// Last mouse position, updated on each move so that each pan step uses only that move's
        /// delta.
        /// </summary>
        int X = 0;						// 记录拖拽前坐标
        int Y = 0;						// 记录拖拽前坐标
        /// <summary>
        /// The order of items matters: PreFilterMessage reads MenuItems[3], the coordinate display
        /// item, by position.
        /// </summary>
        public System.Windows.Forms.ContextMenu cm = new ContextMenu();//右键菜单选项

        /// <summary>
        /// Data indices under the cursors; slots 0 and 2 belong to the two drawn cursors, and
        /// ShowSeq picks which slot mouse moves update.
        /// </summary>
        int[] CursorX = { 0, 0, 0, 0 };			// 记录鼠标坐标
        float incX = 0;					// 每次拖拽X轴增量
        float incY = 0;					// 每次拖拽Y轴增量
        /// <summary>
        /// Replaced by a new bitmap of the control's size on every paint; the old one is disposed.
        /// </summary>
        Bitmap bmWave = new Bitmap(600, 400);		// 图像缓冲

        /// <summary>
        /// Set by the wheel: 1.25 widens the spans (zoom out) and 0.8 narrows them; a zero delta
        /// keeps the last value.
        /// </summary>
        float ratio = 1;				// 图像显示比例
        /// <summary>
        /// Pixels per X unit, Width / dx; a 600 px control over a span of 500 gives 1.2.
        /// </summary>
        float incx = 6;					// 图像X轴每点坐标增量
        /// <summary>
        /// Pixels per Y unit, Height / dy; 400 px over 4000 gives 0.1.
        /// </summary>
        float incy = 0.4f;				// 图像Y轴每点坐标增量
        float minX = 0;					// X轴最小值
        float maxX = 500;				// X轴最大值
        float minY = -2000;				// Y轴最小值
        float maxY = 2000;				// Y轴最大值
        /// <summary>
        /// The setters keep this equal to maxX - minX.
        /// </summary>
        public float dx = 500;			// X轴范围
        public float dy = 4000;			// Y轴范围。设为(2^n)倍数
        System.Text.StringBuilder sbError = new System.Text.StringBuilder();
        /// <summary>
        /// Pixel x of each cursor; they start at mid-width.
        /// </summary>
        int[] ShowX = { 0, 0, 0, 0 };
        public list<Line> Lines = new list<Line>();   //绘图的数据链表
        /// <summary>
        /// Turned on by the cursor menu item and turned off by a right click or a double left
        /// click.
        /// </summary>
        bool ShowCursor = false;
        /// <summary>
        /// Slot that mouse moves drive: 0 and 2 drag the yellow and orange cursors, and 1 means
        /// neither drawn cursor follows the mouse.
        /// </summary>
        int ShowSeq = 0;
        /// <summary>
        /// Grid and background are kept as RGB complements of each other by the color setters.
        /// </summary>
        Color gridColor = Color.Black;
        Color backgroundColor = Color.White;

        /// <summary>
        /// When set, new points past the right edge slide the window at a fixed width instead of
        /// stretching it.
        /// </summary>
        public bool AutoXMode { get; set; }
        [DefaultValue(false)]
        public bool AutoYMode { get; set; }

        /// <summary>
        /// Which axis end the double-click editor changes: 1 and 2 for the lower and upper half of
        /// the Y strip, 3 and 4 for the left and right half of the X strip.
        /// </summary>
        byte ChangeFlag = 0;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why T_Elapsed goes through
        /// Invoke.
        /// </summary>
        System.Timers.Timer t = new System.Timers.Timer();
        /// <summary>
        /// Dirty flag set when data arrives or the grid is toggled; the timer consumes it, so a
        /// burst of points costs at most one repaint per tick.
        /// </summary>
        private bool CanRefresh = false;
        private bool showGrid=true;
        private Label lbChange;
        private TextBox tbChange;
        private Label lbTip;
        /// <summary>
        /// Last double-click position, which tbChange_KeyDown reuses to rescale around that pixel.
        /// </summary>
        Point p = new Point();
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region  属性
        public float MaxY
        {
            get { return maxY; }
            // A value at or below minY is refused with a message and leaves everything unchanged;
            // otherwise dy and incy follow, e.g. minY -2000 and MaxY 2000 on 400 px give dy 4000
            // and incy 0.1.
            set {
                if (value <= minY)
                {
                    MessageBox.Show("设定值过小");
                }
                else
                {
                    maxY = value;
                    dy = maxY - minY;
                    incy = this.Height / dy;
                }
            }
        }
        public float MinY
        {
            get { return minY; }
            // Mirror of MaxY: the new minimum must stay below maxY.
            set
            {
                if (value >= maxY)
                {
                    MessageBox.Show("设定值过大");
                }
                else
                {
                    minY = value;
                    dy = maxY - minY;
                    incy = this.Height / dy;
                }
            }
        }
        public float MaxX
        {
            get { return maxX; }
            // Same rule for X: the value must exceed minX, and then dx and incx are recomputed
            // from Width.
            set
            {
                if (value <= minX)
                {
                    MessageBox.Show("设定值过小");
                }
                else
                {
                    maxX = value;
                    dx = maxX - minX;
                    incx = this.Width / dx;
                }
            }
        }
        public float MinX
        {
            get { return minX; }
            // The new minimum must stay below maxX.
            set
            {
                if (value >= maxX)
                {
                    MessageBox.Show("设定值过大");
                }
                else
                {
                    minX = value;
                    dx = maxX - minX;
                    incx = this.Width / dx;
                }
            }
        }
        Color GridColor
        {
            get { return gridColor; }
            // Alpha is kept and each channel is inverted, so black grid means white background.
            set
            {
                gridColor = value;
                backgroundColor = Color.FromArgb(value.A, 255 - value.R, 255 - value.G, 255 - value.B);
            }
        }
        /// <summary>
        /// 绘图区域背景
        /// <para>同时会将网格颜色设为反色</para>
        /// </summary>
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                // For example, a background of (30, 60, 90) gives a grid of (225, 195, 165).
                gridColor = Color.FromArgb(value.A, 255 - value.R, 255 - value.G, 255 - value.B);
            }
        }
        public bool ShowGrid
        {
            get { return showGrid; }
            // No immediate repaint; the timer picks up CanRefresh within one tick.
            set { showGrid = value; CanRefresh = true; }
        }
        #endregion
        #region  事件
        public WaveForm()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The filter lets the control see mouse moves for the coordinate tip; PreFilterMessage
            // removes it once the control is disposed.
            Application.AddMessageFilter(this);
            lbChange.Visible = false;
            tbChange.Visible = false;

            // With user painting, no separate background erase and double buffering, everything
            // comes from WaveForm_Paint without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            //
            Lines.AddEvent += Lines_AddEvent;//曲线绑定事件>>刷新窗体
            //
            this.MouseWheel += new MouseEventHandler(WaveForm_MouseWheel);
            //右键菜单
            cm.MenuItems.Add("清空图表");
            // Resets the window to start at 0 with Y centred on 0, keeping the current spans: dx
            // 500 and dy 4000 give X 0..500 and Y -2000..2000.
            cm.MenuItems[cm.MenuItems.Count - 1].Click += delegate (object d, EventArgs e)
            {
                // Copies are taken first because each setter recomputes this.dx and this.dy; MinX
                // = 0 alone already changes dx to maxX.
                float dx = this.dx, dy = this.dy;
                MinX = 0;
                MinY = -dy / 2;
                MaxX = dx;
                MaxY = dy / 2;
                for (int i = 0; i < Lines.Count; i++)
                    Lines[i].Points.Clear();
                sbError.Clear();
                Refresh();
            };
            cm.MenuItems.Add("网格");
            // The grid starts hidden, matching the item's unchecked state.
            ShowGrid = false;
            cm.MenuItems[cm.MenuItems.Count - 1].Click += new EventHandler((sender, e) =>
            {
                MenuItem sd = (MenuItem)sender;
                sd.Checked = !sd.Checked;
                ShowGrid = sd.Checked;
            });
            cm.MenuItems.Add("节点");
            cm.MenuItems[cm.MenuItems.Count - 1].Checked = false;
            // Toggles node boxes on every line at once.
            cm.MenuItems[cm.MenuItems.Count - 1].Click += new EventHandler((sender, e) =>
            {
                MenuItem sd = (MenuItem)sender;
                sd.Checked = !sd.Checked;
                for (int i = 0; i < Lines.Count; i++)
                {
                    if (sd.Checked)
                    {
                        Lines[i].LineCap = true;
                    }
                    else
                    {
                        Lines[i].LineCap = false;
                    }
                    Refresh();
                }
            });
            cm.MenuItems.Add("坐标显示");
            // Only the check mark changes; PreFilterMessage reads it to decide whether to show the
            // coordinate tip.
            cm.MenuItems[cm.MenuItems.Count - 1].Click += new EventHandler((sender, e) =>
            {
                MenuItem sd = (MenuItem)sender;
                sd.Checked = !sd.Checked;
            });
            cm.MenuItems.Add("自动调整Y轴");
            cm.MenuItems[cm.MenuItems.Count - 1].Click += new EventHandler((sender, e) =>
            {
                MenuItem sd = (MenuItem)sender;
                sd.Checked = !sd.Checked;
                AutoYMode = sd.Checked;
            });
            cm.MenuItems.Add("光标");
            // Shows the cursors; MouseDown hides them again.
            cm.MenuItems[cm.MenuItems.Count - 1].Click += new EventHandler((sender, e) =>
            {
                ShowCursor = true;
                Refresh();
            });
            this.ContextMenu = cm;
            // The width here is the designer size, 600, so both cursors start at 300 until
            // SizeChanged runs.
            for (int i = 0; i < ShowX.Length; i++)
            {
                ShowX[i] = this.Width / 2;
            }
        }
        private void WaveForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
                dragFlag = true;
                X = e.X;
                Y = e.Y;
                //
                if (ShowCursor)
                {
                    // With cursors on, a click while a cursor is held releases it to slot 1. From
                    // slot 1, a click within Width/100 px of a cursor grabs it (6 px on 600 px),
                    // and cursor 0 wins where they overlap.
                    if (ShowSeq == 0 || ShowSeq == 2)
                    {
                        ShowSeq = 1;
                    }
                    else
                    {
                        if (Math.Abs(e.X - ShowX[0]) < this.Width / 100)
                        {
                            ShowSeq = 0;
                        }
                        else if (Math.Abs(e.X - ShowX[2]) < this.Width / 100)
                        {
                            ShowSeq = 2;
                        }
                        else
                        {
                            ShowSeq = 1;
                        }
                    }
                }
                // A double left click hides the cursors.
                if (e.Clicks >= 2)
                {
                    if (ShowCursor)
                    {
                        ShowCursor = false;
                        ShowSeq = 0;
                    }
                }
            }
            else
            {
                // Any other button also hides the cursors.
                if (ShowCursor)
                {
                    ShowCursor = false;
                    ShowSeq = 0;
                }
            }
            // Every press closes the axis editor and repaints.
            lbChange.Visible = false;
            tbChange.Visible = false;
            Refresh();
        }
        private void WaveForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                dragFlag = false;
            }
        }
        private void WaveForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (dragFlag)
            {
                // Dragging left makes incX positive, so the view moves to higher indices and the
                // content follows the mouse; the Y sign is reversed because screen y grows
                // downward. Example: 60 px left on 600 px over dx 500 gives incX 50.
                incX = (X - e.X) * dx / this.Width;
                incY = (e.Y - Y) * dy / this.Height;
                X = e.X;
                Y = e.Y;
                // Max is set before Min for both axes; each setter refuses a value that crosses
                // the opposite limit, so a single move wider than the whole control would be
                // refused.
                MaxX = (float)Math.Round(MaxX + incX, 2);
                MinX = (float)Math.Round(MinX + incX, 2);
                MaxY = (float)Math.Round(MaxY + incY, 2);
                MinY = (float)Math.Round(MinY + incY, 2);
                Refresh();
            }
            if (ShowCursor)
            {
                if (ShowSeq == 1)
                {
                    // Shows the resize cursor within Width/50 px of a cursor (12 px on 600 px),
                    // wider than the 6 px grab distance in MouseDown.
                    if (Math.Abs(e.X - ShowX[0]) < this.Width / 50)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.NoMoveHoriz;
                    }
                    else if (Math.Abs(e.X - ShowX[2]) < this.Width / 50)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.NoMoveHoriz;
                    }
                    else
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.NoMoveHoriz;
                }
                ShowX[ShowSeq] = this.PointToClient(Cursor.Position).X;
                // Pixel to index: with a view of 0..500 on 600 px, pixel 300 gives index 250.
                CursorX[ShowSeq] = (int)Math.Round(MinX + ShowX[ShowSeq] / (float)this.Width * (MaxX - MinX), 0);
                // The callback fires only while one of the two drawn cursors is being moved.
                if (CursorRefresh != null && Lines.Count > 0 && (ShowSeq == 0 || ShowSeq == 2))
                {
                    TimeSpan ts;
                    // Times come from the first line only, so there are none without a line.
                    // Indices outside the stored data give DateTime.MinValue.
                    DateTime dt1 = Lines[0].Points.GetTime(CursorX[0]), dt2 = Lines[0].Points.GetTime(CursorX[2]);
                    // Subtracts in index order, so the span is positive when times rise with
                    // index; an index outside the stored data reads DateTime.MinValue.
                    if (CursorX[0] < CursorX[2])
                        ts = dt2 - dt1;
                    else
                        ts = dt1 - dt2;
                    // Each time is sent as seconds:milliseconds, e.g. 12 s 345 ms gives "12:345",
                    // and the span as whole milliseconds.
                    CursorRefresh(dt1.Second + ":" + dt1.Millisecond, dt2.Second + ":" + dt2.Millisecond, Math.Round(ts.TotalMilliseconds, 0).ToString());
                }
                Refresh();
                for (int i = 0; i < Lines.Count; i++)
                {
                    // The label shows each line's value at the cursor index, which is 0 or -1
                    // outside the stored data.
                    Lines[i].series.LabelText = Lines[i].Points[CursorX[ShowSeq]].ToString();
                }
            }
        }
        private void WaveForm_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                ratio = 1.25f;
            }
            else if (e.Delta < 0)
            {
                ratio = 0.8f;
            }
            // The zoom is centred on the middle of the current view, not on the mouse.
            float rvX = (MaxX + MinX) / 2;
            float rvY = (MaxY + MinY) / 2;
            float wdx = dx / 2;
            float wdy = dy / 2;
            // Float tops out near 3.4E38, so widening stops once a half-span passes 1E32.
            if (ratio > 1 && (wdx > 1E32 || wdy > 1E32))
                return;///解决溢出问题
            // Narrowing is allowed only while both half-spans exceed 2, so it stops after one of
            // them drops to 2 or below.
            if ((wdx > 2 && wdy > 2) || ratio > 1)
            {
                //按住Ctrl时，使得图像X（横）轴按比例变换改变范围
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Setting Max first is always accepted, because centre plus a positive
                    // half-span exceeds the old minimum; values are rounded to one decimal.
                    MaxX = (float)Math.Round(rvX + wdx * ratio, 1);
                    MinX = (float)Math.Round(rvX - wdx * ratio, 1);
                }
                //按住Shift时，使得图像Y（纵）轴按比例变换改变范围
                else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    MaxY = (float)Math.Round(rvY + wdy * ratio, 1);
                    MinY = (float)Math.Round(rvY - wdy * ratio, 1);
                }
                //默认XY轴同时按比例变换改变范围
                else
                {
                    MaxX = (float)Math.Round(rvX + wdx * ratio, 1);
                    MinX = (float)Math.Round(rvX - wdx * ratio, 1);
                    MaxY = (float)Math.Round(rvY + wdy * ratio, 1);
                    MinY = (float)Math.Round(rvY - wdy * ratio, 1);
                }
            }
            Refresh();
        }
        private void WaveForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Rescales so the same data range fills the new size, and puts both cursors back at
            // mid-width.
            incx = this.Width / dx;
            incy = this.Height / dy;
            ShowX[0] = this.Width / 2;
            ShowX[2] = this.Width / 2;
        }
        private void WaveForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // A new bitmap of the current size ensures the buffer covers the whole control
                // after a resize.
                bmWave.Dispose();
                bmWave = new Bitmap(this.Width, this.Height);
                Graphics g = Graphics.FromImage(bmWave);
                // One brush and pen each for the background and the axis marks, disposed with g.
                SolidBrush backBrush = new SolidBrush(BackgroundColor), gridBrush = new SolidBrush(GridColor);
                Pen gridPen = new Pen(GridColor);

                g.FillRectangle(backBrush, g.ClipBounds);  //绘制背景
                //绘制XY轴网，刻度
                Pen p = new Pen(GridColor, 1);
                p.DashStyle = DashStyle.Dot;
                p.DashPattern = new float[] { 1, 9 };
                //Xi为正确的最小x轴刻度，incx * 5Xi为刻度细分区间
                float Xi = Interval((float)Math.Round(dx, 0));
                // The first label sits at the multiple of Xi nearest minX, so it can lie just left
                // of the view: minX 123 with Xi 50 starts at 100.
                float drawX = (float)Math.Round(minX / Xi, 0) * Xi;
                int i = 0;
                // Minor ticks split a major step into five: 50 * 1.2 / 5 gives 12 px, truncated to
                // int.
                int scaleX = (int)(Xi * incx / 5);
                while (true)
                {
                    i = (int)((drawX - minX) * incx);
                    // The loop ends once the label position passes the right edge.
                    if (i >= this.Width) break;
                    string label = drawX.ToString();
                    SizeF ss = g.MeasureString(label, this.Font);
                    if (showGrid)
                        g.DrawLine(p, i, 0, i, this.Height);
                    // A background box behind each label keeps grid lines from crossing the text.
                    g.FillRectangle(backBrush, new RectangleF(i - ss.Width / 2, this.Height - ss.Height - 7, ss.Width, ss.Height));
                    g.DrawString(label, this.Font, gridBrush,
                        i - ss.Width / 2, this.Height - ss.Height - 7);
                    // Major ticks are 5 px long and the four minor ticks 3 px.
                    g.DrawLine(gridPen, i, this.Height, i, this.Height - 5);
                    for (int k = 1; k < 5; k++)
                    {
                        i += scaleX;
                        g.DrawLine(gridPen, i, this.Height, i, this.Height - 3);
                    }
                    drawX += Xi;
                }
                //Yi为正确的最小y轴刻度，incy * 5Yi为刻度细分区间
                float Yi = Interval((float)Math.Round(dy, 0));
                float drawY = (float)Math.Round(minY / Yi, 0) * Yi;
                int j = 0;
                int scaleY = (int)(Yi * incy / 5);
                while (j >= 0)
                {
                    // Value to pixel, measured up from the bottom edge.
                    j = this.Height - (int)((drawY - minY) * incy);
                    // The loop ends once j falls to -Yi or below, or below 0 via the while test.
                    if (j <= -Yi) break;
                    //j < this.Height - 25防止横坐标与最小值的标识重叠
                    if (j <= this.Height - 25)
                    {
                        string label = drawY.ToString();
                        SizeF ss = g.MeasureString(label, this.Font);
                        if (showGrid)
                            g.DrawLine(p, 0, j, this.Width, j);
                        g.FillRectangle(backBrush, new RectangleF(7, j - ss.Height / 2, ss.Width, ss.Height));
                        g.DrawString(label, this.Font, gridBrush, 7, j - ss.Height / 2);
                        g.DrawLine(gridPen, 0, j, 5, j);
                        for (int k = 1; k < 5; k++)
                        {
                            // Minor ticks run downward toward smaller values and stop before the
                            // 25 px label strip at the bottom.
                            j += scaleY;
                            if (j > this.Height - 25) break;
                            g.DrawLine(gridPen, 0, j, 3, j);
                        }
                    }
                    drawY += Yi;
                }
                //绘制图线
                for (int i1 = 0; i1 < Lines.Count; i1++)
                {
                    if (Lines[i1].Visible)
                    {
                        //逐点绘图
                        int st = minX > Lines[i1].Points.StartX ? (int)minX : Lines[i1].Points.StartX;
                        int en = maxX < Lines[i1].Points.EndX ? (int)maxX + 1 : Lines[i1].Points.EndX;
                        int co = en - st;
                        // DrawLines needs at least two points.
                        if (co > 1)
                        {
                            Pen p1 = new Pen(Lines[i1].Color, Lines[i1].LineWidth);
                            p1.DashStyle = Lines[i1].dashStyle;
                            PointF[] pointsF = new PointF[co];
                            for (int j1 = 0; j1 < co; j1++)
                            {
                                pointsF[j1].X = (this.Width * (st + j1 - minX) / dx);
                                // The sample is scaled by the series Ratio before mapping, so the
                                // same axis can show lines at different scales.
                                pointsF[j1].Y = this.Height - this.Height * (Lines[i1].Points[st + j1] * Lines[i1].series.Ratio - minY) / dy;
                                //防止Y值超出范围，连线仍工作在界面上
                                if (pointsF[j1].Y > 100000)
                                {
                                    pointsF[j1].Y = 100000;
                                }
                                else if (pointsF[j1].Y < -100000)
                                {
                                    pointsF[j1].Y = -100000;
                                }
                                else if (float.IsNaN(pointsF[j1].Y))
                                {
                                    pointsF[j1].Y = -100000;
                                }
                                else if (float.IsInfinity(pointsF[j1].Y))
                                {
                                    pointsF[j1].Y = 100000;
                                }
                                if (Lines[i1].LineCap)
                                    g.DrawRectangle(p1, pointsF[j1].X - 1 - Lines[i1].LineWidth / 2, pointsF[j1].Y - 1 - Lines[i1].LineWidth / 2, Lines[i1].LineWidth + 2, Lines[i1].LineWidth + 2);
                            }
                            g.DrawLines(p1, pointsF);
                            p1.Dispose();
                        }
                    }
                }

                if (ShowCursor)
                {
                    using (Pen yellow = new Pen(Color.Yellow, 2), orange = new Pen(Color.Orange, 2))
                    {
                        g.DrawLine(yellow, ShowX[0], 0, ShowX[0], this.Height);
                        g.DrawLine(orange, ShowX[2], 0, ShowX[2], this.Height);
                    }
                    // Indices are recomputed from pixel positions on each paint, so after a pan or
                    // zoom they match the curves under the cursors.
                    CursorX[0] = (int)Math.Round(MinX + ShowX[0] / (float)this.Width * (MaxX - MinX), 0);
                    CursorX[2] = (int)Math.Round(MinX + ShowX[2] / (float)this.Width * (MaxX - MinX), 0);
                    // Reports the same values as MouseMove on every repaint while the cursors are
                    // shown.
                    if (CursorRefresh != null && Lines.Count > 0)
                    {
                        TimeSpan ts;
                        DateTime dt1 = Lines[0].Points.GetTime(CursorX[0]), dt2 = Lines[0].Points.GetTime(CursorX[2]);
                        if (CursorX[0] < CursorX[2])
                            ts =dt2-dt1;
                        else
                            ts =dt1-dt2;
                        CursorRefresh(dt1.Second+":"+ dt1.Millisecond, dt2.Second + ":" + dt2.Millisecond, Math.Round(ts.TotalMilliseconds,0).ToString());
                    }
                }
                e.Graphics.DrawImage(bmWave, new PointF(0, 0));
                backBrush.Dispose();
                gridBrush.Dispose();
                gridPen.Dispose();
                p.Dispose();
                g.Dispose();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Runs every 25 ms on a pool thread; the flag is cleared before the repaint, so points
        /// arriving meanwhile set it again for the next tick. Any exception, including one from
        /// Invoke during teardown, is ignored.
        /// </summary>
        private void T_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //执行数据绘图的函数
            try
            {
                if (CanRefresh)
                {
                    CanRefresh = false;
                    if (!IsDisposed)
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            Refresh();
                            for (int i = 0; i < Lines.Count; i++)
                            {
                                // Shows each line's newest value; with no points EndX - 1 is -1,
                                // which the indexer returns as 0.
                                Lines[i].series.LabelText = Lines[i].Points[Lines[i].Points.EndX - 1].ToString();
                            }
                        }));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs for each line added to Lines. The PointAdded handler runs on the thread that called
        /// Points.Add; it only moves range fields and sets CanRefresh, leaving the repaint to the
        /// timer.
        /// </summary>
        private void Lines_AddEvent(Line line)
        {
            line.PointAdded += delegate (float pf)
            {
                // Once the data end passes the right edge, AutoXMode writes maxX directly and lets
                // the MinX setter rebuild dx and incx, keeping the width (truncated to int): view
                // 0..500 with EndX 501 becomes 1..501. Otherwise MaxX stretches the view so
                // everything from minX stays visible.
                if (line.Points.EndX > maxX)
                {
                    if (AutoXMode)
                    {
                        maxX = line.Points.EndX;
                        MinX = maxX - (int)dx;
                    }
                    else
                    {
                        MaxX = line.Points.EndX;
                    }
                    // Reports the stored index range whenever the view grows.
                    if (MaxXChange != null) MaxXChange(line.Points.StartX, line.Points.EndX);
                }
                // Only the side the value exceeds grows, one side per point.
                if (AutoYMode)
                {
                    if (MaxY < pf)
                    {
                        MaxY = pf;
                    }
                    else if (MinY > pf)
                    {
                        MinY = pf;
                    }
                }
                CanRefresh = true;
            };
            // Style changes repaint at once, on the thread that raises them.
            line.series.ColorChange += () => Refresh();
            line.series.WidthChange += () => Refresh();
            line.series.VisibleChange += () => Refresh();
            line.series.RatioChange += () => Refresh();
        }

        private void WaveForm_Load(object sender, EventArgs e)
        {
            // Started on Load; a 25 ms interval allows up to 40 repaints per second.
            t.Elapsed += T_Elapsed;
            t.AutoReset = true;
            t.Interval = 25;
            t.Start();
        }

        /// <summary>
        /// Sees every message in the application queue and always returns false, so normal handling
        /// goes on. Only one message code is handled, and the tip shows only while menu item 3 is
        /// checked and the pointer is inside the control.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (IsDisposed == false)
            {
                if (msg.Msg == 0x0200)
                {
                    if (ContextMenu.MenuItems[3].Checked)
                    {
                        Point currP = this.PointToClient(Cursor.Position);
                        if (currP.X > 0 && currP.X < Width && currP.Y > 0 && currP.Y < Height)
                        {
                            // Pixel to data: on 600 x 400 with X 0..500 and Y -2000..2000, pointer
                            // (300, 100) shows (250, 1000).
                            lbTip.Text = string.Format("  ({0},{1})  ", Math.Round(minX + dx * currP.X / Width, 1), Math.Round(minY + dy * (Height - currP.Y) / Height, 1));
                            // The tip is placed on the side facing the control's centre so it
                            // stays inside the control.
                            if (currP.X < Width / 2)
                            {
                                if (currP.Y < Height / 2)
                                {
                                    lbTip.Location = new Point(currP.X, currP.Y);
                                }
                                else
                                    lbTip.Location = new Point(currP.X, currP.Y - lbTip.Height);
                            }
                            else
                            {
                                if (currP.Y < Height / 2)
                                    lbTip.Location = new Point(currP.X - lbTip.Width, currP.Y);
                                else
                                    lbTip.Location = new Point(currP.X - lbTip.Width, currP.Y - lbTip.Height);
                            }
                            lbTip.BackColor = BackgroundColor;
                            lbTip.ForeColor = gridColor;
                            lbTip.Visible = true;
                        }
                        else
                        {
                            lbTip.Visible = false;
                        }
                    }
                    else
                    {
                        lbTip.Visible = false;
                    }
                }
                return false;
            }
            else
            {
                // The first message after disposal stops the timer and removes the filter.
                if (t != null)
                    t.Stop();
                t = null;
                Application.RemoveMessageFilter(this);
                return false;
            }

        }
        private void WaveForm_DoubleClick(object sender, EventArgs e)
        {
            p = this.PointToClient(Cursor.Position);
            // Only the left 50 px strip (Y) or the bottom 30 px strip (X) opens the editor; the
            // bottom-left corner counts as Y.
            if (p.X < 50 || p.Y > Height - 30)
            {
                lbChange.Visible = true;
                tbChange.Visible = true;
                if (p.X < 50)
                {
                    if (p.Y > Height / 2)
                        ChangeFlag = 1;
                    else
                        ChangeFlag = 2;
                    lbChange.Text = "Y:";
                    // Prefilled with the value at the clicked pixel: Height 400, p.Y 300 and range
                    // -2000..2000 give -1000.
                    tbChange.Text = Math.Round((float)(this.Height - p.Y) / this.Height * (MaxY - MinY) + MinY, 1).ToString();
                    lbChange.Location = new Point(5, p.Y + 3);
                    tbChange.Location = new Point(25, p.Y);
                }
                else if (p.Y > Height - 30)
                {
                    if (p.X < Width / 2)
                        ChangeFlag = 3;
                    else
                        ChangeFlag = 4;
                    lbChange.Text = "X:";
                    tbChange.Text = Math.Round((float)p.X / this.Width * (MaxX - MinX) + MinX, 1).ToString();
                    lbChange.Location = new Point(p.X, Height - 30 + 3);
                    tbChange.Location = new Point(p.X + 20, Height - 30);
                }
                lbChange.ForeColor = gridColor;
            }
            tbChange.Focus();
            tbChange.SelectAll();
        }
        /// <summary>
        /// Enter makes the typed value the value at the clicked pixel by moving one end of the
        /// range and keeping the other. Case 1 with MaxY 2000, Height 400, p.Y 300 and f -500 gives
        /// MinY = 2000 - 2500 * 400 / 300 = -1333.3, and pixel 300 then reads -500. Parse errors
        /// show a message and leave the editor open.
        /// </summary>
        private void tbChange_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
                try
                {
                    float f = float.Parse(tbChange.Text);
                    switch (ChangeFlag)
                    {
                        case 1:
                            //最小不忧虑（最大值大于最小值时允许改变）
                            if (MaxY > f)
                                MinY = MaxY - (MaxY - f) / p.Y * this.Height;
                            else
                                MaxY = MinY + (f - MinY) / (this.Height - p.Y) * this.Height;
                            break;
                        case 2:
                            //最大不略（最小值小于最大值时允许改变）
                            if (MinY < f)
                                MaxY = MinY + (f - MinY) / (this.Height - p.Y) * this.Height;
                            else
                                MinY = MaxY - (MaxY - f) / p.Y * this.Height;
                            break;
                        case 3:
                            //最大不略（最小值小于最大值时允许改变）
                            if (MaxX > f)
                                MinX = MaxX - (MaxX - f) / (this.Width - p.X) * this.Width;
                            else
                                MaxX = MinX + (f - MinX) / p.X * this.Width;
                            break;
                        case 4:
                            //最小不忧虑（最大值大于最小值时允许改变）
                            if (MinX < f)
                                MaxX = MinX + (f - MinX) / p.X * this.Width;
                            else
                                MinX = MaxX - (MaxX - f) / (this.Width - p.X) * this.Width;
                            break;
                    }
                    this.Refresh();
                    tbChange.Hide();
                    lbChange.Hide();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Returns 1, 5, 10, 50, 100, 500 and so on, a tenth of the first value in 10, 50, 100,
        /// 500, ... that reaches d: 500 gives 50, 4000 gives 500, 60 gives 10, 30 gives 5, and
        /// anything up to 10 gives 1.
        /// </summary>
        private float Interval(float d)
        {
            float rt = 10;
            while (d > rt)
            {
                rt *= 5;
                if (d > rt)
                    rt *= 2;
                else
                    break;
            }
            return rt / 10;
        }
        #region 代码生成的内容
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the tip label and editor controls that the constructor hides, and wires the
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTip = new System.Windows.Forms.Label();
            this.lbChange = new System.Windows.Forms.Label();
            this.tbChange = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.Location = new System.Drawing.Point(38, 20);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(0, 12);
            this.lbTip.TabIndex = 0;
            // 
            // lbChange
            // 
            this.lbChange.AutoSize = true;
            this.lbChange.BackColor = System.Drawing.Color.Transparent;
            this.lbChange.ForeColor = System.Drawing.Color.White;
            this.lbChange.Location = new System.Drawing.Point(251, 201);
            this.lbChange.Name = "lbChange";
            this.lbChange.Size = new System.Drawing.Size(17, 12);
            this.lbChange.TabIndex = 1;
            this.lbChange.Text = "Y:";
            // 
            // tbChange
            // 
            this.tbChange.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbChange.Location = new System.Drawing.Point(274, 194);
            this.tbChange.Name = "tbChange";
            this.tbChange.Size = new System.Drawing.Size(72, 26);
            this.tbChange.TabIndex = 2;
            this.tbChange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbChange_KeyDown);
            // 
            // WaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbChange);
            this.Controls.Add(this.lbChange);
            this.Controls.Add(this.lbTip);
            this.Name = "WaveForm";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.WaveForm_Load);
            this.SizeChanged += new System.EventHandler(this.WaveForm_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WaveForm_Paint);
            this.DoubleClick += new System.EventHandler(this.WaveForm_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WaveForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WaveForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WaveForm_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Receives each cursor's time as seconds:milliseconds and the span as whole milliseconds.
        /// </summary>
        public delegate void cursorRefresh(string t1, string t2, string dt);
        [Category("WaveForm")]
        public event cursorRefresh CursorRefresh;
        /// <summary>
        /// Receives StartX and EndX of the line that extended the view.
        /// </summary>
        public delegate void maxXChange(int min,int max);
        [Category("WaveForm")]
        public event maxXChange MaxXChange;
    }
}
