/*
 * Lets the user pick a command by name from global.listTemp2, enter a value and send a seven-byte
 * frame through Write. Send uses the picker's selected position as an index into global.listTemp2.
 * The picker's items must therefore stay in the same order as that list, which is why LoadItems
 * refills them from it after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    /// <summary>
    /// 临时控制的一行：从临时指令指令表2选指令，填数值，发送 0xF0 byte1 byte2 数值
    /// </summary>
    public class ComboSend : UserControl
    {
        public event Line.SerialWrite Write;

        private ComboBox combo = new ComboBox();
        private DataShowSet data = new DataShowSet();
        private Button bt = new Button();

        public ComboSend()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            data.LabelText = "数值";
            data.CanSet = true;
            bt.Text = "发送";
            bt.Width = 60;
            bt.Click += (sender, e) => Send();
            this.Controls.Add(combo);
            this.Controls.Add(data);
            this.Controls.Add(bt);
            // 两行共约60像素，适合临时控制页65像素的行距
            this.Height = 60;
            this.SizeChanged += (sender, e) =>
            {
                // Fixed two-row layout: the picker fills the top row from y 2, and the value box
                // and the button share the second row from y 28 to 30, with the button pinned
                // right.
                combo.Bounds = new Rectangle(0, 2, Width, combo.Height);
                bt.Location = new Point(Width - bt.Width, 30);
                data.Bounds = new Rectangle(0, 28, Math.Max(bt.Left - 5, 0), 30);
            };
            LoadItems();
        }

        /// <summary>
        /// 按 global.listTemp2 重新填入指令名称
        /// </summary>
        public void LoadItems()
        {
            combo.Items.Clear();
            for (int i = 0; i < global.listTemp2.Count; i++)
            {
                combo.Items.Add(global.listTemp2[i].Name);
            }
        }

        private void Send()
        {
            // 未选指令时不发送
            if (Write != null && combo.SelectedIndex >= 0)
            {
                // The selected position doubles as the index into global.listTemp2. The byte pair
                // comes from that entry, not from the displayed name.
                DataSend d = global.listTemp2[combo.SelectedIndex];
                Write(SerialPanel.FloatFrame(d.byte1, d.byte2, (float)data.Value), 0, 7);
            }
        }
    }
}
