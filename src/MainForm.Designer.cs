namespace 飞行器上位机
{
    partial class MainForm
    {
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl5 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabControl7 = new System.Windows.Forms.TabControl();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabControl8 = new System.Windows.Forms.TabControl();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl6 = new System.Windows.Forms.TabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.waveGraph1 = new 飞行器上位机.WaveGraph();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.tabControl9 = new System.Windows.Forms.TabControl();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.btPoint = new System.Windows.Forms.Button();
            this.dsz = new 飞行器上位机.DataShowSet();
            this.dsy = new 飞行器上位机.DataShowSet();
            this.dsx = new 飞行器上位机.DataShowSet();
            this.tabPage23 = new System.Windows.Forms.TabPage();
            this.comboBoxEx1 = new 飞行器上位机.ComboBoxEx();
            this.btStopControl = new System.Windows.Forms.Button();
            this.btEnd = new System.Windows.Forms.Button();
            this.dsdstz = new 飞行器上位机.DataShowSet();
            this.dsdsty = new 飞行器上位机.DataShowSet();
            this.dsdstx = new 飞行器上位机.DataShowSet();
            this.tabPage24 = new System.Windows.Forms.TabPage();
            this.btStopAuto = new System.Windows.Forms.Button();
            this.btStart = new System.Windows.Forms.Button();
            this.dsDstz2 = new 飞行器上位机.DataShowSet();
            this.dsStz2 = new 飞行器上位机.DataShowSet();
            this.dsDsty2 = new 飞行器上位机.DataShowSet();
            this.dsSty2 = new 飞行器上位机.DataShowSet();
            this.dsJia = new 飞行器上位机.DataShowSet();
            this.dsDstx2 = new 飞行器上位机.DataShowSet();
            this.dsStx2 = new 飞行器上位机.DataShowSet();
            this.tabPage25 = new System.Windows.Forms.TabPage();
            this.tabPage26 = new System.Windows.Forms.TabPage();
            this.btASet = new System.Windows.Forms.Button();
            this.dsef = new 飞行器上位机.DataShowSet();
            this.dscurz = new 飞行器上位机.DataShowSet();
            this.dscury = new 飞行器上位机.DataShowSet();
            this.dscurx = new 飞行器上位机.DataShowSet();
            this.ds5 = new 飞行器上位机.DataShowSet();
            this.ds4 = new 飞行器上位机.DataShowSet();
            this.ds3 = new 飞行器上位机.DataShowSet();
            this.ds2 = new 飞行器上位机.DataShowSet();
            this.ds1 = new 飞行器上位机.DataShowSet();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabControl7.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabControl6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabControl9.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabPage23.SuspendLayout();
            this.tabPage24.SuspendLayout();
            this.tabPage26.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(10, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(920, 458);
            this.splitContainer1.SplitterDistance = 196;
            this.splitContainer1.TabIndex = 8;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl5);
            this.splitContainer2.Panel1.SizeChanged += new System.EventHandler(this.splitContainer2_Panel1_SizeChanged);
            this.splitContainer2.Panel1MinSize = 0;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel2.SizeChanged += new System.EventHandler(this.splitContainer2_Panel2_SizeChanged);
            this.splitContainer2.Panel2MinSize = 0;
            this.splitContainer2.Size = new System.Drawing.Size(196, 458);
            this.splitContainer2.SplitterDistance = 217;
            this.splitContainer2.TabIndex = 8;
            // 
            // tabControl5
            // 
            this.tabControl5.Controls.Add(this.tabPage8);
            this.tabControl5.Controls.Add(this.tabPage12);
            this.tabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl5.ItemSize = new System.Drawing.Size(60, 18);
            this.tabControl5.Location = new System.Drawing.Point(0, 0);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.Size = new System.Drawing.Size(194, 215);
            this.tabControl5.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl5.TabIndex = 0;
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(186, 189);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "飞行器";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(186, 189);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "机械臂";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(194, 235);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(186, 209);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "姿态环";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.SizeChanged += new System.EventHandler(this.TabPage_SizeChanged);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(180, 203);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(172, 177);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "offset";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tabControl7);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(172, 177);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "外环";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.SizeChanged += new System.EventHandler(this.TabPage_SizeChanged);
            // 
            // tabControl7
            // 
            this.tabControl7.Controls.Add(this.tabPage16);
            this.tabControl7.Controls.Add(this.tabPage17);
            this.tabControl7.Controls.Add(this.tabPage18);
            this.tabControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl7.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl7.Location = new System.Drawing.Point(3, 3);
            this.tabControl7.Name = "tabControl7";
            this.tabControl7.SelectedIndex = 0;
            this.tabControl7.Size = new System.Drawing.Size(166, 171);
            this.tabControl7.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl7.TabIndex = 0;
            // 
            // tabPage16
            // 
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(158, 145);
            this.tabPage16.TabIndex = 0;
            this.tabPage16.Text = "X";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // tabPage17
            // 
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(158, 145);
            this.tabPage17.TabIndex = 1;
            this.tabPage17.Text = "Y";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // tabPage18
            // 
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Size = new System.Drawing.Size(158, 145);
            this.tabPage18.TabIndex = 2;
            this.tabPage18.Text = "Z";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.tabControl8);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(172, 177);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "内环";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.SizeChanged += new System.EventHandler(this.TabPage_SizeChanged);
            // 
            // tabControl8
            // 
            this.tabControl8.Controls.Add(this.tabPage19);
            this.tabControl8.Controls.Add(this.tabPage20);
            this.tabControl8.Controls.Add(this.tabPage21);
            this.tabControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl8.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl8.Location = new System.Drawing.Point(0, 0);
            this.tabControl8.Name = "tabControl8";
            this.tabControl8.SelectedIndex = 0;
            this.tabControl8.Size = new System.Drawing.Size(172, 177);
            this.tabControl8.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl8.TabIndex = 0;
            // 
            // tabPage19
            // 
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(164, 151);
            this.tabPage19.TabIndex = 0;
            this.tabPage19.Text = "dx";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // tabPage20
            // 
            this.tabPage20.Location = new System.Drawing.Point(4, 22);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(164, 151);
            this.tabPage20.TabIndex = 1;
            this.tabPage20.Text = "dy";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // tabPage21
            // 
            this.tabPage21.Location = new System.Drawing.Point(4, 22);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Size = new System.Drawing.Size(164, 151);
            this.tabPage21.TabIndex = 2;
            this.tabPage21.Text = "dz";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(186, 209);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "位置环";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.SizeChanged += new System.EventHandler(this.TabPage_SizeChanged);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl3.Location = new System.Drawing.Point(3, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(180, 203);
            this.tabControl3.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl3.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl6);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(172, 177);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "加速度计积分";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.SizeChanged += new System.EventHandler(this.TabPage_SizeChanged);
            // 
            // tabControl6
            // 
            this.tabControl6.Controls.Add(this.tabPage13);
            this.tabControl6.Controls.Add(this.tabPage14);
            this.tabControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl6.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl6.Location = new System.Drawing.Point(3, 3);
            this.tabControl6.Name = "tabControl6";
            this.tabControl6.SelectedIndex = 0;
            this.tabControl6.Size = new System.Drawing.Size(166, 171);
            this.tabControl6.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl6.TabIndex = 0;
            // 
            // tabPage13
            // 
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(158, 145);
            this.tabPage13.TabIndex = 0;
            this.tabPage13.Text = "Vx";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(158, 145);
            this.tabPage14.TabIndex = 1;
            this.tabPage14.Text = "Vy";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabControl4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(186, 209);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "高度环";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.SizeChanged += new System.EventHandler(this.TabPage_SizeChanged);
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage10);
            this.tabControl4.Controls.Add(this.tabPage11);
            this.tabControl4.Controls.Add(this.tabPage15);
            this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl4.ItemSize = new System.Drawing.Size(40, 18);
            this.tabControl4.Location = new System.Drawing.Point(3, 3);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(180, 203);
            this.tabControl4.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl4.TabIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(172, 177);
            this.tabPage10.TabIndex = 0;
            this.tabPage10.Text = "H";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(172, 177);
            this.tabPage11.TabIndex = 1;
            this.tabPage11.Text = "dH";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage15
            // 
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Size = new System.Drawing.Size(172, 177);
            this.tabPage15.TabIndex = 2;
            this.tabPage15.Text = "设定高度";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(186, 209);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "临时控制";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.SizeChanged += new System.EventHandler(this.tabPage4_SizeChanged);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.waveGraph1);
            this.splitContainer3.Panel1MinSize = 0;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel2.SizeChanged += new System.EventHandler(this.splitContainer3_Panel2_SizeChanged);
            this.splitContainer3.Panel2MinSize = 0;
            this.splitContainer3.Size = new System.Drawing.Size(720, 458);
            this.splitContainer3.SplitterDistance = 341;
            this.splitContainer3.SplitterWidth = 10;
            this.splitContainer3.TabIndex = 8;
            // 
            // waveGraph1
            // 
            this.waveGraph1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveGraph1.Location = new System.Drawing.Point(0, 0);
            this.waveGraph1.MaxX = 500F;
            this.waveGraph1.MaxY = 1000F;
            this.waveGraph1.MinX = 0F;
            this.waveGraph1.MinY = -1000F;
            this.waveGraph1.Name = "waveGraph1";
            this.waveGraph1.Size = new System.Drawing.Size(718, 339);
            this.waveGraph1.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.tabControl9);
            this.splitContainer4.Panel1MinSize = 0;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.dsef);
            this.splitContainer4.Panel2.Controls.Add(this.dscurz);
            this.splitContainer4.Panel2.Controls.Add(this.dscury);
            this.splitContainer4.Panel2.Controls.Add(this.dscurx);
            this.splitContainer4.Panel2.Controls.Add(this.ds5);
            this.splitContainer4.Panel2.Controls.Add(this.ds4);
            this.splitContainer4.Panel2.Controls.Add(this.ds3);
            this.splitContainer4.Panel2.Controls.Add(this.ds2);
            this.splitContainer4.Panel2.Controls.Add(this.ds1);
            this.splitContainer4.Panel2.SizeChanged += new System.EventHandler(this.splitContainer4_Panel2_SizeChanged);
            this.splitContainer4.Panel2MinSize = 0;
            this.splitContainer4.Size = new System.Drawing.Size(720, 107);
            this.splitContainer4.SplitterDistance = 346;
            this.splitContainer4.TabIndex = 0;
            // 
            // tabControl9
            // 
            this.tabControl9.Controls.Add(this.tabPage22);
            this.tabControl9.Controls.Add(this.tabPage23);
            this.tabControl9.Controls.Add(this.tabPage24);
            this.tabControl9.Controls.Add(this.tabPage25);
            this.tabControl9.Controls.Add(this.tabPage26);
            this.tabControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl9.ItemSize = new System.Drawing.Size(60, 18);
            this.tabControl9.Location = new System.Drawing.Point(0, 0);
            this.tabControl9.Name = "tabControl9";
            this.tabControl9.SelectedIndex = 0;
            this.tabControl9.Size = new System.Drawing.Size(344, 105);
            this.tabControl9.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl9.TabIndex = 0;
            // 
            // tabPage22
            // 
            this.tabPage22.Controls.Add(this.btPoint);
            this.tabPage22.Controls.Add(this.dsz);
            this.tabPage22.Controls.Add(this.dsy);
            this.tabPage22.Controls.Add(this.dsx);
            this.tabPage22.Location = new System.Drawing.Point(4, 22);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage22.Size = new System.Drawing.Size(336, 79);
            this.tabPage22.TabIndex = 0;
            this.tabPage22.Text = "坐标输入控制";
            this.tabPage22.UseVisualStyleBackColor = true;
            this.tabPage22.SizeChanged += new System.EventHandler(this.tabPage22_SizeChanged);
            // 
            // btPoint
            // 
            this.btPoint.Location = new System.Drawing.Point(181, 50);
            this.btPoint.Name = "btPoint";
            this.btPoint.Size = new System.Drawing.Size(75, 23);
            this.btPoint.TabIndex = 1;
            this.btPoint.Text = "开始坐标控制";
            this.btPoint.UseVisualStyleBackColor = true;
            this.btPoint.Click += new System.EventHandler(this.btPoint_Click);
            // 
            // dsz
            // 
            this.dsz.CanSet = true;
            this.dsz.LabelText = "目标坐标z";
            this.dsz.Location = new System.Drawing.Point(6, 49);
            this.dsz.Name = "dsz";
            this.dsz.Size = new System.Drawing.Size(150, 30);
            this.dsz.TabIndex = 0;
            this.dsz.Value = 0;
            // 
            // dsy
            // 
            this.dsy.CanSet = true;
            this.dsy.LabelText = "目标坐标y";
            this.dsy.Location = new System.Drawing.Point(6, 24);
            this.dsy.Name = "dsy";
            this.dsy.Size = new System.Drawing.Size(150, 30);
            this.dsy.TabIndex = 0;
            this.dsy.Value = 0;
            // 
            // dsx
            // 
            this.dsx.CanSet = true;
            this.dsx.LabelText = "目标坐标x";
            this.dsx.Location = new System.Drawing.Point(6, 0);
            this.dsx.Name = "dsx";
            this.dsx.Size = new System.Drawing.Size(150, 30);
            this.dsx.TabIndex = 0;
            this.dsx.Value = 0;
            // 
            // tabPage23
            // 
            this.tabPage23.Controls.Add(this.comboBoxEx1);
            this.tabPage23.Controls.Add(this.btStopControl);
            this.tabPage23.Controls.Add(this.btEnd);
            this.tabPage23.Controls.Add(this.dsdstz);
            this.tabPage23.Controls.Add(this.dsdsty);
            this.tabPage23.Controls.Add(this.dsdstx);
            this.tabPage23.Location = new System.Drawing.Point(4, 22);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage23.Size = new System.Drawing.Size(335, 79);
            this.tabPage23.TabIndex = 1;
            this.tabPage23.Text = "末端轨迹控制";
            this.tabPage23.UseVisualStyleBackColor = true;
            this.tabPage23.SizeChanged += new System.EventHandler(this.tabPage23_SizeChanged);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEx1.BoxFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.ContentLayout = 飞行器上位机.ComboBoxEx.EnumLayout.Vertical;
            this.comboBoxEx1.GapWidth = 5;
            this.comboBoxEx1.ItemsName = new string[] {
        "圆 r=4",
        "圆 r=6",
        "心 r=4",
        "AUTO"};
            this.comboBoxEx1.LabelColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxEx1.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.LabelText = "末端轨迹类型：";
            this.comboBoxEx1.Location = new System.Drawing.Point(197, 7);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.SelectedIndex = 0;
            this.comboBoxEx1.ShowLabel = true;
            this.comboBoxEx1.Size = new System.Drawing.Size(182, 47);
            this.comboBoxEx1.TabIndex = 5;
            // 
            // btStopControl
            // 
            this.btStopControl.Location = new System.Drawing.Point(197, 52);
            this.btStopControl.Name = "btStopControl";
            this.btStopControl.Size = new System.Drawing.Size(75, 23);
            this.btStopControl.TabIndex = 4;
            this.btStopControl.Text = "停止";
            this.btStopControl.UseVisualStyleBackColor = true;
            this.btStopControl.Click += new System.EventHandler(this.btStopControl_Click);
            // 
            // btEnd
            // 
            this.btEnd.Location = new System.Drawing.Point(197, 30);
            this.btEnd.Name = "btEnd";
            this.btEnd.Size = new System.Drawing.Size(75, 23);
            this.btEnd.TabIndex = 4;
            this.btEnd.Text = "开始末端控制";
            this.btEnd.UseVisualStyleBackColor = true;
            this.btEnd.Click += new System.EventHandler(this.btEnd_Click);
            // 
            // dsdstz
            // 
            this.dsdstz.CanSet = true;
            this.dsdstz.LabelText = "目标坐标z";
            this.dsdstz.Location = new System.Drawing.Point(15, 52);
            this.dsdstz.Name = "dsdstz";
            this.dsdstz.Size = new System.Drawing.Size(150, 30);
            this.dsdstz.TabIndex = 1;
            this.dsdstz.Value = 0;
            // 
            // dsdsty
            // 
            this.dsdsty.CanSet = true;
            this.dsdsty.LabelText = "目标坐标y";
            this.dsdsty.Location = new System.Drawing.Point(15, 27);
            this.dsdsty.Name = "dsdsty";
            this.dsdsty.Size = new System.Drawing.Size(150, 30);
            this.dsdsty.TabIndex = 2;
            this.dsdsty.Value = 0;
            // 
            // dsdstx
            // 
            this.dsdstx.CanSet = true;
            this.dsdstx.LabelText = "目标坐标x";
            this.dsdstx.Location = new System.Drawing.Point(15, 3);
            this.dsdstx.Name = "dsdstx";
            this.dsdstx.Size = new System.Drawing.Size(150, 30);
            this.dsdstx.TabIndex = 3;
            this.dsdstx.Value = 0;
            // 
            // tabPage24
            // 
            this.tabPage24.Controls.Add(this.btStopAuto);
            this.tabPage24.Controls.Add(this.btStart);
            this.tabPage24.Controls.Add(this.dsDstz2);
            this.tabPage24.Controls.Add(this.dsStz2);
            this.tabPage24.Controls.Add(this.dsDsty2);
            this.tabPage24.Controls.Add(this.dsSty2);
            this.tabPage24.Controls.Add(this.dsJia);
            this.tabPage24.Controls.Add(this.dsDstx2);
            this.tabPage24.Controls.Add(this.dsStx2);
            this.tabPage24.Location = new System.Drawing.Point(4, 22);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Size = new System.Drawing.Size(335, 79);
            this.tabPage24.TabIndex = 2;
            this.tabPage24.Text = "自动夹取";
            this.tabPage24.UseVisualStyleBackColor = true;
            this.tabPage24.SizeChanged += new System.EventHandler(this.tabPage24_SizeChanged);
            // 
            // btStopAuto
            // 
            this.btStopAuto.Location = new System.Drawing.Point(254, 56);
            this.btStopAuto.Name = "btStopAuto";
            this.btStopAuto.Size = new System.Drawing.Size(75, 23);
            this.btStopAuto.TabIndex = 5;
            this.btStopAuto.Text = "停止";
            this.btStopAuto.UseVisualStyleBackColor = true;
            this.btStopAuto.Click += new System.EventHandler(this.btStopAuto_Click);
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(254, 34);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(75, 23);
            this.btStart.TabIndex = 6;
            this.btStart.Text = "开始";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // dsDstz2
            // 
            this.dsDstz2.CanSet = true;
            this.dsDstz2.LabelText = "目标坐标z2";
            this.dsDstz2.Location = new System.Drawing.Point(98, 52);
            this.dsDstz2.Name = "dsDstz2";
            this.dsDstz2.Size = new System.Drawing.Size(150, 30);
            this.dsDstz2.TabIndex = 1;
            this.dsDstz2.Value = 0;
            // 
            // dsStz2
            // 
            this.dsStz2.CanSet = true;
            this.dsStz2.LabelText = "起始坐标z2";
            this.dsStz2.Location = new System.Drawing.Point(3, 49);
            this.dsStz2.Name = "dsStz2";
            this.dsStz2.Size = new System.Drawing.Size(150, 30);
            this.dsStz2.TabIndex = 1;
            this.dsStz2.Value = 0;
            // 
            // dsDsty2
            // 
            this.dsDsty2.CanSet = true;
            this.dsDsty2.LabelText = "目标坐标y2";
            this.dsDsty2.Location = new System.Drawing.Point(98, 27);
            this.dsDsty2.Name = "dsDsty2";
            this.dsDsty2.Size = new System.Drawing.Size(150, 30);
            this.dsDsty2.TabIndex = 2;
            this.dsDsty2.Value = 0;
            // 
            // dsSty2
            // 
            this.dsSty2.CanSet = true;
            this.dsSty2.LabelText = "起始坐标y2";
            this.dsSty2.Location = new System.Drawing.Point(3, 24);
            this.dsSty2.Name = "dsSty2";
            this.dsSty2.Size = new System.Drawing.Size(150, 30);
            this.dsSty2.TabIndex = 2;
            this.dsSty2.Value = 0;
            // 
            // dsJia
            // 
            this.dsJia.CanSet = true;
            this.dsJia.LabelText = "末端夹度";
            this.dsJia.Location = new System.Drawing.Point(183, 6);
            this.dsJia.Name = "dsJia";
            this.dsJia.Size = new System.Drawing.Size(150, 30);
            this.dsJia.TabIndex = 3;
            this.dsJia.Value = 0;
            // 
            // dsDstx2
            // 
            this.dsDstx2.CanSet = true;
            this.dsDstx2.LabelText = "目标坐标x2";
            this.dsDstx2.Location = new System.Drawing.Point(98, 3);
            this.dsDstx2.Name = "dsDstx2";
            this.dsDstx2.Size = new System.Drawing.Size(150, 30);
            this.dsDstx2.TabIndex = 3;
            this.dsDstx2.Value = 0;
            // 
            // dsStx2
            // 
            this.dsStx2.CanSet = true;
            this.dsStx2.LabelText = "起始坐标x2";
            this.dsStx2.Location = new System.Drawing.Point(3, 0);
            this.dsStx2.Name = "dsStx2";
            this.dsStx2.Size = new System.Drawing.Size(150, 30);
            this.dsStx2.TabIndex = 3;
            this.dsStx2.Value = 0;
            // 
            // tabPage25
            // 
            this.tabPage25.Location = new System.Drawing.Point(4, 22);
            this.tabPage25.Name = "tabPage25";
            this.tabPage25.Size = new System.Drawing.Size(335, 79);
            this.tabPage25.TabIndex = 3;
            this.tabPage25.Text = "单独控制";
            this.tabPage25.UseVisualStyleBackColor = true;
            // 
            // tabPage26
            // 
            this.tabPage26.Controls.Add(this.btASet);
            this.tabPage26.Location = new System.Drawing.Point(4, 22);
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Size = new System.Drawing.Size(335, 79);
            this.tabPage26.TabIndex = 4;
            this.tabPage26.Text = "临时控制";
            this.tabPage26.UseVisualStyleBackColor = true;
            // 
            // btASet
            // 
            this.btASet.Location = new System.Drawing.Point(22, 13);
            this.btASet.Name = "btASet";
            this.btASet.Size = new System.Drawing.Size(75, 23);
            this.btASet.TabIndex = 0;
            this.btASet.Text = "一套";
            this.btASet.UseVisualStyleBackColor = true;
            this.btASet.Click += new System.EventHandler(this.btASet_Click);
            // 
            // dsef
            // 
            this.dsef.CanSet = false;
            this.dsef.LabelText = "endeffector";
            this.dsef.Location = new System.Drawing.Point(171, 64);
            this.dsef.Name = "dsef";
            this.dsef.Size = new System.Drawing.Size(150, 30);
            this.dsef.TabIndex = 0;
            this.dsef.Value = 0;
            // 
            // dscurz
            // 
            this.dscurz.CanSet = false;
            this.dscurz.LabelText = "当前坐标z";
            this.dscurz.Location = new System.Drawing.Point(171, 46);
            this.dscurz.Name = "dscurz";
            this.dscurz.Size = new System.Drawing.Size(150, 30);
            this.dscurz.TabIndex = 0;
            this.dscurz.Value = 0;
            // 
            // dscury
            // 
            this.dscury.CanSet = false;
            this.dscury.LabelText = "当前坐标y";
            this.dscury.Location = new System.Drawing.Point(171, 28);
            this.dscury.Name = "dscury";
            this.dscury.Size = new System.Drawing.Size(150, 30);
            this.dscury.TabIndex = 0;
            this.dscury.Value = 0;
            // 
            // dscurx
            // 
            this.dscurx.CanSet = false;
            this.dscurx.LabelText = "当前坐标x";
            this.dscurx.Location = new System.Drawing.Point(171, 13);
            this.dscurx.Name = "dscurx";
            this.dscurx.Size = new System.Drawing.Size(150, 30);
            this.dscurx.TabIndex = 0;
            this.dscurx.Value = 0;
            // 
            // ds5
            // 
            this.ds5.CanSet = false;
            this.ds5.LabelText = "关节5输出角度";
            this.ds5.Location = new System.Drawing.Point(3, 75);
            this.ds5.Name = "ds5";
            this.ds5.Size = new System.Drawing.Size(150, 30);
            this.ds5.TabIndex = 0;
            this.ds5.Value = 0;
            // 
            // ds4
            // 
            this.ds4.CanSet = false;
            this.ds4.LabelText = "关节4输出角度";
            this.ds4.Location = new System.Drawing.Point(3, 65);
            this.ds4.Name = "ds4";
            this.ds4.Size = new System.Drawing.Size(150, 30);
            this.ds4.TabIndex = 0;
            this.ds4.Value = 0;
            // 
            // ds3
            // 
            this.ds3.CanSet = false;
            this.ds3.LabelText = "关节3输出角度";
            this.ds3.Location = new System.Drawing.Point(3, 49);
            this.ds3.Name = "ds3";
            this.ds3.Size = new System.Drawing.Size(150, 30);
            this.ds3.TabIndex = 0;
            this.ds3.Value = 0;
            // 
            // ds2
            // 
            this.ds2.CanSet = false;
            this.ds2.LabelText = "关节2输出角度";
            this.ds2.Location = new System.Drawing.Point(0, 28);
            this.ds2.Name = "ds2";
            this.ds2.Size = new System.Drawing.Size(150, 30);
            this.ds2.TabIndex = 0;
            this.ds2.Value = 0;
            // 
            // ds1
            // 
            this.ds1.CanSet = false;
            this.ds1.LabelText = "关节1输出角度";
            this.ds1.Location = new System.Drawing.Point(3, 13);
            this.ds1.Name = "ds1";
            this.ds1.Size = new System.Drawing.Size(150, 30);
            this.ds1.TabIndex = 0;
            this.ds1.Value = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 520);
            this.Controls.Add(this.splitContainer1);
            this.IconVisible = true;
            this.MaxVisible = true;
            this.MinVisible = true;
            this.MoreVisible = true;
            this.Name = "MainForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.MainForm_MouseEnter);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.Controls.SetChildIndex(this.pbIcon, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabControl7.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabControl6.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tabControl9.ResumeLayout(false);
            this.tabPage22.ResumeLayout(false);
            this.tabPage23.ResumeLayout(false);
            this.tabPage24.ResumeLayout(false);
            this.tabPage26.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private WaveGraph waveGraph1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabControl tabControl6;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TabControl tabControl7;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.TabControl tabControl8;
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.TabPage tabPage20;
        private System.Windows.Forms.TabPage tabPage21;
        private System.Windows.Forms.TabControl tabControl5;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TabControl tabControl9;
        private System.Windows.Forms.TabPage tabPage22;
        private System.Windows.Forms.TabPage tabPage23;
        private System.Windows.Forms.TabPage tabPage24;
        private System.Windows.Forms.TabPage tabPage25;
        private System.Windows.Forms.TabPage tabPage26;
        private DataShowSet dsz;
        private DataShowSet dsy;
        private DataShowSet dsx;
        private System.Windows.Forms.Button btPoint;
        private DataShowSet dsef;
        private DataShowSet dscurz;
        private DataShowSet dscury;
        private DataShowSet dscurx;
        private DataShowSet ds5;
        private DataShowSet ds4;
        private DataShowSet ds3;
        private DataShowSet ds2;
        private DataShowSet ds1;
        private DataShowSet dsdstz;
        private DataShowSet dsdsty;
        private DataShowSet dsdstx;
        private ComboBoxEx comboBoxEx1;
        private System.Windows.Forms.Button btStopControl;
        private System.Windows.Forms.Button btEnd;
        private System.Windows.Forms.Button btStopAuto;
        private System.Windows.Forms.Button btStart;
        private DataShowSet dsDstz2;
        private DataShowSet dsStz2;
        private DataShowSet dsDsty2;
        private DataShowSet dsSty2;
        private DataShowSet dsJia;
        private DataShowSet dsDstx2;
        private DataShowSet dsStx2;
        private System.Windows.Forms.Button btASet;
    }
}
