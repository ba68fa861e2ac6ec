/*
 * Semi-transparent borderless pop-up that lists entries as flat buttons docked to its top, each
 * added at runtime with text and an image. MenuItems gives indexed access to those buttons through
 * the form's Controls collection, so item i is the button from the i-th Add call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 飞行器上位机
{
    public partial class MenuForm : Form
    {
        /// <summary>
        /// Holds no list of its own, so Count and the indexer always reflect the form's current
        /// controls.
        /// </summary>
        public class MenuItemCollection
        {
            private MenuForm  form = null;
            public MenuItemCollection(MenuForm form)
            {
                this.form = form;
            }

            public Button this[int index]
            {
                get
                {
                    // Returns null for an index at or past Count, and for a control that is not a
                    // Button.
                    if (index < form.Controls.Count)
                        return form.Controls[index] as Button;
                    else
                        return null;
                }
            }

            public int Count
            {
                get
                {
                    return form.Controls.Count;
                }
            }
        }

        public MenuItemCollection MenuItems = null;

        public MenuForm()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(150, 150, 250);
            Opacity = 0.9;
            MenuItems = new MenuItemCollection(this);
        }

        public void Add(string text)
        {
            // Falls back to the project's icon resource as the image.
            Add(text, Properties.Resources.icon);
        }
        public void Add(string text, Image img)
        {
            // Every entry is 263 pixels wide and 50 tall, with the image left-aligned beside the
            // text, and is appended to Controls after any earlier entries.
            Button button = new Button();
            button.BackColor = System.Drawing.SystemColors.Window;
            button.Dock = System.Windows.Forms.DockStyle.Top;
            button.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            button.Image = img;
            button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button.Location = new System.Drawing.Point(0, 0);
            button.Name = "button1";
            button.Size = new System.Drawing.Size(263, 50);
            button.TabIndex = 0;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            this.Controls.Add(button);
        }

        private void MenuForm_MouseLeave(object sender, EventArgs e)
        {
        }
    }
}
