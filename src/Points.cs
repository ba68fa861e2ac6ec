/*
 * Keeps a sliding buffer of float samples with their arrival times, addressed by absolute sample
 * number. EndX counts every sample added and StartX every sample dropped once the buffer passes
 * MaxCapacity, so Count equals EndX minus StartX.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace 飞行器上位机
{
    public class Points
    {
        public static int MaxCapacity = 500000;
        public int StartX = 0;
        public int EndX = 0;
        List<float> list = new List<float>(MaxCapacity);
        List<DateTime> listTime = new List<DateTime>(MaxCapacity);

        public int Count
        {
            get
            {
                return list.Count;
            }
        }
        /// <summary>
        /// 获取或设置索引处Y值：数据节点的【绝对】索引，索引为数据接收的绝对次数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public float this[int index]
        {
            get//点的索引号，为显示范围内的点
            {
                // Converts an absolute index to a list slot: after 500001 samples StartX is 1 and
                // index 1 reads slot 0. The slot just before the oldest gives 0, and anything else
                // out of range gives -1.
                int posi = index - StartX;
                if (posi >= 0 && posi < list.Count)
                    return list[posi];
                else if (posi == -1)//鼠标移动可能到原点上
                    return 0;
                else
                    return -1;
            }
        }
        public DateTime GetTime(int index)
        {
            int posi = index - StartX;
            if (posi >= 0 && posi < listTime.Count)
                return listTime[posi];
            else if (posi == -1)//鼠标移动可能到原点上
                return DateTime.MinValue;
            else
                return DateTime.MinValue;
        }
        public void Clear()
        {
            list.Clear();
            listTime.Clear();
            StartX = 0;
            EndX = 0;
        }
        public void Add(float p)
        {
            listTime.Add(DateTime.Now);
            list.Add(p);
            EndX++;//末端点加1

            // Once the list holds one sample over the limit, the oldest sample and its time are
            // dropped together, which keeps both lists aligned.
            if (list.Count > MaxCapacity)
            {
                list.RemoveAt(0);
                listTime.RemoveAt(0);
                StartX++;//删除数
            }
            // Raised after trimming, on the thread that called Add.
            if (PointAdded != null)
                PointAdded(p);
        }

        public delegate void PointAdd(float pf);
        public event PointAdd PointAdded;
    }
}
