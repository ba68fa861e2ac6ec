/*
 * Shows a label and a text box bound to a double. Typing updates the stored value only when the
 * text parses, and leaving the box rewrites the text from the stored value. Value's setter writes
 * the text first, which raises TextChanged and parses the same number back; it then sets the field
 * directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    /// <summary>
    /// 标签加数值框：显示或输入一个double值，CanSet为假时只读
    /// </summary>
    public class DataShowSet : UserControl
    {
        private Label label = new Label();
        private TextBox textBox = new TextBox();
        private double value = 0;

        public DataShowSet()
        {
            label.AutoSize = true;
            textBox.Text = "0";
            // 输入能解析时才更新数值，离开时显示回有效数值
            textBox.TextChanged += (sender, e) =>
            {
                double v;
                // Text that fails to parse, such as an empty box or a lone minus sign, keeps the
                // last valid number. For example, typing 1.5 and then clearing the box keeps 1.5,
                // and Leave shows it again.
                if (double.TryParse(textBox.Text, out v)) this.value = v;
            };
            textBox.Leave += (sender, e) => textBox.Text = this.value.ToString();
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            this.SizeChanged += (sender, e) => RefreshLayout();
            label.SizeChanged += (sender, e) => RefreshLayout();
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
        public bool CanSet
        {
            get { return !textBox.ReadOnly; }
            set { textBox.ReadOnly = !value; }
        }
        public double Value
        {
            get { return value; }
            set
            {
                textBox.Text = value.ToString();
                this.value = value;
            }
        }

        private void RefreshLayout()
        {
            label.Location = new Point(0, (Height - label.Height) / 2);
            textBox.Location = new Point(label.Width + 5, (Height - textBox.Height) / 2);
            // The box starts 5 pixels after the label's current width and takes the rest, clamped
            // at zero.
            textBox.Width = Math.Max(Width - label.Width - 5, 0);
        }
    }
}
