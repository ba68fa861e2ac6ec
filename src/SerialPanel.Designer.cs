using System.Drawing.Design;
namespace 飞行器上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    public partial class SerialPanel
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

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>

        private void InitializeComponent()
        {
            this.lbRate = new System.Windows.Forms.Label();
            this.lbRec = new System.Windows.Forms.Label();
            this.lbSend = new System.Windows.Forms.Label();
            this.buttonEx1 = new 飞行器上位机.ButtonEx();
            this.cbParity = new 飞行器上位机.ComboBoxEx();
            this.cbStopbit = new 飞行器上位机.ComboBoxEx();
            this.cbDatabit = new 飞行器上位机.ComboBoxEx();
            this.cbBaud = new 飞行器上位机.ComboBoxEx();
            this.cbCom = new 飞行器上位机.ComboBoxEx();
            this.SuspendLayout();
            // 
            // lbRate
            // 
            this.lbRate.AutoSize = true;
            this.lbRate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRate.Location = new System.Drawing.Point(4, 221);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(77, 14);
            this.lbRate.TabIndex = 2;
            this.lbRate.Text = "速率：0B/s";
            // 
            // lbRec
            // 
            this.lbRec.AutoSize = true;
            this.lbRec.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRec.Location = new System.Drawing.Point(4, 243);
            this.lbRec.Name = "lbRec";
            this.lbRec.Size = new System.Drawing.Size(98, 14);
            this.lbRec.TabIndex = 2;
            this.lbRec.Text = "接收字节数：0";
            // 
            // lbSend
            // 
            this.lbSend.AutoSize = true;
            this.lbSend.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSend.Location = new System.Drawing.Point(4, 265);
            this.lbSend.Name = "lbSend";
            this.lbSend.Size = new System.Drawing.Size(98, 14);
            this.lbSend.TabIndex = 2;
            this.lbSend.Text = "发送字节数：0";
            // 
            // buttonEx1
            // 
            this.buttonEx1.btText = "连接";
            this.buttonEx1.Color = System.Drawing.Color.ForestGreen;
            this.buttonEx1.GapWidth = 5;
            this.buttonEx1.LedState = 飞行器上位机.Led.State.Off;
            this.buttonEx1.LedStyle = 飞行器上位机.Led.Style.Rectangle;
            this.buttonEx1.Location = new System.Drawing.Point(3, 185);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.pauseText = "暂停";
            this.buttonEx1.ShowLed = false;
            this.buttonEx1.Size = new System.Drawing.Size(179, 33);
            this.buttonEx1.TabIndex = 3;
            this.buttonEx1.PauseClick += new System.EventHandler(this.buttonEx1_PauseClick);
            // 
            // cbParity
            // 
            this.cbParity.BackColor = System.Drawing.Color.Transparent;
            this.cbParity.BoxFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbParity.ContentLayout = 飞行器上位机.ComboBoxEx.EnumLayout.Horizontal;
            this.cbParity.GapWidth = 5;
            this.cbParity.ItemsName = new string[] {
        "无",
        "奇校验",
        "偶校验"};
            this.cbParity.LabelColor = System.Drawing.SystemColors.ControlText;
            this.cbParity.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbParity.LabelText = "校  验：";
            this.cbParity.Location = new System.Drawing.Point(4, 144);
            this.cbParity.Name = "cbParity";
            this.cbParity.SelectedIndex = 0;
            this.cbParity.ShowLabel = true;
            this.cbParity.Size = new System.Drawing.Size(182, 32);
            this.cbParity.TabIndex = 0;
            // 
            // cbStopbit
            // 
            this.cbStopbit.BackColor = System.Drawing.Color.Transparent;
            this.cbStopbit.BoxFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbStopbit.ContentLayout = 飞行器上位机.ComboBoxEx.EnumLayout.Horizontal;
            this.cbStopbit.GapWidth = 5;
            this.cbStopbit.ItemsName = new string[] {
        "无",
        "1位",
        "2位",
        "1.5位"};
            this.cbStopbit.LabelColor = System.Drawing.SystemColors.ControlText;
            this.cbStopbit.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbStopbit.LabelText = "停止位：";
            this.cbStopbit.Location = new System.Drawing.Point(4, 108);
            this.cbStopbit.Name = "cbStopbit";
            this.cbStopbit.SelectedIndex = 1;
            this.cbStopbit.ShowLabel = true;
            this.cbStopbit.Size = new System.Drawing.Size(182, 32);
            this.cbStopbit.TabIndex = 0;
            // 
            // cbDatabit
            // 
            this.cbDatabit.BackColor = System.Drawing.Color.Transparent;
            this.cbDatabit.BoxFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbDatabit.ContentLayout = 飞行器上位机.ComboBoxEx.EnumLayout.Horizontal;
            this.cbDatabit.GapWidth = 5;
            this.cbDatabit.ItemsName = new string[] {
        "8位",
        "9位"};
            this.cbDatabit.LabelColor = System.Drawing.SystemColors.ControlText;
            this.cbDatabit.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbDatabit.LabelText = "数据位：";
            this.cbDatabit.Location = new System.Drawing.Point(4, 72);
            this.cbDatabit.Name = "cbDatabit";
            this.cbDatabit.SelectedIndex = 0;
            this.cbDatabit.ShowLabel = true;
            this.cbDatabit.Size = new System.Drawing.Size(182, 32);
            this.cbDatabit.TabIndex = 0;
            // 
            // cbBaud
            // 
            this.cbBaud.BackColor = System.Drawing.Color.Transparent;
            this.cbBaud.BoxFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBaud.ContentLayout = 飞行器上位机.ComboBoxEx.EnumLayout.Horizontal;
            this.cbBaud.GapWidth = 5;
            this.cbBaud.ItemsName = new string[] {
        "110",
        "300",
        "600",
        "1200",
        "2400",
        "4800",
        "9600",
        "12800",
        "14400",
        "19200",
        "25600",
        "38400",
        "56000",
        "57600",
        "74880",
        "115200",
        "128000",
        "230400",
        "256000",
        "460800"};
            this.cbBaud.LabelColor = System.Drawing.SystemColors.ControlText;
            this.cbBaud.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBaud.LabelText = "波特率：";
            this.cbBaud.Location = new System.Drawing.Point(4, 36);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.SelectedIndex = 15;
            this.cbBaud.ShowLabel = true;
            this.cbBaud.Size = new System.Drawing.Size(182, 32);
            this.cbBaud.TabIndex = 0;
            // 
            // cbCom
            // 
            this.cbCom.BackColor = System.Drawing.Color.Transparent;
            this.cbCom.BoxFont = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCom.ContentLayout = 飞行器上位机.ComboBoxEx.EnumLayout.Horizontal;
            this.cbCom.GapWidth = 5;
            this.cbCom.ItemsName = null;
            this.cbCom.LabelColor = System.Drawing.SystemColors.ControlText;
            this.cbCom.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCom.LabelText = "串  口：";
            this.cbCom.Location = new System.Drawing.Point(4, 0);
            this.cbCom.Name = "cbCom";
            this.cbCom.SelectedIndex = -1;
            this.cbCom.ShowLabel = true;
            this.cbCom.Size = new System.Drawing.Size(182, 32);
            this.cbCom.TabIndex = 0;
            this.cbCom.DropDown += new System.EventHandler(this.cbCom_DropDown);
            // 
            // SerialPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbSend);
            this.Controls.Add(this.lbRec);
            this.Controls.Add(this.lbRate);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.cbParity);
            this.Controls.Add(this.cbStopbit);
            this.Controls.Add(this.cbDatabit);
            this.Controls.Add(this.cbBaud);
            this.Controls.Add(this.cbCom);
            this.Name = "SerialPanel";
            this.Size = new System.Drawing.Size(191, 286);
            this.Load += new System.EventHandler(this.SerialPanel_Load);
            this.SizeChanged += new System.EventHandler(this.SerialPanel_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lbRate;
        private Label lbRec;
        private Label lbSend;
        private ButtonEx buttonEx1;
        private ComboBoxEx cbCom;
        private ComboBoxEx cbBaud;
        private ComboBoxEx cbDatabit;
        private ComboBoxEx cbStopbit;
        private ComboBoxEx cbParity;
    }
}
