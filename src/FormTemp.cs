/*
 * Borderless main-window template that draws its own title, rounded outline and row of 30-pixel
 * title buttons, and imitates the system frame through WndProc. A left press in the client area is
 * passed to Windows as a caption press, so the window moves. If Ctrl is held, DragEvent is raised
 * instead. Hit-testing turns a 5-pixel band along each edge into resize zones. The rounded region
 * and the right-aligned button positions are rebuilt on every size change and once when the form
 * is first shown, so visibility flags set after construction take effect then.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace 飞行器上位机
{
    public partial class FormTemp : Form
    {
        /// <summary>
        /// Shared across all instances: each constructor takes the current value as its FormIndex
        /// and increments it, so indexes run 0, 1, 2 in creation order.
        /// </summary>
        private static int formCount = 0;
        public int FormIndex { get; set; }
        public delegate void DragDelegate();
        public event DragDelegate DragEvent;
        /// <summary>
        /// True only between Ctrl down and Ctrl up; it switches a left press from moving the window
        /// to raising DragEvent.
        /// </summary>
        private bool dragFlag = false;
        /// <summary>
        /// Standard WM_NCHITTEST result codes that WndProc returns so Windows treats the edge bands
        /// as resize borders.
        /// </summary>
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        public FormTemp()
        {
            InitializeComponent();
            // Caps the form at the primary screen's working area, so maximizing this borderless
            // form stops there.
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            // KeyPreview lets the form's KeyDown and KeyUp see the Ctrl key even when a child
            // control has focus.
            this.KeyPreview = true;
            this.FormIndex = formCount ++;
            this.BackColor = Color.FromArgb(150, 150, 250);
            pbMore.Visible = false;
            // Ctrl released in another window never reaches KeyUp here.
            this.Deactivate += (sender, e) => dragFlag = false;
        }

        /// <summary>
        /// Drawn by the Paint handler; assigning it does not repaint, so new text appears only at
        /// the next Paint.
        /// </summary>
        public string title = "飞行器上位机";

        private void FormTemp_Paint(object sender, PaintEventArgs e)
        {
            // With the icon shown, the title starts at x=55 to clear the 50-pixel-wide icon at
            // x=1, and uses the larger font.
            if (pbIcon.Visible)
                using (Font font = new Font("隶书", 20, FontStyle.Bold))
                    e.Graphics.DrawString(title, font,
                        Brushes.Black, 55, 10);
            else
                using (Font font = new Font("隶书", 15, FontStyle.Bold))
                    e.Graphics.DrawString(title, font,
                    Brushes.Black, 10, 8);

            // Builds a rounded outline from four 90-degree arcs in 5x5 squares at the corners and
            // clips the window to it with Region; FormTemp_SizeChanged repeats the same steps.
            GraphicsPath p = new GraphicsPath();
            Rectangle r = new Rectangle(0, 0, 5, 5);

            p.AddArc(r, 180, 90);
            r.X = this.Width - 5;
            p.AddArc(r, 270, 90);
            r.Y = this.Height - 5;
            p.AddArc(r, 0, 90);
            r.X = 0;
            p.AddArc(r, 90, 90);
            p.CloseFigure();
            // The form keeps no use for the region it had, nor for the path, pen and graphics.
            Region old = this.Region;
            this.Region = new Region(p);
            if (old != null) old.Dispose();
            using (Graphics g = this.CreateGraphics())
            using (Pen pen = new Pen(Color.LightGray))
                g.DrawPath(pen, p);
            p.Dispose();
        }

        /// <summary>
        /// 鼠标进入替换新背景色
        /// </summary>
        private void pb_MouseEnter(object sender, EventArgs e)
        {
            // The close button gets a translucent red tint on hover, every other button a
            // translucent white one.
            if (sender == pbClose)
                ((PictureBox)sender).BackColor = Color.FromArgb(30, 250, 0, 0);
            else
                ((PictureBox)sender).BackColor = Color.FromArgb(50, 250, 250, 250);
        }

        /// <summary>
        /// 退出背景色设置为计透明
        /// </summary>
        private void pb_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.Transparent;
        }

        private void pbMax_Click(object sender, EventArgs e)
        {
            // Toggles only while the maximize button is visible, so double-clicking the form also
            // does nothing when MaxVisible is false.
            if (MaxVisible)
            {
                if (this.WindowState == FormWindowState.Normal)
                    this.WindowState = FormWindowState.Maximized;
                else
                    this.WindowState = FormWindowState.Normal;
            }
        }

        private void FormTemp_DoubleClick(object sender, EventArgs e)
        {
            pbMax_Click(null, null);
        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // With Ctrl up, the press is rewritten as a non-client press on the caption, so
                // Windows runs its normal window move and the whole surface acts as a title bar.
                // With Ctrl held, the press is not passed on and only DragEvent fires.
                case 0x201: //鼠标左键按下的消息
                    //鼠标左键移动程序
                    if (dragFlag)
                    {
                        if (DragEvent != null)
                        {
                            DragEvent();
                        }
                    }
                    else
                    {
                        m.Msg = 0xA1;//更改消息为非客户区按下鼠标
                        m.LParam = IntPtr.Zero; //默认值
                        m.WParam = new IntPtr(2);//鼠标放在标题栏内
                        base.WndProc(ref m);
                    }
                    break;
                // The default handler computes a result first, and the code then overrides it
                // inside the edge bands. LParam holds the screen point, x in the low 16 bits and y
                // in the high 16 bits.
                case 0x84: // WM_NCHITTEST
                    base.WndProc(ref m);
                        // Both words are signed, since a monitor left of or above the primary
                        // one has negative coordinates.
                        Point vPoint = new Point((short)(long)m.LParam,
                                               (short)((long)m.LParam >> 16));
                        vPoint = PointToClient(vPoint);
                        // Corners take priority over edges. For a 600x400 client, point (598, 200)
                        // has X >= 595 and Y outside both bands, so it gets HTRIGHT; (2, 398)
                        // gives HTBOTTOMLEFT. Interior points keep the default result.
                        if (vPoint.X <= 5)
                            if (vPoint.Y <= 5)
                                m.Result = (IntPtr)HTTOPLEFT; 
                            else if (vPoint.Y >= ClientSize.Height - 5)
                                m.Result = (IntPtr)HTBOTTOMLEFT; 
                            else
                                m.Result = (IntPtr)HTLEFT; 
                        else if (vPoint.X >= ClientSize.Width - 5)
                            if (vPoint.Y <= 5)
                                m.Result = (IntPtr)HTTOPRIGHT;
                            else if (vPoint.Y >= ClientSize.Height - 5)
                                m.Result = (IntPtr)HTBOTTOMRIGHT;
                            else
                                m.Result = (IntPtr)HTRIGHT; 
                        else if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOP; 
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOM; 
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public void FormTemp_SizeChanged(object sender, EventArgs e)
        {
            GraphicsPath p = new GraphicsPath();
            Rectangle r = new Rectangle(0, 0, 5, 5);

            p.AddArc(r, 180, 90);
            r.X = this.Width - 5;
            p.AddArc(r, 270, 90);
            r.Y = this.Height - 5;
            p.AddArc(r, 0, 90);
            r.X = 0;
            p.AddArc(r, 90, 90);
            p.CloseFigure();
            // The form keeps no use for the region it had, nor for the path, pen and graphics.
            Region old = this.Region;
            this.Region = new Region(p);
            if (old != null) old.Dispose();
            using (Graphics g = this.CreateGraphics())
            using (Pen pen = new Pen(Color.LightGray))
                g.DrawPath(pen, p);
            p.Dispose();

            // Buttons are laid out from the right edge in 30-pixel steps. At Width 600 with all
            // shown, close, max, min and more sit at 570, 540, 510 and 480; with maximize hidden,
            // min moves to 540 and more to 510.
            pbClose.Left = this.Width - 30;

            if (pbMax.Visible)
            {
                pbMore.Left = this.Width - 120;
                pbMin.Left = this.Width - 90;
                pbMax.Left = this.Width - 60;
            }
            else
            {
                pbMore.Left = this.Width - 90;
                pbMin.Left = this.Width - 60;
            }
            // When the minimize button is hidden, the menu button moves a further 30 pixels left
            // of the position computed above.
            if (!pbMin.Visible)
            {
                pbMore.Left -= 30;
            }

        }

        /// <summary>
        /// 图标是否可见
        /// </summary>
        public bool IconVisible
        {
            get
            {
                return pbIcon.Visible;
            }
            set
            {
                pbIcon.Visible = value;
            }
        }

        /// <summary>
        /// 菜单键是否可见
        /// </summary>
        public bool MoreVisible
        {
            get
            {
                return pbMore.Visible;
            }
            set
            {
                pbMore.Visible = value;
            }
        }

        /// <summary>
        /// 菜单键的位置
        /// </summary>
        public Point MorePos
        {
            get
            {
                // Point just below the menu button's bottom edge (the button is 30 pixels tall),
                // in this form's client coordinates.
                return new Point(pbMore.Left, pbMore.Top + 30);
            }
        }

        /// <summary>
        /// 最大化键是否可见
        /// </summary>
        public bool MaxVisible
        {
            // False also disables the toggle in pbMax_Click. Changing any button's visibility does
            // not move the others; positions are recomputed only on the next size change or on
            // Shown.
            get
            {
                return pbMax.Visible;
            }
            set
            {
                pbMax.Visible = value;
            }
        }
        /// <summary>
        /// 最小化键是否可见
        /// </summary>
        public bool MinVisible
        {
            get
            {
                return pbMin.Visible;
            }
            set
            {
                pbMin.Visible = value;
            }
        }
        /// <summary>
        /// 设置图标imagebox的图片
        /// </summary>
        public Image IconImage
        {
            get
            {
                return pbIcon.Image;
            }
            set
            {
                pbIcon.Image = value;
            }

        }

        private void FormTemp_Shown(object sender, EventArgs e)
        {
            // Runs the size-change layout once after display, so visibility flags the owner set
            // after construction reach the button positions.
            FormTemp_SizeChanged(null, null);
        }

        private void FormTemp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                dragFlag = true;
            }
        }

        private void FormTemp_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                dragFlag = false;
            }
        }

        /// <summary>
        /// Forwards subscriptions directly to the icon picture box, so handlers receive that
        /// PictureBox as sender.
        /// </summary>
        public event EventHandler IconMouseEnter
        {
            add
            {
                pbIcon.MouseEnter += value;
            }
            remove
            {
                pbIcon.MouseEnter -= value;
            }
        }
        public event EventHandler IconMouseLeave
        {
            add
            {
                pbIcon.MouseLeave += value;
            }
            remove
            {
                pbIcon.MouseLeave -= value;
            }
        }
        /// <summary>
        /// Forwards to the menu button's MouseDown; the form itself attaches no click behaviour to
        /// pbMore.
        /// </summary>
        public event MouseEventHandler MoreMouseDown
        {
            add
            {
                pbMore.MouseDown += value;
            }
            remove
            { 
                pbMore.MouseDown -= value;
            }
        }
    }
}
