/*
 * Holds one plotted curve: its samples live in a Points buffer, and its display settings live in a
 * SeriesSel, whose color, visibility and width the properties pass through. WaveForm reads these
 * settings, together with dashStyle and LineCap, when it paints. When the series selection changes
 * and a Write handler is attached, the line sends a seven-byte frame through that handler.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace 飞行器上位机
{
    /// <summary>
    /// 线属性及数据
    /// </summary>
    public class Line
    {
        //绘图用的数据链表
        public Points Points = new Points();

        public SeriesSel series = new SeriesSel();
        /// <summary>
        /// Every constructor chains here, so each line starts with label "0" and with the selection
        /// handler attached.
        /// </summary>
        public Line()
        {
            series.LabelText = "0";
            series.SelectedIndexChanged += new SeriesSel.ChangeEvent(Series_SelectedIndexChanged);
        }
        public Line(System.Drawing.Color setcolor) : this()//构造函数 
        {
            series.Color = setcolor;
        }
        public Line(System.Drawing.Color setcolor, int width) : this(setcolor)
        {
            series.LineWidth = width;
        }

        public Color Color
        {
            get
            {
                return series.Color;
            }
            set
            {
                series.Color = value;
            }
        }

        public bool Visible
        {
            get
            {
                return series.Visible;
            }
            set
            {
                series.Visible = value;
            }
        }
        public int LineWidth
        {
            get
            {
                return series.LineWidth;
            }
            set
            {
                series.LineWidth = value;
            }
        }
        //初始绘制曲线的 格式
        public DashStyle dashStyle = DashStyle.Solid;
        //节点
        public bool LineCap = false;
        public float ratio = 1;

        /// <summary>
        /// 节点数据增加事件
        /// </summary>
        public event Points.PointAdd PointAdded
        {
            // Handlers attach to the Points object held at that moment, so they are raised from
            // Points.Add.
            add
            {
                Points.PointAdded += value;
            }
            remove
            {
                Points.PointAdded -= value;
            }
        }

        public delegate void SerialWrite(byte[] buffer, int offset, int count);
        public event SerialWrite Write;

        public void Series_SelectedIndexChanged()
        {
            // Nothing is sent when there is no subscriber or when the series index is negative.
            if (Write != null&&series.Index>=0)
            {
                byte[] data = new byte[7];
                data[0] = 0xF0;
                data[1] = 1;//mode=1
                // Bytes 3 to 6 take the first four bytes BitConverter produces, in machine order,
                // and are then reversed in place; on a little-endian machine an int 0x01020304 is
                // therefore sent as 01 02 03 04.
                byte[] address = BitConverter.GetBytes(global.listSeries[series.SelectedIndex].index);
                data[2] = series.Index;
                Array.Copy(address, 0, data, 3, 4);
                Array.Reverse(data, 3, 4);
                Write(data, 0, data.Length);
            }
        }
    }
}
