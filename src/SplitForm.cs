/*
 * A small dialog that asks for a split string: a label, a text box and a confirm button sit on a
 * white panel inside the FormTemp frame, and SetText returns whatever was typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    class SplitForm : FormTemp
    {
        private Label lb = new Label();
        private Button bt = new Button();    
        private TextBox tb = new TextBox();
        private Panel panel =  new Panel();
        public SplitForm()
        {
            MaxVisible = false;
            MinVisible = false;
            IconVisible = false;
            title = "分割数据";
            Size = new System.Drawing.Size(300, 120);
            lb.AutoSize = true;
            lb.Location = new System.Drawing.Point(15, 10);
            lb.Text = "设置分割字符串：";
            panel.Controls.Add(lb);
            bt.Size = new System.Drawing.Size(80, 25);
            bt.Location = new System.Drawing.Point(190,38);
            bt.Text = "确认";
            bt.Click += Bt_Click;
            bt.BackColor = SystemColors.Control;
            panel.Controls.Add(bt);
            tb.Size = new System.Drawing.Size(160, 30);
            tb.Location = new System.Drawing.Point(15, 40);
            tb.Text = "";
            panel.Controls.Add(tb);
            panel.BackColor = SystemColors.Window;
            panel.Location = new System.Drawing.Point(10, 35);
            // Fits the panel into the 300 × 120 size set above, giving 280 × 75 with the panel
            // placed 35 pixels down.
            panel.Size = new System.Drawing.Size(Width - 20, Height-45);
            Controls.Add(panel);
        }
        public string SetText
        {
            get
            {
                return this.tb.Text;
            }
        }
        private void Bt_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was shown with ShowDialog and reports
            // OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
