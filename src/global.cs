/*
 * Loads text configuration into shared static lists: channel names with a number for the legend,
 * and two command tables. Each line is split on a single space or tab. A missing file does not
 * throw: the list is left empty and the path is appended to ErrorMsg. ShowError later shows all
 * collected messages in one box and clears them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace 飞行器上位机
{
    /// <summary>
    /// One command-table entry: a name and two bytes read from a line's second and third fields.
    /// </summary>
    struct DataSend
    {
        public string Name;
        public byte byte1;
        public byte byte2;

        public DataSend(string Name, byte byte1, byte byte2)
        {
            this.Name = Name;
            this.byte1 = byte1;
            this.byte2 = byte2;
        }
    }

    struct DataSeries
    {
        public string Name;
        public float index;

        public DataSeries(string Name, float index)
        {
            this.Name = Name;
            this.index = index;
        }
    }

    class global
    {
        public static List<DataSeries> listSeries = new List<DataSeries>();

        public static List<DataSend> listTemp1 = new List<DataSend>();
        public static List<DataSend> listTemp2 = new List<DataSend>();

        public static string ErrorMsg = "";

        /// <summary>
        /// Clears the target list first, so reloading replaces rather than appends. Each line needs
        /// a name, a decimal byte and a hexadecimal byte; "A 3 1F" gives DataSend("A", 3, 31). Two
        /// separators in a row leave an empty field that does not parse. A line with fewer fields,
        /// such as a blank one, is skipped. Encoding.Default reads the system ANSI code page. The
        /// reader, and with it the file, is closed when reading ends.
        /// </summary>
        static private void LoadTemp(List<DataSend> list, string path)
        {
            FileStream fs = null;
            list.Clear();

            if (File.Exists(path))
            {
                fs = new FileStream(path, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite);
                using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                while (!sr.EndOfStream)
                {
                    string[] sa = sr.ReadLine().Split(new char[] { ' ', '\t' });
                    if (sa.Length < 3) continue;
                    list.Add(new DataSend(sa[0], byte.Parse(sa[1]),
                        byte.Parse(sa[2], NumberStyles.HexNumber)));
                }
            }
            else
            {
                ErrorMsg += path + "不存在\r\n";
            }
        }

        public static void LoadSeries(string path)
        {
            FileStream fs = null;
            listSeries.Clear();

            if (File.Exists(path))
            {
                fs = new FileStream(path, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite);
                // The reader, and with it the file, is closed when reading ends.
                using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                while (!sr.EndOfStream)
                {
                    string[] sa = sr.ReadLine().Split(new char[] { ' ', '\t' });
                    // Reading stops at the first line with fewer than two fields, such as a blank
                    // line, and later lines are ignored.
                    if (sa.Length < 2)
                    {
                        break;
                    }
       
                    listSeries.Add(new DataSeries(sa[0], float.Parse(sa[1])));
                }
            }
            else
            {
                ErrorMsg += path + "不存在\r\n";
            }

        }

        public static void LoadTemp1(string path)
        {
            LoadTemp(listTemp1, path);
        }

        public static void LoadTemp2(string path)
        {
            LoadTemp(listTemp2, path);
        }

        public static void ShowError()
        {
            // A box appears only if the collected text holds something besides whitespace;
            // clearing afterwards keeps messages from being reported twice.
            if (ErrorMsg.Trim().Length > 0)
            {
                MessageBox.Show(ErrorMsg);
                ErrorMsg = "";
            }
        }
    }
}
