/*
 * A serial-terminal form that shows received bytes as hex or text, sends typed text or hex bytes
 * through the Write event, and converts numbers to and from their byte form. Received data arrives
 * through OnRec, which may be called off the UI thread and marshals its appends with Invoke. Sends
 * go out through the Write and WriteLine events, so the form never touches a port itself. The
 * handlers share the scratch fields strs, lBytes and sbhex, clearing them before each use, and a
 * repeating timer reuses the tbIn send path while the timer check box is ticked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace 飞行器上位机
{
    public partial class MySerial : FormTemp
    {
        /// <summary>
        /// Scratch for the tokens of the last split; every parsing handler overwrites it.
        /// </summary>
        private string[] strs;
        /// <summary>
        /// Parameterless delegate that wraps the lambdas passed to Control.Invoke.
        /// </summary>
        private delegate void Method();
        public delegate void SerialWrite(byte[] buffer, int offset, int count);
        public delegate void SerialWriteLine(string str);
        /// <summary>
        /// Raised with raw bytes by the three send paths; if nothing subscribes, sending silently
        /// does nothing.
        /// </summary>
        public event SerialWrite Write;
        /// <summary>
        /// Raised only by the file-send path, with the file's whole text.
        /// </summary>
        public event SerialWriteLine WriteLine;
        /// <summary>
        /// Ticks fire every nMs milliseconds, but tSend only sends while cbTimer is ticked.
        /// </summary>
        System.Timers.Timer sendTimer = new System.Timers.Timer();

        ContextMenu cmOut = new ContextMenu();
        ContextMenuStrip cmIn = new ContextMenuStrip();

        /// <summary>
        /// Hex buffer for OnRec, separate from sbhex so a receive does not disturb a conversion.
        /// </summary>
        StringBuilder sb = new StringBuilder(1000);

        StringBuilder sbhex = new StringBuilder();
        /// <summary>
        /// Parsed bytes, shared by the send, conversion and calculator handlers; each one clears it
        /// before filling it.
        /// </summary>
        List<byte> lBytes = new List<byte>();
        /// <summary>
        /// False only during the re-entrant CheckedChanged caused by reverting cbHexSend after a
        /// failed hex-to-text conversion.
        /// </summary>
        bool changeFlag = true;

        StringBuilder tsb = new StringBuilder();

        /// <summary>
        /// Selection for which the tooltip was last built; an empty value forces a rebuild.
        /// </summary>
        string SelText = "";
        ToolTip tt = new ToolTip();

        public MySerial()
        {
            InitializeComponent();
            cmOut.MenuItems.Add("复制");
            cmOut.MenuItems[0].Click += delegate { tbOut.Copy(); };
            cmOut.MenuItems.Add("分割数据");
            // Puts a line break before every occurrence of the chosen marker. For example, "AA55
            // 01 AA55 02" split on "AA55" becomes "\r\nAA55 01 \r\nAA55 02".
            cmOut.MenuItems[1].Click += delegate
            {
                SplitForm f = new SplitForm();
                if(f.ShowDialog()== DialogResult.OK)
                {
                    string s = tbOut.Text.Replace(f.SetText, "\r\n" + f.SetText);
                    // AppendText after clearing, rather than assigning Text, leaves the caret
                    // after the text and scrolls it into view.
                    tbOut.Text = "";
                    tbOut.AppendText(s);
                }
            };

            tbOut.ContextMenu = cmOut;

            cmIn.Items.Add("复制");
            cmIn.Items[0].Click += delegate { tbIn.Copy(); };
            cmIn.Items.Add("粘贴");
            cmIn.Items[1].Click += delegate { tbIn.Paste(); };
            cmIn.Items.Add("剪切");
            cmIn.Items[2].Click += delegate { tbIn.Cut(); };
            tbIn.ContextMenuStrip = cmIn;

            sendTimer.Elapsed += tSend;
            // Matches the 500 that the designer puts in nMs; nMs_ValueChanged keeps the two in
            // step afterwards.
            sendTimer.Interval = 500;
            sendTimer.AutoReset = true;
            // Ticks run on the UI thread, where the send reads the boxes.
            sendTimer.SynchronizingObject = this;
            // The timer runs for the form's whole life; checking cbTimer turns the sends on and
            // off without restarting it.
            sendTimer.Start();

            // Index 0 is "byte", so both calculators start in single-byte mode.
            cbType.SelectedIndex = 0;
            cbType2.SelectedIndex = 0;

            KeyPreview = true;//启用窗口键盘事件

            MinimumSize = new Size(400, 320);
            // The form cannot grow past the primary screen's working area.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            // Like FormTemp's buttons, the layout is run once more after display, when font
            // scaling has changed the designer sizes.
            Shown += Form_SizeChanged;
        }

        /// <summary>
        /// Lays out the controls from the form size. tbOut takes half the panel height minus 36,
        /// and the three input boxes are each a quarter of tbOut's height. The rows start below
        /// tbOut at multiples of a third of its height, using integer division. Example: with tbOut
        /// at Top 28 and Height 173, tbIn sits at 231, tbIn2 at 28+57*4+30=286, tbIn3 at
        /// 28+57*5+30=343, and each is 43 high.
        /// </summary>
        private void Form_SizeChanged(object sender, EventArgs e)
        {
            MainPanel.Size = new Size(Width - 20, Height - 60);
            groupBox1.Size = new Size(groupBox1.Width, MainPanel.Height - 10);
            tbOut.Size = new Size(MainPanel.Width - tbOut.Left - 10, MainPanel.Height / 2 - 36);

            tbIn.Size = new Size(tbOut.Size.Width - 100, tbOut.Size.Height / 4);
            tbIn.Top = tbOut.Top + tbOut.Height + 30;
            button1.Top = tbOut.Top + tbOut.Height + 30;
            // The send buttons are pinned 110 pixels from the form's right edge.
            button1.Left = Width - 110;

            button2.Left = Width - 110;
            button3.Left = Width - 110;

            tbIn2.Size = new Size(tbOut.Size.Width - 100, tbOut.Size.Height / 4);
            tbIn2.Top = tbOut.Top + tbOut.Height / 3 * 4 + 30;
            button2.Top = tbOut.Top + tbOut.Height / 3 * 4 + 30;

            tbIn3.Size = new Size(tbOut.Size.Width - 100, tbOut.Size.Height / 4);
            tbIn3.Top = tbOut.Top + tbOut.Height / 3 * 5 + 30;
            button3.Top = tbOut.Top + tbOut.Height / 3 * 5 + 30;

            // The send row (send, send file, timer, interval, hex send) sits 5 pixels under tbOut,
            // and the smaller controls are nudged down to line up with the buttons.
            btSend.Top = tbOut.Top + tbOut.Height + 5;
            btSendFile.Top = btSend.Top;
            cbTimer.Top = btSend.Top + 4;
            nMs.Top = btSend.Top + 2;
            lbms.Top = btSend.Top + 4;
            cbHexSend.Top = btSend.Top + 4;
        }

        /// <summary>
        /// Shows the first count bytes of msg when cbShow is ticked. In hex mode each byte is
        /// written in lower case without a leading zero and followed by a space, so 0x48 0x0A shows
        /// as "48 a ". Otherwise the bytes are decoded with Encoding.Default, and a multi-byte
        /// character split across two calls can decode wrongly.
        /// </summary>
        public void OnRec(byte[] msg, int count)
        {
            if (cbShow.Checked)
            {
                if(cbHexShow.Checked)
                {
                    sb.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        sb.Append(Convert.ToString(msg[i], 16) + " ");
                    }
                    // Invoke blocks until the UI thread has appended, so the lambda reads sb
                    // before this call returns.
                    Invoke(new Method(() => tbOut.AppendText(sb.ToString())));
                } else
                {
                    Invoke(new Method(() => {
                        tbOut.AppendText(Encoding.Default.GetString(msg, 0, count));
                    }));
                }
            }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            tbOut.Text = "";
        }

        /// <summary>
        /// Also called from tSend, with null sender and args.
        /// </summary>
        private void btSend_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes;
                int i = 0;
                if (cbHexSend.Checked)
                {
                    lock (lBytes)
                    {
                        strs = tbIn.Text.Split(new char[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                        lBytes.Clear();
                        for (; i < strs.Length; i++)
                        {
                            // Pieces longer than two digits get this message before parsing;
                            // Convert.ToByte throws on non-hex text, and both cases land in the
                            // catch.
                            if (strs[i].Length > 2)
                            {
                                throw new Exception("请确保数值不大于0xff");
                            }
                            lBytes.Add(Convert.ToByte(strs[i], 16));
                        }
                        bytes = lBytes.ToArray();
                    }
                }
                else
                    bytes = Encoding.Default.GetBytes(tbIn.Text);
                Write?.Invoke(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                // A failed send untimes cbTimer, so the repeating send stops instead of showing
                // the same error on every tick.
                Invoke(new Method(() =>
                {
                    if (cbTimer.Checked)
                        cbTimer.Checked = false;
                }));
                MessageBox.Show(ex.Message + "\r\n"+ex.StackTrace);
            }
        }

        /// <summary>
        /// The designer limits nMs to 1..10000, which keeps the timer interval above zero.
        /// </summary>
        private void nMs_ValueChanged(object sender, EventArgs e)
        {
            sendTimer.Interval = (double)nMs.Value;
        }

        /// <summary>
        /// Reads the chosen file as text and passes it to WriteLine in one piece. Hex mode does not
        /// apply here. The wait cursor is reset in the catch too, so a failed read or send does not
        /// leave it set.
        /// </summary>
        private void btSendFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                if(op.ShowDialog()== DialogResult.OK)
                {
                    using (StreamReader sr = new StreamReader(op.FileName))
                    {
                        Cursor = Cursors.WaitCursor;
                        WriteLine?.Invoke(sr.ReadToEnd());
                        Cursor = Cursors.Default;
                    }
                }
            }catch(Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Converts tbIn between text and hex so that toggling the box keeps the same bytes.
        /// Example: "Hi" becomes "48 69 ", and unticking turns it back into "Hi".
        /// </summary>
        private void cbHexSend_CheckedChanged(object sender, EventArgs e)
        {
            if (changeFlag)
            {
                sbhex.Clear();
                if (cbHexSend.Checked)
                {
                    // Bytes in the same encoding that sending and the reverse step use.
                    foreach (byte b in Encoding.Default.GetBytes(tbIn.Text))
                        sbhex.Append(Convert.ToString(b, 16) + " ");
                    tbIn.Text = sbhex.ToString();
                }
                else
                {
                    // i is declared outside the loop so the catch knows which token failed.
                    int i = 0;
                    strs = tbIn.Text.Split(new char[] { ' ', '\n','\r'}, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        lBytes.Clear();
                        for (; i < strs.Length; i++)
                        {
                            if (strs[i].Length > 2)
                            {
                                throw new Exception("请确保数值不大于0xff");
                            }
                            lBytes.Add(Convert.ToByte(strs[i], 16));
                        }
                        var bytes = lBytes.ToArray();
                        tbIn.Text = Encoding.Default.GetString(bytes, 0, bytes.Length);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // Setting Checked again raises this handler a second time; with changeFlag
                        // false that call only resets the flag, so the hex text is not converted
                        // again.
                        changeFlag = false;
                        cbHexSend.Checked = true;
                        tbIn.Focus();
                        // Token i is the i-th run of characters between separators.
                        tbIn.Select(Regex.Matches(tbIn.Text, @"[^ \r\n]+")[i].Index, strs[i].Length);
                    }
                }
            }
            else
            {
                changeFlag = true;
            }
        }

        /// <summary>
        /// Converts tbOut between hex and text by the same rules as cbHexSend, through
        /// Encoding.Default. Unlike that path, a token longer than two digits is not pre-checked;
        /// the parse failure is caught and reported, and the box text is left unchanged.
        /// </summary>
        private void cbHexShow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                sbhex.Clear();
                if (cbHexShow.Checked)
                {
                    var bytes = Encoding.Default.GetBytes(tbOut.Text);
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        sbhex.Append(Convert.ToString(bytes[i], 16) + " ");
                    }
                    tbOut.Text = sbhex.ToString();
                }
                else
                {
                    int i = 0;
                    strs = tbOut.Text.Split(new char[] { ' ', '\n','\r' }, StringSplitOptions.RemoveEmptyEntries);
                    lBytes.Clear();
                    for (; i < strs.Length; i++)
                        lBytes.Add(Convert.ToByte(strs[i], 16));
                    var bytes = lBytes.ToArray();
                    tbOut.Text = Encoding.Default.GetString(bytes, 0, bytes.Length);
                }
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message+"\r\n"+ex.StackTrace);
            }
        }

        /// <summary>
        /// Bound to both tbData and tbData2's TextChanged, but it always reads tbData and writes
        /// tbHex, so an update of tbData2 recomputes tbHex too. Any parse or range error puts the
        /// exception message into tbHex.
        /// </summary>
        private void tbData_TextChanged(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes = new byte[8];
                tsb.Clear();
                switch (cbType.SelectedIndex)
                {
                    // A byte is shown as a single hex number, for example 255 as "ff".
                    case 0:
                        bytes[0] = Convert.ToByte(tbData.Text);
                        tbHex.Text = bytes[0].ToString("x");
                        break;
                    case 1:
                        // BitConverter uses the host's byte order. On a little-endian host, short
                        // 258 gives "2 1 ", with no leading zeros.
                        bytes = BitConverter.GetBytes(Convert.ToInt16(tbData.Text));
                        for (int i = 0; i < bytes.Length;i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 2:
                        bytes = BitConverter.GetBytes(Convert.ToUInt16(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 3:
                        bytes = BitConverter.GetBytes(Convert.ToInt32(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 4:
                        bytes = BitConverter.GetBytes(Convert.ToUInt32(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 5:
                        bytes = BitConverter.GetBytes(Convert.ToInt64(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 6:
                        bytes = BitConverter.GetBytes(Convert.ToUInt64(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 7:
                        // Convert.ToSingle parses with the current culture, so the decimal
                        // separator follows the system settings.
                        bytes = BitConverter.GetBytes(Convert.ToSingle(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                    case 8:
                        bytes = BitConverter.GetBytes(Convert.ToDouble(tbData.Text));
                        for (int i = 0; i < bytes.Length; i++)
                            tsb.Append(Convert.ToString(bytes[i], 16) + " ");
                        tbHex.Text = tsb.ToString();
                        break;
                }
            }catch(Exception ex)
            {
                tbHex.Text = ex.Message;
            }
        }

        /// <summary>
        /// Parses tbHex2 as space-separated hex bytes and reads a value of the type chosen in
        /// cbType2 from the start of those bytes. Extra bytes are ignored, while too few make
        /// BitConverter or the indexer throw, and that message goes into tbData2. Example: "2 1" as
        /// ushort gives 258 on a little-endian host.
        /// </summary>
        private void tbHex2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                strs = tbHex2.Text.Split(new char[] { ' ','\n','\r'}, StringSplitOptions.RemoveEmptyEntries);
                lBytes.Clear();
                for (var i = 0; i < strs.Length; i++)
                    lBytes.Add(Convert.ToByte(strs[i], 16));
                var bytes = lBytes.ToArray();
                switch (cbType2.SelectedIndex)
                {
                    case 0:
                        tbData2.Text = bytes[0].ToString();
                        break;
                    case 1:
                        tbData2.Text = BitConverter.ToInt16(bytes,0).ToString();
                        break;
                    case 2:
                        tbData2.Text = BitConverter.ToUInt16(bytes, 0).ToString();
                        break;
                    case 3:
                        tbData2.Text = BitConverter.ToInt32(bytes, 0).ToString();
                        break;
                    case 4:
                        tbData2.Text = BitConverter.ToUInt32(bytes, 0).ToString();
                        break;
                    case 5:
                        tbData2.Text = BitConverter.ToInt64(bytes, 0).ToString();
                        break;
                    case 6:
                        tbData2.Text = BitConverter.ToUInt64(bytes,0).ToString();
                        break;
                    case 7:
                        tbData2.Text = BitConverter.ToSingle(bytes,0).ToString();
                        break;
                    case 8:
                        tbData2.Text = BitConverter.ToDouble(bytes,0).ToString();
                        break;
                }
            }catch(Exception ex)
            {
                tbData2.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread because SynchronizingObject is this form, so btSend_Click can read
        /// the controls directly.
        /// </summary>
        private void tSend(object sender,EventArgs e)
        {
            if (cbTimer.Checked)
            {
                // sendTimer's SynchronizingObject runs the tick on the UI thread.
                btSend_Click(null, null);
            }
        }

        /// <summary>
        /// Shows a tooltip about the current selection in tbOut, rebuilding it only when the
        /// selection differs from SelText. In hex mode it counts the 1-2 digit hex groups; 1, 2, 4
        /// or 8 groups are also decoded as the integer and floating types of that width.
        /// </summary>
        private void tbOut_MouseMove(object sender, MouseEventArgs e)
        {
            tt.AutoPopDelay = 2000;
            if (SelText != tbOut.SelectedText)
            {
                if (cbHexShow.Checked)
                {
                    var matches = Regex.Matches(tbOut.SelectedText, @"[0-9A-Fa-f]{1,2}");
                    string str = "字符数：" + matches.Count;
                    if (matches.Count == 1)
                    {
                        str += "\r\nbyte:" + byte.Parse(matches[0].Value, System.Globalization.NumberStyles.HexNumber);
                        // Parsing "ff" as a hex sbyte gives -1, next to 255 as byte.
                        str += "\r\nsbyte:" + sbyte.Parse(matches[0].Value, System.Globalization.NumberStyles.HexNumber);
                    }
                    else if (matches.Count == 2)
                    {
                        var bytes = new byte[2];
                        bytes[0] = byte.Parse(matches[0].Value, System.Globalization.NumberStyles.HexNumber);
                        bytes[1] = byte.Parse(matches[1].Value, System.Globalization.NumberStyles.HexNumber);
                        str += "\r\nshort:" + BitConverter.ToInt16(bytes, 0);
                        str += "\r\nushort:" + BitConverter.ToUInt16(bytes, 0);
                    }
                    else if (matches.Count == 4)
                    {
                        // Four groups are read in host byte order; on a little-endian host, "0 0
                        // 80 3f" shows float 1.
                        var bytes = new byte[4];
                        for (int i = 0; i < bytes.Length; i++)
                            bytes[i] = byte.Parse(matches[i].Value, System.Globalization.NumberStyles.HexNumber);
                        str += "\r\nint:" + BitConverter.ToInt32(bytes, 0);
                        str += "\r\nuint:" + BitConverter.ToUInt32(bytes, 0);
                        str += "\r\nfloat:" + BitConverter.ToSingle(bytes, 0);
                    }
                    else if (matches.Count == 8)
                    {
                        var bytes = new byte[8];
                        for (int i = 0; i < bytes.Length; i++)
                            bytes[i] = byte.Parse(matches[i].Value, System.Globalization.NumberStyles.HexNumber);
                        str += "\r\nlong:" + BitConverter.ToInt64(bytes, 0);
                        str += "\r\nulong:" + BitConverter.ToUInt64(bytes, 0);
                        str += "\r\ndouble:" + BitConverter.ToDouble(bytes, 0);
                    }
                    tt.SetToolTip(tbOut, str);
                }
                else
                    tt.SetToolTip(tbOut, "字符数：" + tbOut.SelectedText.Length.ToString());
                SelText = tbOut.SelectedText;
            }
        }

        /// <summary>
        /// Clearing SelText makes the tooltip rebuild when the mouse returns, even for the same
        /// selection.
        /// </summary>
        private void tbOut_MouseLeave(object sender, EventArgs e)
        {
            SelText = "";
        }

        private void tbOut_Leave(object sender, EventArgs e)
        {
            SelText = "";
        }

        /// <summary>
        /// Sends tbIn2 by the same rules as btSend_Click, including stopping the timed send on
        /// error.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes;
                int i = 0;
                if (cbHexSend.Checked)
                {
                    lock (lBytes)
                    {
                        strs = tbIn2.Text.Split(new char[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                        lBytes.Clear();
                        for (; i < strs.Length; i++)
                        {
                            if (strs[i].Length > 2)
                            {
                                throw new Exception("请确保数值不大于0xff");
                            }
                            lBytes.Add(Convert.ToByte(strs[i], 16));
                        }
                        bytes = lBytes.ToArray();
                    }
                }
                else
                    bytes = Encoding.Default.GetBytes(tbIn2.Text);
                Write?.Invoke(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Invoke(new Method(() =>
                {
                    if (cbTimer.Checked)
                        cbTimer.Checked = false;
                }));
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends tbIn3 by the same rules as btSend_Click, including stopping the timed send on
        /// error.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes;
                int i = 0;
                if (cbHexSend.Checked)
                {
                    lock (lBytes)
                    {
                        strs = tbIn3.Text.Split(new char[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                        lBytes.Clear();
                        for (; i < strs.Length; i++)
                        {
                            if (strs[i].Length > 2)
                            {
                                throw new Exception("请确保数值不大于0xff");
                            }
                            lBytes.Add(Convert.ToByte(strs[i], 16));
                        }
                        bytes = lBytes.ToArray();
                    }
                }
                else
                    bytes = Encoding.Default.GetBytes(tbIn3.Text);
                Write?.Invoke(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Invoke(new Method(() =>
                {
                    if (cbTimer.Checked)
                        cbTimer.Checked = false;
                }));
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
    }
}
