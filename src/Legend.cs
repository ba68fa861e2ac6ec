/*
 * Stacks one selector control per oscilloscope line and fills each with channel names from
 * global.listSeries. SetLines swaps in a new set of lines and lays them out. ResetItems reloads
 * the names file and reapplies the names, resetting every selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 飞行器上位机
{
    public partial class Legend : UserControl
    {
        public list<Line> Lines = new list<Line>();

        private string[] items = new string[] { "" };

        public Legend()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Only this constructor sets double buffering, the black background and the 240-pixel
        /// width; the parameterless one keeps designer defaults.
        /// </summary>
        public Legend(list<Line> lines):this()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // 双缓冲
            this.UpdateStyles();

            this.BackColor = Color.Black;
            this.Width = 240;

            SetLines(lines);
        }

        /// <summary>
        /// 显示需要显示的曲线
        /// </summary>
        /// <param name="lines"></param>
        public void SetLines(list<Line> lines)
        {
            Lines = lines;

            this.Controls.Clear();
            for (int i = 0; i < Lines.Count; i++)
            {
                // Each series control is numbered by position, stretched to the legend's width and
                // placed directly below the previous one.
                Lines[i].series.Index = (byte)i;
                Lines[i].series.Width = this.Width;
                Lines[i].series.Location = new Point(0, i * Lines[i].series.Height);
                this.Controls.Add(Lines[i].series);
            }

            // Assumes every series control is as tall as the first; with no lines, the height is
            // left unchanged.
            if (Lines.Count > 0) this.Height = lines.Count * Lines[0].series.Height;

            SetItems();
        }

        private void SetItems()
        {
            List<string> list = new List<string>(100);

            for (int i = 0; i < global.listSeries.Count; i++)
            {
                list.Add(global.listSeries[i].Name);
            }
            items = list.ToArray();

            for (int i = 0; i < Lines.Count; i++)
            {
                ((SeriesSel)this.Controls[i]).ItemsName = items;
                ((SeriesSel)this.Controls[i]).SelectedIndex = i < items.Length ? i : items.Length - 1;
            }
            
        }

        /// <summary>
        /// 示波器显示曲线的种类改变时，Legend也应该最新
        /// </summary>
        /// <param name="path"></param>
        public void ResetItems(string path)
        {
            global.LoadSeries(path);
            SetItems();
        }
        
    }     
}
