using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    public partial class MySerial
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MySerial));
            this.MainPanel = new System.Windows.Forms.Panel();
            this.lbms = new System.Windows.Forms.Label();
            this.nMs = new System.Windows.Forms.NumericUpDown();
            this.cbHexSend = new System.Windows.Forms.CheckBox();
            this.cbTimer = new System.Windows.Forms.CheckBox();
            this.cbShow = new System.Windows.Forms.CheckBox();
            this.cbHexShow = new System.Windows.Forms.CheckBox();
            this.tbIn3 = new System.Windows.Forms.TextBox();
            this.tbIn2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.tbIn = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btSendFile = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btSend = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.tbOut = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbHex2 = new System.Windows.Forms.TextBox();
            this.tbData = new System.Windows.Forms.TextBox();
            this.tbData2 = new System.Windows.Forms.TextBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbType2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbHex = new System.Windows.Forms.TextBox();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMs)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.SystemColors.Window;
            this.MainPanel.Controls.Add(this.lbms);
            this.MainPanel.Controls.Add(this.nMs);
            this.MainPanel.Controls.Add(this.cbHexSend);
            this.MainPanel.Controls.Add(this.cbTimer);
            this.MainPanel.Controls.Add(this.cbShow);
            this.MainPanel.Controls.Add(this.cbHexShow);
            this.MainPanel.Controls.Add(this.tbIn3);
            this.MainPanel.Controls.Add(this.tbIn2);
            this.MainPanel.Controls.Add(this.button3);
            this.MainPanel.Controls.Add(this.tbIn);
            this.MainPanel.Controls.Add(this.button2);
            this.MainPanel.Controls.Add(this.btSendFile);
            this.MainPanel.Controls.Add(this.button1);
            this.MainPanel.Controls.Add(this.btSend);
            this.MainPanel.Controls.Add(this.btClear);
            this.MainPanel.Controls.Add(this.tbOut);
            this.MainPanel.Controls.Add(this.groupBox1);
            this.MainPanel.Location = new System.Drawing.Point(10, 50);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(649, 457);
            this.MainPanel.TabIndex = 4;
            // 
            // lbms
            // 
            this.lbms.AutoSize = true;
            this.lbms.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbms.Location = new System.Drawing.Point(581, 217);
            this.lbms.Name = "lbms";
            this.lbms.Size = new System.Drawing.Size(21, 14);
            this.lbms.TabIndex = 20;
            this.lbms.Text = "ms";
            // 
            // nMs
            // 
            this.nMs.Location = new System.Drawing.Point(528, 214);
            this.nMs.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nMs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nMs.Name = "nMs";
            this.nMs.Size = new System.Drawing.Size(47, 21);
            this.nMs.TabIndex = 19;
            this.nMs.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nMs.ValueChanged += new System.EventHandler(this.nMs_ValueChanged);
            // 
            // cbHexSend
            // 
            this.cbHexSend.AutoSize = true;
            this.cbHexSend.Location = new System.Drawing.Point(372, 215);
            this.cbHexSend.Name = "cbHexSend";
            this.cbHexSend.Size = new System.Drawing.Size(66, 16);
            this.cbHexSend.TabIndex = 18;
            this.cbHexSend.Text = "HEX发送";
            this.cbHexSend.UseVisualStyleBackColor = true;
            this.cbHexSend.CheckedChanged += new System.EventHandler(this.cbHexSend_CheckedChanged);
            // 
            // cbTimer
            // 
            this.cbTimer.AutoSize = true;
            this.cbTimer.Location = new System.Drawing.Point(450, 215);
            this.cbTimer.Name = "cbTimer";
            this.cbTimer.Size = new System.Drawing.Size(72, 16);
            this.cbTimer.TabIndex = 18;
            this.cbTimer.Text = "定时发送";
            this.cbTimer.UseVisualStyleBackColor = true;
            // 
            // cbShow
            // 
            this.cbShow.AutoSize = true;
            this.cbShow.Checked = true;
            this.cbShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShow.Location = new System.Drawing.Point(364, 7);
            this.cbShow.Name = "cbShow";
            this.cbShow.Size = new System.Drawing.Size(96, 16);
            this.cbShow.TabIndex = 18;
            this.cbShow.Text = "显示接受数据";
            this.cbShow.UseVisualStyleBackColor = true;
            // 
            // cbHexShow
            // 
            this.cbHexShow.AutoSize = true;
            this.cbHexShow.Checked = true;
            this.cbHexShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHexShow.Location = new System.Drawing.Point(286, 7);
            this.cbHexShow.Name = "cbHexShow";
            this.cbHexShow.Size = new System.Drawing.Size(72, 16);
            this.cbHexShow.TabIndex = 18;
            this.cbHexShow.Text = "十六进制";
            this.cbHexShow.UseVisualStyleBackColor = true;
            this.cbHexShow.CheckedChanged += new System.EventHandler(this.cbHexShow_CheckedChanged);
            // 
            // tbIn3
            // 
            this.tbIn3.AllowDrop = true;
            this.tbIn3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbIn3.Location = new System.Drawing.Point(195, 375);
            this.tbIn3.Multiline = true;
            this.tbIn3.Name = "tbIn3";
            this.tbIn3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbIn3.Size = new System.Drawing.Size(337, 58);
            this.tbIn3.TabIndex = 17;
            // 
            // tbIn2
            // 
            this.tbIn2.AllowDrop = true;
            this.tbIn2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbIn2.Location = new System.Drawing.Point(195, 311);
            this.tbIn2.Multiline = true;
            this.tbIn2.Name = "tbIn2";
            this.tbIn2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbIn2.Size = new System.Drawing.Size(337, 58);
            this.tbIn2.TabIndex = 17;
            // 
            // button3
            // 
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Location = new System.Drawing.Point(555, 377);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 14;
            this.button3.Text = "发送";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tbIn
            // 
            this.tbIn.AllowDrop = true;
            this.tbIn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbIn.Location = new System.Drawing.Point(195, 247);
            this.tbIn.Multiline = true;
            this.tbIn.Name = "tbIn";
            this.tbIn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbIn.Size = new System.Drawing.Size(337, 58);
            this.tbIn.TabIndex = 17;
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(555, 313);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 14;
            this.button2.Text = "发送";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btSendFile
            // 
            this.btSendFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSendFile.Location = new System.Drawing.Point(283, 211);
            this.btSendFile.Name = "btSendFile";
            this.btSendFile.Size = new System.Drawing.Size(75, 23);
            this.btSendFile.TabIndex = 14;
            this.btSendFile.Text = "发送文件";
            this.btSendFile.UseVisualStyleBackColor = true;
            this.btSendFile.Click += new System.EventHandler(this.btSendFile_Click);
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(555, 249);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "发送";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btSend_Click);
            // 
            // btSend
            // 
            this.btSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSend.Location = new System.Drawing.Point(195, 211);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(75, 23);
            this.btSend.TabIndex = 14;
            this.btSend.Text = "发送";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // btClear
            // 
            this.btClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClear.Location = new System.Drawing.Point(195, 3);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 14;
            this.btClear.Text = "清空";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // tbOut
            // 
            this.tbOut.AllowDrop = true;
            this.tbOut.BackColor = System.Drawing.SystemColors.Window;
            this.tbOut.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOut.Location = new System.Drawing.Point(195, 28);
            this.tbOut.Multiline = true;
            this.tbOut.Name = "tbOut";
            this.tbOut.ReadOnly = true;
            this.tbOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOut.Size = new System.Drawing.Size(435, 173);
            this.tbOut.TabIndex = 17;
            this.tbOut.Leave += new System.EventHandler(this.tbOut_Leave);
            this.tbOut.MouseLeave += new System.EventHandler(this.tbOut_MouseLeave);
            this.tbOut.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbOut_MouseMove);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbHex2);
            this.groupBox1.Controls.Add(this.tbData);
            this.groupBox1.Controls.Add(this.tbData2);
            this.groupBox1.Controls.Add(this.cbType);
            this.groupBox1.Controls.Add(this.cbType2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbHex);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(186, 441);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // tbHex2
            // 
            this.tbHex2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHex2.Location = new System.Drawing.Point(12, 135);
            this.tbHex2.Name = "tbHex2";
            this.tbHex2.Size = new System.Drawing.Size(156, 23);
            this.tbHex2.TabIndex = 17;
            this.tbHex2.Text = "0";
            this.tbHex2.TextChanged += new System.EventHandler(this.tbHex2_TextChanged);
            // 
            // tbData
            // 
            this.tbData.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbData.Location = new System.Drawing.Point(93, 20);
            this.tbData.Name = "tbData";
            this.tbData.Size = new System.Drawing.Size(75, 23);
            this.tbData.TabIndex = 17;
            this.tbData.Text = "0";
            this.tbData.TextChanged += new System.EventHandler(this.tbData_TextChanged);
            // 
            // tbData2
            // 
            this.tbData2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbData2.Location = new System.Drawing.Point(93, 182);
            this.tbData2.Name = "tbData2";
            this.tbData2.Size = new System.Drawing.Size(75, 23);
            this.tbData2.TabIndex = 17;
            this.tbData2.Text = "0";
            this.tbData2.TextChanged += new System.EventHandler(this.tbData_TextChanged);
            // 
            // cbType
            // 
            this.cbType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "byte",
            "short",
            "ushort",
            "int",
            "uint",
            "long",
            "ulong",
            "float",
            "double"});
            this.cbType.Location = new System.Drawing.Point(12, 21);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(75, 22);
            this.cbType.TabIndex = 16;
            // 
            // cbType2
            // 
            this.cbType2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbType2.FormattingEnabled = true;
            this.cbType2.Items.AddRange(new object[] {
            "byte",
            "short",
            "ushort",
            "int",
            "uint",
            "long",
            "ulong",
            "float",
            "double"});
            this.cbType2.Location = new System.Drawing.Point(12, 182);
            this.cbType2.Name = "cbType2";
            this.cbType2.Size = new System.Drawing.Size(75, 22);
            this.cbType2.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(12, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 14);
            this.label7.TabIndex = 15;
            this.label7.Text = "转:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(12, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 14);
            this.label6.TabIndex = 15;
            this.label6.Text = "转十六进制字节:";
            // 
            // tbHex
            // 
            this.tbHex.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHex.Location = new System.Drawing.Point(12, 82);
            this.tbHex.Name = "tbHex";
            this.tbHex.Size = new System.Drawing.Size(156, 23);
            this.tbHex.TabIndex = 17;
            this.tbHex.Text = "0";
            // 
            // MySerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 522);
            this.Controls.Add(this.MainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconVisible = true;
            this.MaxVisible = true;
            this.MinVisible = true;
            this.Name = "MySerial";
            this.Text = "MainForm";
            this.SizeChanged += new System.EventHandler(this.Form_SizeChanged);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel MainPanel;
        private GroupBox groupBox1;
        private TextBox tbIn;
        private TextBox tbOut;
        private CheckBox cbHexShow;
        private Button btSend;
        private Button button1;
        private Button btClear;
        private Button btSendFile;
        private CheckBox cbTimer;
        private Label lbms;
        private NumericUpDown nMs;
        private CheckBox cbHexSend;
        private TextBox tbHex;
        private TextBox tbData;
        private ComboBox cbType;
        private Label label6;
        private TextBox tbHex2;
        private TextBox tbData2;
        private ComboBox cbType2;
        private Label label7;
        private CheckBox cbShow;
        private TextBox tbIn3;
        private TextBox tbIn2;
        private Button button3;
        private Button button2;
    }
}
