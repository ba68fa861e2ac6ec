namespace 飞行器上位机
{
    partial class FormTemp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTemp));
            this.pbMax = new System.Windows.Forms.PictureBox();
            this.pbMore = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMax
            // 
            this.pbMax.BackColor = System.Drawing.Color.Transparent;
            this.pbMax.BackgroundImage = global::飞行器上位机.Properties.Resources.max;
            this.pbMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMax.Location = new System.Drawing.Point(536, 0);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new System.Drawing.Size(30, 30);
            this.pbMax.TabIndex = 5;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new System.EventHandler(this.pbMax_Click);
            this.pbMax.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbMax.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbMore
            // 
            this.pbMore.BackColor = System.Drawing.Color.Transparent;
            this.pbMore.BackgroundImage = global::飞行器上位机.Properties.Resources.other;
            this.pbMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMore.Location = new System.Drawing.Point(476, 0);
            this.pbMore.Name = "pbMore";
            this.pbMore.Size = new System.Drawing.Size(30, 30);
            this.pbMore.TabIndex = 6;
            this.pbMore.TabStop = false;
            this.pbMore.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbMore.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbMin
            // 
            this.pbMin.BackColor = System.Drawing.Color.Transparent;
            this.pbMin.BackgroundImage = global::飞行器上位机.Properties.Resources.min;
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMin.Location = new System.Drawing.Point(506, 0);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(30, 30);
            this.pbMin.TabIndex = 6;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            this.pbMin.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbMin.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::飞行器上位机.Properties.Resources.close1;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(566, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(30, 30);
            this.pbClose.TabIndex = 7;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.BackgroundImage = global::飞行器上位机.Properties.Resources.flight;
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIcon.Location = new System.Drawing.Point(1, 1);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(50, 45);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 4;
            this.pbIcon.TabStop = false;
            // 
            // FormTemp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.pbMax);
            this.Controls.Add(this.pbMore);
            this.Controls.Add(this.pbMin);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTemp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormTemp";
            this.Shown += new System.EventHandler(this.FormTemp_Shown);
            this.SizeChanged += new System.EventHandler(this.FormTemp_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormTemp_Paint);
            this.DoubleClick += new System.EventHandler(this.FormTemp_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTemp_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormTemp_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pbMax;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.PictureBox pbClose;
        public System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.PictureBox pbMore;
    }
}
