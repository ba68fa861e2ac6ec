/*
 * Pairs a label with a drop-down list and arranges them in one of three layouts. The list's
 * events, items and selection are passed straight through to the inner ComboBox. RefreshLayout
 * runs when the control or the auto-sized label changes size, and after every setter that alters a
 * font, the gap, label visibility or the layout, so positions follow the latest text and settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    /// <summary>
    /// 带标签的下拉框：标签在左、在上或在右（SeriesSel 用右侧标签显示实时值）
    /// </summary>
    public class ComboBoxEx : UserControl
    {
        public enum EnumLayout
        {
            Horizontal, Vertical, Reverse
        }

        private Label label = new Label();
        private ComboBox comboBox = new ComboBox();
        private EnumLayout contentLayout = EnumLayout.Horizontal;
        private int gapWidth = 5;
        private bool showLabel = true;

        public event EventHandler SelectedIndexChanged
        {
            add { comboBox.SelectedIndexChanged += value; }
            remove { comboBox.SelectedIndexChanged -= value; }
        }
        public event EventHandler DropDown
        {
            add { comboBox.DropDown += value; }
            remove { comboBox.DropDown -= value; }
        }

        public ComboBoxEx()
        {
            label.AutoSize = true;
            // DropDownList allows only listed items to be chosen, never free text.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.Add(label);
            this.Controls.Add(comboBox);
            this.SizeChanged += (sender, e) => RefreshLayout();
            // Because the label auto-sizes, setting LabelText resizes it, and this handler re-lays
            // out the control even though LabelText itself does not call RefreshLayout.
            label.SizeChanged += (sender, e) => RefreshLayout();
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
        public Font LabelFont
        {
            get { return label.Font; }
            set { label.Font = value; RefreshLayout(); }
        }
        public Color LabelColor
        {
            get { return label.ForeColor; }
            set { label.ForeColor = value; }
        }
        public bool ShowLabel
        {
            get { return showLabel; }
            set { showLabel = label.Visible = value; RefreshLayout(); }
        }
        public Font BoxFont
        {
            get { return comboBox.Font; }
            set { comboBox.Font = value; RefreshLayout(); }
        }
        /// <summary>
        /// 标签与下拉框之间的像素间距
        /// </summary>
        public int GapWidth
        {
            get { return gapWidth; }
            set { gapWidth = value; RefreshLayout(); }
        }
        public EnumLayout ContentLayout
        {
            get { return contentLayout; }
            set { contentLayout = value; RefreshLayout(); }
        }
        /// <summary>
        /// 设置时替换全部列表项，null表示无项
        /// </summary>
        public string[] ItemsName
        {
            get
            {
                // The getter builds a new array of each item's ToString, so changing the returned
                // array does not touch the list.
                string[] names = new string[comboBox.Items.Count];
                for (int i = 0; i < names.Length; i++)
                    names[i] = comboBox.Items[i].ToString();
                return names;
            }
            set
            {
                // Clearing first makes the setter replace the items rather than append to them.
                comboBox.Items.Clear();
                if (value != null) comboBox.Items.AddRange(value);
            }
        }
        public ComboBox.ObjectCollection Items
        {
            get { return comboBox.Items; }
        }
        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        private void RefreshLayout()
        {
            // This offset is used only by the Horizontal layout. It is the label width plus the
            // gap, or 0 when the label is hidden so the list starts at the left edge.
            int labelWidth = showLabel ? label.Width + gapWidth : 0;
            switch (contentLayout)
            {
                case EnumLayout.Horizontal:
                    // Both children are centred vertically, and the list fills the width right of
                    // the label. For example, Width 200, a 40-pixel label and gap 5 give a list
                    // 155 wide at x 45.
                    label.Location = new Point(0, (Height - label.Height) / 2);
                    comboBox.Location = new Point(labelWidth, (Height - comboBox.Height) / 2);
                    comboBox.Width = Math.Max(Width - labelWidth, 0);
                    break;
                case EnumLayout.Vertical:
                    label.Location = new Point(0, 0);
                    // The list takes the full width. Its top is the label height plus the gap, or
                    // 0 when the label is hidden. Only the width is changed here, so the control's
                    // own height decides whether the list is fully visible.
                    comboBox.Location = new Point(0, showLabel ? label.Height + gapWidth : 0);
                    comboBox.Width = Width;
                    break;
                case EnumLayout.Reverse:
                    // 标签内容随数值变化，下拉框固定占一半宽度以免跳动
                    comboBox.Location = new Point(0, (Height - comboBox.Height) / 2);
                    // With the label shown, the list gets half of Width minus the gap, and the
                    // label starts after it. For example, Width 200 and gap 5 give a list 97 wide
                    // and a label at x 102. With the label hidden, the list takes the full width.
                    comboBox.Width = showLabel ? Math.Max((Width - gapWidth) / 2, 0) : Width;
                    label.Location = new Point(comboBox.Width + gapWidth, (Height - label.Height) / 2);
                    break;
            }
        }
    }
}
