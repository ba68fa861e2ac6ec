/*
 * Pairs a colour swatch picture box with a labelled combo box so the user can pick one series and
 * set how it is drawn. The state lives in private fields, and each public setter stores its value,
 * raises its own argument-less event and repaints. Left-clicking the swatch toggles visibility and
 * right-clicking opens a colour dialog. A context menu built in the constructor offers widths 1–5,
 * a show toggle and a ratio box that commits on Enter. The swatch paint handler reads the fields
 * back to draw a fill and a zigzag line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 飞行器上位机
{
    public partial class SeriesSel : UserControl
    {
        bool visible = true;
        [Description("是否勾选"), Category("新增的属性")]
        public new bool Visible
        {
            set
            {
                // This property hides the inherited Control.Visible, so it never hides the control
                // itself. When hidden, the swatch fill becomes translucent white (alpha 80) over
                // black, and when shown it becomes black. The line colour is left alone, and
                // VisibleChange fires even if the value is unchanged.
                visible = value;
                if(!visible) color = Color.FromArgb(80, Color.White);
                else color = Color.Black;
                pbColor.Refresh();
                if (VisibleChange!=null) VisibleChange();
            }
            get
            {
                return visible;
            }
        }

        public string SelectedName
        {
            get
            {
                // When nothing is selected the index is -1, which the designer sets at start, and
                // the name is then empty.
                return comboBoxEx1.SelectedIndex < 0 ? "" : comboBoxEx1.Items[comboBoxEx1.SelectedIndex].ToString();
            }
        }
        public ComboBox.ObjectCollection Items{
            get
            {
                return comboBoxEx1.Items;
            }
        }
        /// <summary>
        /// lineColor is the series colour used for the drawn line and the label. color is only the
        /// swatch background and follows visibility.
        /// </summary>
        Color lineColor = Color.White;
        Color color = Color.Black;
        [Description("颜色改变事件"), Category("新增的方法")]
        public event ChangeEvent ColorChange;
        /// <summary>
        /// Handlers get no arguments, so they must read the new value back from the properties.
        /// </summary>
        public delegate void ChangeEvent();
        [Description("线宽改变事件"), Category("新增的方法")]
        public event ChangeEvent WidthChange;
        [Description("选择改变事件"), Category("新增的方法")]
        public event ChangeEvent SelectedIndexChanged;
        [Description("可见改变事件"), Category("新增的方法")]
        public event ChangeEvent VisibleChange;
        [Description("比例改变事件"), Category("新增的方法")]
        public event ChangeEvent RatioChange;
        [Description("选定的颜色"), Category("新增的属性")]
        public Color Color {
            get
            {
                return lineColor;
            }
            set
            {
                lineColor = value;
                comboBoxEx1.LabelColor = value;
                // The event is raised before the repaint, so handlers already see the new colour.
                if (ColorChange != null) ColorChange();
                pbColor.Refresh();
            }
        }
        int lineWidth = 1;
        public int LineWidth { get
                {
                    return lineWidth;
                }
            set
            {
                // There is no range check. The width menu's opening handler checks item lineWidth
                // - 1, so a width outside 1–5 leaves no item checked.
                lineWidth = value;
                if (WidthChange != null) WidthChange();
                // Refresh also invalidates child controls, so the swatch is redrawn with the new
                // width.
                this.Refresh();
            }
        }
        private float ratio = 1;

        public float Ratio
        {
            get { return ratio; }
            set {
                ratio = value;
                if (RatioChange != null) RatioChange();
                this.Refresh(); }
        }
        byte index = 0;
        [Description("索引"), Category("新增的属性")]
        public byte Index { get { return index; } set { index = value; } }
        public string LabelText { get { return comboBoxEx1.LabelText; }  set { comboBoxEx1.LabelText = value; } }

        public string[] ItemsName { get { return comboBoxEx1.ItemsName; }  set { comboBoxEx1.ItemsName = value; } }


        /// <summary>
        /// Values at or above the item count are ignored without notice, while negative values are
        /// passed through to the combo box.
        /// </summary>
        public int SelectedIndex { get { return comboBoxEx1.SelectedIndex; } set { if(value<comboBoxEx1.Items.Count) comboBoxEx1.SelectedIndex = value; } }
        /// <summary>
        /// Subscriptions go straight to the inner combo box, so the sender handlers receive is that
        /// box, not this control.
        /// </summary>
        public event EventHandler DropDown
        {
            add
            {
                comboBoxEx1.DropDown += value;
            }
            remove
            {
                comboBoxEx1.DropDown -= value;
            }
        }
        public SeriesSel()
        {
            {
                InitializeComponent();
                comboBoxEx1.ContentLayout = ComboBoxEx.EnumLayout.Reverse;
                ContextMenuStrip cms = new ContextMenuStrip();
                ToolStripMenuItem widthMenu = new ToolStripMenuItem("线宽");
                // Marks only the item for the current width. For example, width 3 checks item index 2.
                widthMenu.DropDownOpening += (d, e) => { for (int j = 0; j < widthMenu.DropDownItems.Count; j++) ((ToolStripMenuItem)widthMenu.DropDownItems[j]).Checked = j == lineWidth - 1; };
                cms.Items.Add(widthMenu);
                int maxWidth = 5;
                for (int i = 0; i < maxWidth; i++)
                {
                    widthMenu.DropDownItems.Add(new ToolStripMenuItem((i + 1).ToString()));
                    widthMenu.DropDownItems[i].Click += (sender, e) =>
                    {
                        // Clears every mark first so the previous width does not stay checked
                        // beside the new one.
                        for (int j = 0; j < maxWidth; j++)
                        {
                            ((ToolStripMenuItem)((ToolStripMenuItem)cms.Items[0]).DropDownItems[j]).Checked = false;
                        }
                        // The clicked item's position plus one gives the width. For example, the
                        // item "4" sits at index 3, giving 4.
                        // The setter raises WidthChange.
                        LineWidth = ((ToolStripMenuItem)cms.Items[0]).DropDownItems.IndexOf(((ToolStripMenuItem)sender)) + 1;
                        
                    };
                }
                ToolStripMenuItem enab = new ToolStripMenuItem("显示");
                cms.Items.Add(enab);
                enab.Checked = true;
                // The check mark follows Visible, which the swatch also toggles. A click flips
                // Visible, which raises VisibleChange.
                cms.Opening += (sender, e) => enab.Checked = visible;
                enab.Click += (sender,e)=> {
                    ((ToolStripMenuItem)sender).Checked = !visible;
                    Visible = ((ToolStripMenuItem)sender).Checked;
                };
                ToolStripMenuItem ratioMenu = new ToolStripMenuItem("放大倍数");
                cms.Items.Add(ratioMenu);
                ToolStripTextBox ratioBox = new ToolStripTextBox();
                ratioMenu.DropDownItems.Add(ratioBox);
                // Fills the box with the current ratio and selects it all, so typing replaces it.
                ratioMenu.DropDownOpening += (sender, e) => {
                    ratioBox.Text = Ratio.ToString();
                    ratioBox.Focus();
                    ratioBox.SelectAll();
                };
                ratioBox.KeyDown += (sender, e) => {
                    // Only Enter commits. float.Parse uses the current culture, so "2.5" gives 2.5
                    // where the period is the decimal mark. Bad text shows the exception message
                    // and leaves the ratio unchanged.
                    if (e.KeyCode == Keys.Return)
                    {
                        try
                        {
                            Ratio = float.Parse(ratioBox.Text);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                };
                this.ContextMenuStrip = cms;

            }
        }

        private void pbColor_Paint(object sender, PaintEventArgs e)
        {
            // Black goes down first so the translucent hidden colour shows as grey rather than as
            // the parent's background.
            e.Graphics.FillRectangle(Brushes.Black, e.ClipRectangle);
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            
            // These points form a zigzag across the swatch. For the 25×25 designer size they are
            // (0,22), (8,5), (16,22) and (25,5).
            Point[] ptsArray = {
                             new Point(0,(int)(pbColor.Height*0.9)),
                             new Point(pbColor.Width/3,(int)(pbColor.Height*0.2)),
                             new Point(pbColor.Width*2/3,(int)(pbColor.Height*0.9)),
                             new Point( pbColor.Width,(int)(pbColor.Height*0.2))
                           };
            
            using (Pen pen = new Pen(Color, LineWidth))
                e.Graphics.DrawLines(pen, ptsArray);
        }

        private void pbColor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Visible = !Visible;
            }else if(e.Button == MouseButtons.Right)
            {
                ColorDialog dialog = new ColorDialog();
                dialog.SolidColorOnly = false;
                // Cancelling the dialog keeps the current colour and raises no event.
                if (dialog.ShowDialog()== DialogResult.OK)
                {
                    Color = dialog.Color;
                }
                dialog.Dispose();
            }
        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged();
        }

        private void SeriesSel_SizeChanged(object sender, EventArgs e)
        {
            // Stretches the combo box to the right edge, leaving 10 pixels free. For example,
            // width 226 with left 32 gives 184.
            comboBoxEx1.Width = this.Width - comboBoxEx1.Left - 10;
        }
    }
}
