/*
 * Raises AddEvent after each item added through this type's own Add. Calls made through a List<T>
 * reference, AddRange or Insert raise nothing.
 */
using System.Collections.Generic;

namespace 飞行器上位机
{
    /// <summary>
    /// 添加元素后发出 AddEvent 的列表，WaveForm 借此为每条新曲线绑定事件
    /// </summary>
    public class list<T> : List<T>
    {
        public delegate void AddDelegate(T item);
        public event AddDelegate AddEvent;

        public new void Add(T item)
        {
            base.Add(item);
            if (AddEvent != null) AddEvent(item);
        }
    }
}
