namespace 飞行器上位机
{
    partial class SeriesSel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbColor = new System.Windows.Forms.PictureBox();
            this.comboBoxEx1 = new ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).BeginInit();
            this.SuspendLayout();
            // 
            // pbColor
            // 
            this.pbColor.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pbColor.Location = new System.Drawing.Point(2, 2);
            this.pbColor.Name = "pbColor";
            this.pbColor.Size = new System.Drawing.Size(25, 25);
            this.pbColor.TabIndex = 0;
            this.pbColor.TabStop = false;
            this.pbColor.Paint += new System.Windows.Forms.PaintEventHandler(this.pbColor_Paint);
            this.pbColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbColor_MouseDown);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEx1.BoxFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.ContentLayout = ComboBoxEx.EnumLayout.Horizontal;
            this.comboBoxEx1.GapWidth = 5;
            this.comboBoxEx1.ItemsName = null;
            this.comboBoxEx1.LabelColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxEx1.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.LabelText = "标签";
            this.comboBoxEx1.Location = new System.Drawing.Point(32, 0);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.SelectedIndex = -1;
            this.comboBoxEx1.ShowLabel = true;
            this.comboBoxEx1.Size = new System.Drawing.Size(180, 32);
            this.comboBoxEx1.TabIndex = 1;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // SeriesSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.comboBoxEx1);
            this.Controls.Add(this.pbColor);
            this.Name = "SeriesSel";
            this.Size = new System.Drawing.Size(226, 30);
            this.SizeChanged += new System.EventHandler(this.SeriesSel_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pbColor;
        private ComboBoxEx comboBoxEx1;
    }
}
