/*
 * Lays out an optional square indicator and two equal-width buttons in one row, and forwards the
 * left button's clicks as Click and the right one's as PauseClick. Each size change, and each
 * change to ShowLed or GapWidth, reruns RefreshLayout, which recomputes every child's bounds from
 * the current Width and Height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    /// <summary>
    /// 串口面板的按钮组：指示灯（可隐藏）、连接按钮、暂停按钮。
    /// Click 由连接按钮发出，PauseClick 由暂停按钮发出。
    /// </summary>
    public class ButtonEx : UserControl
    {
        private Led led = new Led();
        private Button btLink = new Button();
        private Button btPause = new Button();
        private bool showLed = true;
        private int gapWidth = 5;

        /// <summary>
        /// Hides UserControl.Click. Handlers attached through a ButtonEx reference fire only when
        /// the link button is pressed, not when the panel's own surface is clicked.
        /// </summary>
        public new event EventHandler Click
        {
            add { btLink.Click += value; }
            remove { btLink.Click -= value; }
        }
        public event EventHandler PauseClick
        {
            add { btPause.Click += value; }
            remove { btPause.Click -= value; }
        }

        public ButtonEx()
        {
            btLink.Text = "连接";
            btPause.Text = "暂停";
            this.Controls.Add(led);
            this.Controls.Add(btLink);
            this.Controls.Add(btPause);
            this.SizeChanged += (sender, e) => RefreshLayout();
        }

        public string btText
        {
            get { return btLink.Text; }
            set { btLink.Text = value; }
        }
        public string pauseText
        {
            get { return btPause.Text; }
            set { btPause.Text = value; }
        }
        public bool ShowLed
        {
            get { return showLed; }
            // The flag and the indicator's visibility are set together, so RefreshLayout's test
            // always matches what is shown.
            set { showLed = led.Visible = value; RefreshLayout(); }
        }
        public int GapWidth
        {
            get { return gapWidth; }
            set { gapWidth = value; RefreshLayout(); }
        }
        public Led.Style LedStyle
        {
            get { return led.LedStyle; }
            set { led.LedStyle = value; }
        }
        public Led.State LedState
        {
            get { return led.LedState; }
            set { led.LedState = value; }
        }
        public Color Color
        {
            get { return led.Color; }
            set { led.Color = value; }
        }

        private void RefreshLayout()
        {
            int left = 0;
            if (showLed)
            {
                // The indicator is a Height by Height square at the left edge, and the buttons
                // start one gap after it.
                led.Bounds = new Rectangle(0, 0, Height, Height);
                left = Height + gapWidth;
            }
            // The remaining width, less one gap between the buttons, is halved and clamped at
            // zero. For example, Width 125 and Height 25 with the indicator give left 30 and width
            // (125-30-5)/2 = 45, so the pause button starts at 80. Integer division can leave one
            // spare pixel on the right.
            int width = Math.Max((Width - left - gapWidth) / 2, 0);
            btLink.Bounds = new Rectangle(left, 0, width, Height);
            btPause.Bounds = new Rectangle(left + width + gapWidth, 0, width, Height);
        }
    }
}
