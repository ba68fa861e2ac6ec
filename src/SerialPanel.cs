/*
 * A panel that opens a serial port from its combo-box selections, reads it on a background thread
 * and reports each received chunk through OnRec. The Click event is forwarded to buttonEx1 and
 * wired to btLink_Click, which connects or disconnects depending on the button text; connecting
 * starts a one-second timer, opens the port, sets SerialOpen and starts the reader thread, which
 * polls until SerialOpen is cleared. Reads and writes both add to bytesCount, and each timer tick
 * shows it as the rate and resets it. RefreshLayout places the visible children in a grid whenever
 * size, columns, gap, height or visibility change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Windows;
using System.Timers;
using System.ComponentModel.Design;
namespace 飞行器上位机
{
    [System.ComponentModel.Designer(typeof(SPDesigner))]
    public partial class SerialPanel : UserControl
    {
        #region 设计器增加属性

        /// <summary>
        /// The value plus one is the column count used by RefreshLayout: OneCols gives 1, FourCols
        /// gives 4.
        /// </summary>
        public enum ContentLayout
        {
            OneCols, TwoCols, ThreeCols, FourCols
        }
        SerialPort serial = null;
        ContentLayout layoutcontent = ContentLayout.OneCols;
        int gapWidth = 5;       //控件之间的间距
        int controlHeight = 30; //控件的高度    
        private string serialName;
        /// <summary>
        /// Set only after a successful connect and not cleared on disconnect.
        /// </summary>
        public string SerialName
        {
            get
            {
                return this.serialName;
            }

        }


        private Thread thread = null;
        private System.Timers.Timer t = null;
        /// <summary>
        /// Keeps the reader loop alive; it is set before the thread starts and cleared to end it.
        /// </summary>
        private bool SerialOpen = false;
        public void ExceptionClose()
        {
            if(serial!=null)
            {
                // The reader thread is aborted, the port closed and its reference dropped. The
                // button text and SerialOpen are left unchanged; the next click resets them.
                thread.Abort();
                serial.Close();
                serial = null;
            }
        }
        [Category("SerialPanel"), Description("接受事件")]
        public event RecEvent OnRec;

        /// <summary>
        /// Hides Control.Click and forwards subscriptions to buttonEx1, so handlers fire when the
        /// connect button is pressed, not on the panel itself.
        /// </summary>
        public new event EventHandler Click
        {
            add { this.buttonEx1.Click += value; }
            remove { this.buttonEx1.Click -= value; }
        }
        [Category("SerialPanel"), Description("设定控件的布局为几列显示")]
        public ContentLayout contentLayout
        {
            get
            {
                return layoutcontent;
            }
            set
            {
                layoutcontent = value;
                RefreshLayout();
            }
        }
        [Category("SerialPanel"), Description("设定控件的之间的间距")]
        public int GapWidth
        {
            get
            {
                return gapWidth;
            }
            set
            {
                gapWidth = value;
                // Relies on the child order from InitializeComponent: index 3 is the ButtonEx and
                // indices 4 and up are the ComboBoxEx controls; any other order makes these casts
                // throw.
                for (int i = 4; i < Controls.Count; i++)
                    ((ComboBoxEx)Controls[i]).GapWidth = gapWidth;    //去除Label
                ((ButtonEx)Controls[3]).GapWidth = gapWidth;
                RefreshLayout();
            }
        }
        [Category("SerialPanel"), Description("设定单个控件高度")]
        public int ControlHeight
        {
            get
            {
                return controlHeight;
            }
            set
            {
                controlHeight = value;
                RefreshLayout();
            }
        }
        [Category("SerialPanel"), Description("设定控件是否显示")]
        [Editor(typeof(SPEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<bool> ShowControl
        {
            get
            {
                // One entry per child in Controls order, from index 0 (lbSend) up to 8 (cbCom).
                List<bool> show = new List<bool>();
                show.Clear();
                for (int i = 0; i < Controls.Count; i++)
                    show.Add(Controls[i].Visible);
                return show;
            }
            set
            {
                // Applies entries by index; a shorter list leaves later children as they are, and
                // a longer one throws once the index passes Controls.Count.
                for (int i = 0; i < value.Count; i++)
                    Controls[i].Visible = value[i];
                RefreshLayout();
            }
        }
        #endregion
        #region ButtonEx设计器增加属性
        [Category("ButtonEx"), Description("设定LED类型")]
        public Led.Style LedStyle
        {
            set
            {
                buttonEx1.LedStyle = value;
            }
            get
            {
                return buttonEx1.LedStyle;
            }
        }
        [Category("ButtonEx"), Description("设定LED状态")]
        public Led.State LedState
        {
            set
            {
                buttonEx1.LedState = value;
            }
            get
            {
                return buttonEx1.LedState;
            }
        }
        [Category("ButtonEx"), Description("设定LED颜色")]
        public Color Color
        {
            set
            {
                buttonEx1.Color = value;
            }
            get
            {
                return buttonEx1.Color;
            }
        }

        #endregion

        private bool pause = false;
        /// <summary>
        /// Shared receive buffer: every read writes from index 0, so OnRec handlers must use or
        /// copy the data before the next read overwrites it.
        /// </summary>
        public byte[] msg = new byte[1024 * 100]; //100kb
        public int count = 0;   //接收判断请求
        /// <summary>
        /// Bytes received plus bytes sent since the last timer tick.
        /// </summary>
        public int bytesCount = 0;  //定时器计数
        public int recbytes = 0;
        private int sendbytes = 0;
        public SerialPanel()
        {
            InitializeComponent();
            // cbCom_DropDown always leaves at least one item, so selecting index 0 cannot fail.
            cbCom_DropDown(null, null);     //初始化时  打开一次防止出错
            cbCom.SelectedIndex = 0;
            this.Click += btLink_Click;

            RefreshLayout();
        }
        private void SerialPanel_SizeChanged(object sender, EventArgs e)
        {
            RefreshLayout();
        }

        private void cbCom_DropDown(object sender, EventArgs e)
        {
            cbCom.Items.Clear();
            foreach (string s in SerialPort.GetPortNames())
                cbCom.Items.Add(s);
            // A placeholder keeps the list non-empty; connecting with it fails, and btLink_Click
            // catches and shows the error.
            if (cbCom.Items.Count == 0)
                cbCom.Items.Add("无串口");
        }

        public string btText
        {
            get
            {
                return buttonEx1.btText;
            }
        }
        /// <summary>
        /// 选定指定串口
        /// </summary>
        /// <param name="com">串口名称</param>
        /// <returns>成功返回TRUE  不成功返回FALSE</returns>
        public bool SelectCom(string com)
        {
            // Refreshes the port list first so a newly attached port can match; if nothing matches
            // exactly, the selection is left unchanged.
            cbCom_DropDown(null, null);
            for (int i = 0; i < cbCom.Items.Count; i++)
            {
                if ((string)cbCom.Items[i] == com)
                {
                    cbCom.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 连接按钮。点击进入if else判断，选择是否启动线程读取数据，连接  停止按钮。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text is the link state: 连接 means disconnected, anything else means
                // connected.
                if (buttonEx1.btText == "连接")
                {
                    // Combo indices map straight onto the enums and data bits: the defaults (baud
                    // index 15, parity 0, data bits 0, stop bits 1) give 115200 baud, Parity.None,
                    // 8 data bits and StopBits.One.
                    serial = new SerialPort((string)cbCom.Items[cbCom.SelectedIndex],
                        Int32.Parse((string)cbBaud.Items[cbBaud.SelectedIndex]), (Parity)cbParity.SelectedIndex, cbDatabit.SelectedIndex + 8, (StopBits)cbStopbit.SelectedIndex);//115200 N  8

                    // The timer is created on the first connect only and keeps running across
                    // later disconnects; it stops itself once the panel is disposed.
                    if (t == null)
                    {
                        t = new System.Timers.Timer();
                        t.Elapsed += T_Elapsed;     // 处理定时器回调
                        t.AutoReset = true;     //循环
                        t.Interval = 1000;        //1000毫秒
                        t.Start();
                    }

                    serial.Open();       //打开串口
                    // Set before the thread starts; otherwise the reader loop would exit at once.
                    SerialOpen = true;
                    thread = new Thread(Serial_DataReceived);
                    thread.Start();
                    buttonEx1.btText = "停止";
                    this.serialName = (string)cbCom.Items[cbCom.SelectedIndex];
                    // Raised only after the port has opened and the thread has started.
                    if (LinkedEvent != null)
                    {
                        LinkedEvent();
                    }
                }
                else
                {
                    // Clearing the flag ends the reader loop. After ExceptionClose there is no
                    // port left to close.
                    SerialOpen = false;
                    if (serial != null) serial.Close();         //关闭串口
                    serial = null;          //释放
                    thread = null;
                    buttonEx1.LedState = Led.State.Off;
                    this.buttonEx1.btText = "连接";
                }
            }
            catch (Exception ex)
            {
                // Reports any failure in either branch, such as a port that cannot be opened; the
                // button text is then unchanged, so the next click tries the same branch again.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        public delegate void LinkedDelegate();
        public event LinkedDelegate LinkedEvent;

        public delegate void RecEvent(byte[] msg, int count);

        /// <summary>
        /// 实现类似Java的跨线程操作
        /// </summary>
        private delegate void Method();

        private void T_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer fires on a pool thread, so the label is updated through Invoke;
            // after disposal the timer is stopped instead.
            if (!this.IsDisposed)
                this.Invoke(new Method(() =>
                {
                    // Below 1000 the count is shown in B/s, otherwise in kB/s to two decimals,
                    // e.g. 1500 bytes in one tick shows 1.5kB/s.
                    if (bytesCount < 1000)
                        lbRate.Text = "速率：" + bytesCount.ToString() + "B/s";
                    else
                        lbRate.Text = "速率：" + Math.Round((float)bytesCount / 1000, 2).ToString() + "kB/s";
                    // Reset on each tick, so the next value covers only the following second.
                    bytesCount = 0;
                }));
            else
                t.Stop();
        }

        private void Serial_DataReceived()
        {
            // Polls BytesToRead in a tight loop rather than waiting on an event.
            while (SerialOpen)
            {
                // A local copy, since closing the link sets the field to null at any moment.
                SerialPort serial = this.serial;
                if (serial != null)
                {
                    if (serial.IsOpen)
                    {
                        try
                        {
                            if (serial.BytesToRead > 0)
                            {
                                count = serial.Read(msg, 0, serial.BytesToRead);
                                bytesCount += count;

                                recbytes += count;
                                // Invoke blocks the reader until the UI thread has updated the
                                // label.
                                this.Invoke(new Method(() => lbRec.Text = "接受字节数：" + recbytes.ToString()));
                                // OnRec runs on this reader thread, not the UI thread. While
                                // paused, bytes are still read and counted but not passed on.
                                if (OnRec != null && !pause)
                                    OnRec(msg, count);    //回调
                            }
                        }
                        catch (Exception e)
                        {
                            // Closing the port from the button makes a read in progress fail;
                            // that is no error, and toggling the button again would reopen it.
                            if (!SerialOpen) return;
                            MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
                            // Runs the button handler on the UI thread; the text still reads 停止,
                            // so it takes the disconnect branch.
                            if (!this.IsDisposed)
                                this.Invoke(new Method(() => btLink_Click(null, null)));
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 刷新组件布局
        /// </summary>
        public void RefreshLayout()
        {
            int m = 0;
            // Walks the children from last to first, so cbCom, added last, takes the first cell.
            // Example with TwoCols, Width 191 and controlHeight 30: each column is 95 wide, and
            // the fourth visible child (m = 3) goes to x = 95 in row 1, at y = 30 + (30 − h) / 2
            // for a child h pixels high.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i].Visible)
                {
                    Controls[i].Location = new Point(this.Width / (int)(layoutcontent + 1) * ((m) % (int)(layoutcontent + 1)), controlHeight * ((m) / (int)(layoutcontent + 1))
                        + ((controlHeight - Controls[i].Height) / 2));  //保证1.5位的位置在控件中间
                    Controls[i].Width = this.Width / (int)(layoutcontent + 1);
                    m++;
                }
            }
        }

        private void SetSendCount(int num)
        {
            // Sent bytes count toward the same per-second total as received bytes.
            bytesCount += num;
            sendbytes += num;
            this.Invoke(new Method(() => lbSend.Text = "发送字节数：" + sendbytes.ToString()));
        }
        /// <summary>
        /// Does nothing while no port is open, so data written before connecting is dropped without
        /// notice.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            if (serial != null && serial.IsOpen)
            {
                serial.Write(buffer, offset, count);
                SetSendCount(count);
            }

        }
        public void Write(string text)
        {
            if (serial != null && serial.IsOpen)
            {
                serial.Write(text);
                // Counts characters; with SerialPort's default ASCII encoding that equals the
                // number of bytes written.
                SetSendCount(text.Length);
            }

        }

        private void SerialPanel_Load(object sender, EventArgs e)
        {
            RefreshLayout();
        }
        /// <summary>
        /// Goes through the same toggle as the button, so while connected this runs the disconnect
        /// branch.
        /// </summary>
        public void Close()
        {
            if (serial != null)
            {
                this.btLink_Click(null, null);
            }
        }

        /// <summary>
        /// Pausing only stops OnRec callbacks; the port stays open and the counters keep running.
        /// </summary>
        private void buttonEx1_PauseClick(object sender, EventArgs e)
        {
            if (buttonEx1.pauseText == "暂停")
            {
                buttonEx1.pauseText = "开始";
                pause = true;
            }
            else
            {
                buttonEx1.pauseText = "暂停";
                pause = false;
            }
        }

        public void SendFloat(byte byte1, byte byte2, float f)
        {
            Write(FloatFrame(byte1, byte2, f), 0, 7);
        }
        /// <summary>
        /// Seven-byte frame: 0xF0, the two given bytes, then the float's four bytes. BitConverter
        /// gives machine order, which is reversed here, so on a little-endian machine 1.0f goes out
        /// as 3F 80 00 00.
        /// </summary>
        public static byte[] FloatFrame(byte byte1, byte byte2, float f)
        {
            byte[] sd = new byte[7];

            sd[0] = 0xF0;
            sd[1] = byte1;
            sd[2] = byte2;
            Array.Copy(BitConverter.GetBytes(f), 0, sd, 3, 4);
            Array.Reverse(sd, 3, 4);

            return sd;

        }
        public void Send7(byte byte1, byte byte2, byte byte3, byte byte4, byte byte5, byte byte6)
        {
            // Same seven-byte layout as FloatFrame, with six raw bytes after the 0xF0 header.
            byte[] sd = new byte[7];

            sd[0] = 0xF0;
            sd[1] = byte1;
            sd[2] = byte2;
            sd[3] = byte3;
            sd[4] = byte4;
            sd[5] = byte5;
            sd[6] = byte6;
            Write(sd, 0, sd.Length);

        }
        public void Clear()
        {
            // Only the totals are reset; bytesCount and the displayed rate are left alone.
            recbytes = 0;
            sendbytes = 0;
            this.Invoke(new Method(() => lbRec.Text = "接受字节数：" + recbytes.ToString()));
            this.Invoke(new Method(() => lbSend.Text = "发送字节数：" + sendbytes.ToString()));
        }
    }
}
