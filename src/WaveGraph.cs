/*
 * Builds nine coloured lines into a WaveForm. A side panel holds the Legend over those lines and a
 * label showing the two cursor times and their difference. OnRec reassembles seven-byte frames
 * from arbitrary chunks of serial data, keeping a partial frame in frame and frameCount between
 * calls, and appends each accepted value to the line chosen by the frame's third byte. Write
 * attaches a handler to each line present at the time of the call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 飞行器上位机
{
    /// <summary>
    /// 波形图：左侧 WaveForm 绘制九条曲线，右侧 Legend 选择通道并显示数值，其下显示光标时间。
    /// OnRec 从飞行器串口接收 0xF0 0x01 序号 数值（大端float）的帧，把数值加入对应曲线。
    /// </summary>
    public class WaveGraph : UserControl
    {
        public Legend legend1;
        private WaveForm waveForm1 = new WaveForm();
        private Label lbCursor = new Label();
        /// <summary>
        /// 未收完的帧留待下次接收
        /// </summary>
        private byte[] frame = new byte[7];
        /// <summary>
        /// frameCount is the number of bytes already held in frame. Zero means the reader is
        /// waiting for a header byte.
        /// </summary>
        private int frameCount = 0;

        public WaveGraph()
        {
            // The length of this colour array fixes the number of lines. The Legend is created
            // from the finished list.
            Color[] colors = { Color.Red, Color.Green, Color.DodgerBlue, Color.Orange, Color.Magenta,
                Color.DarkCyan, Color.Olive, Color.BlueViolet, Color.Gray };
            for (int i = 0; i < colors.Length; i++)
            {
                waveForm1.Lines.Add(new Line(colors[i]));
            }
            legend1 = new Legend(waveForm1.Lines);
            legend1.Dock = DockStyle.Top;

            lbCursor.Dock = DockStyle.Fill;
            lbCursor.ForeColor = Color.White;
            waveForm1.CursorRefresh += (t1, t2, dt) =>
            {
                lbCursor.Text = "光标1：" + t1 + "\r\n光标2：" + t2 + "\r\n间隔：" + dt + "ms";
            };

            Panel right = new Panel();
            right.Dock = DockStyle.Right;
            right.Width = legend1.Width;
            right.BackColor = Color.Black;
            right.Controls.Add(lbCursor);
            right.Controls.Add(legend1);

            // The fill controls are added before their Top and Right siblings. WinForms docks from
            // the last child backwards, so the legend and the right panel claim their space first
            // and the fill controls take what remains.
            waveForm1.Dock = DockStyle.Fill;
            this.Controls.Add(waveForm1);
            this.Controls.Add(right);
        }

        public list<Line> Lines
        {
            get { return waveForm1.Lines; }
        }
        public float MaxX
        {
            get { return waveForm1.MaxX; }
            set { waveForm1.MaxX = value; }
        }
        public float MaxY
        {
            get { return waveForm1.MaxY; }
            set { waveForm1.MaxY = value; }
        }
        public float MinX
        {
            get { return waveForm1.MinX; }
            set { waveForm1.MinX = value; }
        }
        public float MinY
        {
            get { return waveForm1.MinY; }
            set { waveForm1.MinY = value; }
        }

        /// <summary>
        /// 选择通道时各曲线发出的帧写到此事件
        /// </summary>
        public event Line.SerialWrite Write
        {
            add
            {
                foreach (Line line in Lines) line.Write += value;
            }
            remove
            {
                foreach (Line line in Lines) line.Write -= value;
            }
        }

        /// <summary>
        /// 在串口读线程上调用，msg 会被下次读取覆盖，只取前 count 个字节
        /// </summary>
        public void OnRec(byte[] msg, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // 帧头之前的字节丢弃
                if (frameCount == 0 && msg[i] != 0xF0) continue;
                frame[frameCount++] = msg[i];
                if (frameCount < frame.Length) continue;
                // The count is reset before the checks, so a rejected frame never blocks the next
                // one.
                frameCount = 0;
                // The second byte must be 1, and the third must be a valid line index, 0 to 8 for
                // the nine lines.
                if (frame[1] != 0x01 || frame[2] >= Lines.Count) continue;
                // Reversing the four value bytes in place turns the big-endian float into the
                // order BitConverter reads on a little-endian host. For example, 40 20 00 00
                // becomes 00 00 20 40, which reads as 2.5.
                Array.Reverse(frame, 3, 4);
                Lines[frame[2]].Points.Add(BitConverter.ToSingle(frame, 3));
            }
        }
    }
}
