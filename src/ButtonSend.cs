/*
 * Shows one editable, named value with a send button. Pressing the button builds a seven-byte
 * frame from byte1, byte2 and the value, and hands it to WriteEvent with offset 0 and length 7.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    /// <summary>
    /// 一行参数：名称与数值，发送键按 SerialPanel.SendFloat 的格式写出 0xF0 byte1 byte2 数值
    /// </summary>
    public class ButtonSend : UserControl
    {
        public byte byte1 = 0;
        public byte byte2 = 0;
        public event Line.SerialWrite WriteEvent;

        private DataShowSet data = new DataShowSet();
        private Button bt = new Button();

        public ButtonSend()
        {
            data.CanSet = true;
            bt.Text = "发送";
            bt.Width = 60;
            bt.Click += (sender, e) => Send();
            this.Controls.Add(data);
            this.Controls.Add(bt);
            this.Height = 30;
            this.SizeChanged += (sender, e) =>
            {
                // The button is pinned to the right edge and centred vertically. The value row
                // takes the rest of the width minus a 5-pixel gap, clamped at zero.
                bt.Location = new Point(Width - bt.Width, (Height - bt.Height) / 2);
                data.Bounds = new Rectangle(0, 0, Math.Max(bt.Left - 5, 0), Height);
            };
        }

        public string LabelText
        {
            get { return data.LabelText; }
            set { data.LabelText = value; }
        }

        private void Send()
        {
            // Nothing is built while no handler is attached. The double is narrowed to float
            // before framing.
            if (WriteEvent != null)
                WriteEvent(SerialPanel.FloatFrame(byte1, byte2, (float)data.Value), 0, 7);
        }
    }
}
