/*
 * Loads a boot image and an application image into read-only panes as hex text, sixteen bytes per
 * row, then joins the two texts and writes them out as Intel HEX records. Both load buttons follow
 * one flow: read the remembered folders from Tool.init, show an open dialog, store the chosen
 * folder back through WriteToolInit, then pass the stream to ReadBinFile or ReadHexFile, which
 * fill the pane directly. The combine step works only on pane text, so both loads must come first.
 * It relies on the fixed row layout, where a full row is 47 characters plus a newline, so that a
 * character offset stands for a byte offset. Ctrl+T shows the panes and Ctrl+U hides them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BOOTandAPPcombineTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Primary screen bounds, captured in Form1_Load and reused by Form1_KeyDown to scale the
        /// window; it stays empty until Load runs.
        /// </summary>
        private Rectangle rect = new Rectangle();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Formats a raw binary as rows of up to 16 uppercase two-digit hex bytes separated by
        /// spaces, with rows joined by \n and no trailing newline. Example: a 20-byte file gives
        /// one 16-byte row and one 4-byte row. Closing the reader also closes fs.
        /// </summary>
        private void ReadBinFile(string fileName, FileStream fs, RichTextBox richTextBoxSelect)
        {
            int lengthEve, fileLength;
            BinaryReader br = new BinaryReader(fs);
            byte[] ret = { };
            string codeshow = "";
            fileLength = (int)fs.Length;
            while (fileLength > 0)
            {
                // Full 16-byte rows while at least 16 bytes remain, then the remainder.
                if((fileLength/16) > 0)
                {
                    lengthEve = 16;
                }
                else
                {
                    lengthEve = (fileLength % 16);
                }
                ret = br.ReadBytes(lengthEve);
                foreach (byte b in ret)
                {
                    codeshow += Convert.ToString(b, 16).PadLeft(2, '0').ToUpper();
                    codeshow += " ";
                }

                // Removes the space after this row's last byte; a newline follows only if bytes
                // remain, so the text never ends in \n.
                codeshow = codeshow.Trim();
                fileLength -= lengthEve;
                if ((fileLength / 16) > 0)
                {
                    codeshow += "\n";
                }
                else if ((fileLength % 16) > 0)
                {
                    codeshow += "\n";
                }
            }
            richTextBoxSelect.Text = codeshow;
            br.Close();
        }

        /// <summary>
        /// Collects three parallel hex strings (data, 16-bit offset, byte count) from the records
        /// whose type digit is 0 or 1, stopping at the end-of-file record. It then converts them to
        /// arrays and lays them out with array_show_data. Returns false only for a blank file name;
        /// the buttons ignore the result.
        /// </summary>
        private bool ReadHexFile(string fileName, FileStream fs, RichTextBox richTextBoxSelect)
        {
            if (fileName == null || fileName.Trim() == "")
            {
                return false;
            }
            else
            {
                StreamReader sr = new StreamReader(fs);
                String line, shexData, shexAddr, shexLen;
                shexData = "";//data
                shexAddr = "";//address
                shexLen = "";
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines not starting with ':' are skipped.
                    if (line.Substring(0, 1) == ":")
                    {
                        // Characters 1-8 hold count, offset and type, so 00000001 is the
                        // end-of-file record and ends the scan.
                        if (line.Substring(1, 8) == "00000001"){
                            break;
                        }
                        else
                        {
                            // Index 8 is the low digit of the record type. Extended address
                            // records are not stored, so only each record's 16-bit offset is kept.
                            if (line.Substring(8, 1) == "0" || line.Substring(8, 1) == "1")//判断数据类型为0、1，不存储数据类型04
                            {
                                // Skips ':' and the 8 header characters at the front and the 2
                                // checksum characters at the end. Example: ":020010000102EB" has
                                // length 15, so Substring(9, 4) gives "0102".
                                shexData += line.Substring(9, line.Length - 11);//取出数据信息
                                shexAddr += line.Substring(3, 4);//取出地址
                                shexLen += line.Substring(1, 2);//长度
                            }
                        }
                    }

                }
                // The three strings are decoded in step: every 2 data characters make a byte,
                // every 4 address characters an offset and every 2 length characters a count, so
                // address[k] and length2[k] describe record k.
                int i = 0;
                int length = shexData.Length;
                // 数据所占字节数
                byte[] data = new byte[length / 2];
                for (int index = 0; index < length; index += 2)
                {
                    data[i] = (byte)(short.Parse(shexData.Substring(index, 2), NumberStyles.HexNumber));
                    i++;
                }
                i = 0;
                length = shexAddr.Length;
                // 地址所占行数
                uint[] address = new uint[length / 4];
                for (int index = 0; index < length; index += 4)
                {
                    address[i] = uint.Parse(shexAddr.Substring(index, 4), NumberStyles.HexNumber);
                    i++;
                }
                i = 0;
                length = shexLen.Length;
                // 长度所占字节数
                byte[] length2 = new byte[length / 2];
                for (int index = 0; index < length; index += 2)
                {
                    length2[i] = (byte)(uint.Parse(shexLen.Substring(index, 2), NumberStyles.HexNumber));
                    i++;
                }
                array_show_data(address,data,length2, richTextBoxSelect);
                return true;
            }

        }

        /// <summary>
        /// Rebuilds the image as a flat buffer indexed by record offset, then prints it 16 bytes
        /// per row in the same layout as ReadBinFile. It needs at least one record, because Max on
        /// an empty array throws.
        /// </summary>
        private void array_show_data(uint[] address, byte[] data,byte[] length,RichTextBox richTextBoxSelect)
        {
            int lengthEve,i;
            int ind = 0;
            int fileLength;
            int temp_Add;
            string byteDeal1 = "";
            string byteDeal2 = "";
            int length1 = 0;

            richTextBoxSelect.Text = "";
            // Finds the first record with the highest offset; its length sets where the buffer
            // ends.
            for (int m = 0; m < address.Length; m++)
            {
                if(address[m] == address.Max())
                {
                    ind = m;
                    break;
                }
            }

            // Example: records at 0x0000 and 0x0010 of 16 and 8 bytes give 0x10 + 8 = 24 bytes,
            // printed as a 16-byte row and an 8-byte row. Gaps between records stay 0.
            uint numberLength = address.Max()+length[ind];
            byte[] newdata = new byte[numberLength];
            for(int m = 0; m<newdata.Length;m++)
            {
                newdata[m] = 0;
            }
            fileLength = newdata.Length;
            // data holds all records back to back, so length1, the sum of the earlier records'
            // counts, is where record num's bytes start.
            for (int num = 0; num < address.Length; num++)
            {
                if (num >= 1)
                {
                    length1 += length[num - 1];
                }
                for (int ii = 0; ii < length[num]; ii++)
                {
                    newdata[address[num] + ii] = data[length1 + ii];
                }
            }
            int lineFeed1 = 0;
            string dataBuff = "";

            while (fileLength > 0)
            {
                if ((fileLength / 16) > 0)
                {
                    lengthEve = 16;
                }
                else
                {
                    lengthEve = (fileLength % 16);
                }
                // Row start offset. Only the bytes are shown, so pane row k always covers offsets
                // k*16 onward.
                temp_Add = lineFeed1 * 16;
                fileLength -= lengthEve;
                for (i = 0; i < lengthEve; i++)
                {
                    byteDeal1 = (Convert.ToString(newdata[(temp_Add) + i], 16).PadLeft(2, '0').ToUpper());
                    byteDeal2 = byteDeal2 + byteDeal1 + " ";
                }
                byteDeal2 = byteDeal2.Trim();
                // Same newline rule as ReadBinFile: no newline after the last row.
                if ((fileLength / 16) > 0)
                {
                    byteDeal2 += "\n";

                }
                else if ((fileLength % 16) > 0)
                {
                    byteDeal2 += "\n";

                }
                dataBuff += byteDeal2;
                byteDeal2 = "";
                lineFeed1++;
            }
            richTextBoxSelect.Text = dataBuff;
        }

        /// <summary>
        /// Rewrites Tool.init with keyName set to the folder of the path in textBoxPath and keeps
        /// the other key=value lines. The file is read fully and closed before the StreamWriter
        /// truncates it. A duplicate key, or a line without '=', throws during reading; the message
        /// is shown and the file is left unchanged. Hashtable order is not kept, so lines may come
        /// back in a different order.
        /// </summary>
        private void WriteToolInit(string path, string keyName, TextBox textBoxPath)
        {
            try
            {
                string line;
                string[] keyValue = new string[2];
                Hashtable Win_Key = new Hashtable();
                using (StreamReader sr = new StreamReader(path))
                {
                    line = sr.ReadLine();
                    while (line != null)
                    {
                        keyValue = line.Split('=');//拆分，拆分成key和value
                        Win_Key.Add(keyValue[0], keyValue[1]);//新建HashTable的key
                        line = sr.ReadLine();//循环读之后的行号
                    }
                }
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    if (Win_Key.ContainsKey(keyName))
                        Win_Key[keyName] = Path.GetDirectoryName(textBoxPath.Text);
                    else
                        Win_Key.Add(keyName, Path.GetDirectoryName(textBoxPath.Text));
                    foreach (DictionaryEntry de in Win_Key)
                    {
                        sw.WriteLine(de.Key + "=" + de.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Loads the boot image. Tool.init in the startup folder supplies the last boot folder
        /// under BootOpenAddress. If the file is missing it is created empty, and the dialog opens
        /// at its default folder. Errors while reading it are shown, and the dialog still opens.
        /// </summary>
        private void buttonForBoot_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            string path = Application.StartupPath + @"\Tool.init";
            Hashtable Win_Key = new Hashtable();
            if (File.Exists(path))
            {

                try
                {
                    string line;
                    string[] keyValue = new string[2];

                    using (StreamReader sr = new StreamReader(path))
                    {
                        line = sr.ReadLine();
                        while (line != null)
                        {
                            keyValue = line.Split('=');//拆分，拆分成key和value
                            Win_Key.Add(keyValue[0], keyValue[1]);//新建HashTable的key
                            line = sr.ReadLine();//循环读之后的行号
                        }
                        if (Win_Key.ContainsKey("BootOpenAddress"))
                            open.InitialDirectory = Win_Key["BootOpenAddress"].ToString();
                        else
                            open.InitialDirectory = Application.StartupPath;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }

            }
            else
            {
                FileStream fs = File.Create(path);
                fs.Close();
            }
            open.Title = "请选择要打开的文件";
            open.Multiselect = true;
            open.Filter = "hex文件|*.hex|bin文件|*.bin";
            open.FilterIndex = 1;
            // FilterIndex now holds the filter the user picked, so that choice, not the file's
            // extension, decides between the HEX and binary parsers. With several files selected,
            // only FileName, the first, is used.
            if (open.ShowDialog() == DialogResult.OK)
            {
                richTextBoxBOOT.Text = "";
                string file = open.FileName;
                textBoxForBOOT.Text = file;
                // Stores the chosen folder before reading, so it is remembered even if parsing
                // fails.
                WriteToolInit(path, "BootOpenAddress", textBoxForBOOT); 
                string fileshow = open.SafeFileName;

                using (FileStream fsRead = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    if (open.FilterIndex == 2)
                    {
                        ReadBinFile(fileshow, fsRead, richTextBoxBOOT);
                    }
                    else if (open.FilterIndex == 1)
                    {
                        ReadHexFile(fileshow, fsRead, richTextBoxBOOT);
                    }
                }

            }
        }

        /// <summary>
        /// Same flow as buttonForBoot_Click, but it remembers the folder under APPOpenAddress and
        /// fills the APP pane.
        /// </summary>
        private void buttonForApp_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            string path = Application.StartupPath + @"\Tool.init";
            Hashtable Win_Key = new Hashtable();
            if (File.Exists(path))
            {
                try
                {
                    string line;
                    string[] keyValue = new string[2];

                    using (StreamReader sr = new StreamReader(path))
                    {
                        line = sr.ReadLine();
                        while (line != null)
                        {
                            keyValue = line.Split('=');//拆分，拆分成key和value
                            Win_Key.Add(keyValue[0], keyValue[1]);//新建HashTable的key
                            line = sr.ReadLine();//循环读之后的行号
                        }
                        if (Win_Key.ContainsKey("APPOpenAddress"))
                            open.InitialDirectory = Win_Key["APPOpenAddress"].ToString();
                        else
                            open.InitialDirectory = Application.StartupPath;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else
            {
                FileStream fs = File.Create(path);
                fs.Close();
            }
            open.Title = "请选择要打开的文件";
            open.Multiselect = true;
            open.Filter = "hex文件|*.hex|bin文件|*.bin";
            open.FilterIndex = 1;
            if (open.ShowDialog() == DialogResult.OK)
            {
                richTextBoxAPP.Text = "";
                string file = open.FileName;
                textBoxForAPP.Text = file;
                WriteToolInit(path, "APPOpenAddress", textBoxForAPP);
                string fileshow = open.SafeFileName;
                using (FileStream fsRead = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    if (open.FilterIndex == 2)
                    {
                        ReadBinFile(fileshow, fsRead, richTextBoxAPP);
                    }
                    else if (open.FilterIndex == 1)
                    {
                        ReadHexFile(fileshow, fsRead, richTextBoxAPP);
                    }
                }
            }
        }

        /// <summary>
        /// Turns one pane row such as "01 02" and a 4-digit offset into a data record: ':', count,
        /// offset, type 00, the bytes, then a checksum that makes all record bytes sum to 0 mod
        /// 256. Example: "01 02" at "0010" sums 2+0x00+0x10+1+2 = 21, which gives 256-21 = 0xEB and
        /// ":020010000102EB".
        /// </summary>
        private string HexValueDeal(string HexBuff, string HexAddr)
        {
            HexBuff = HexBuff.Trim();
            string[] strBytes = HexBuff.Split(' ');
            HexBuff = ":" + strBytes.Length.ToString("X2") + HexAddr + "00";
            int FCS = 0;
            // Count plus the offset's high and low bytes; type 00 adds nothing.
            FCS = FCS + strBytes.Length + Convert.ToInt32(HexAddr, 16) / 256 + Convert.ToInt32(HexAddr, 16) % 256;//计算前4个校验和
            for (int i = 0; i < strBytes.Length; i++)
            {
                if (strBytes[i] != "00")
                {
                    // "00" is not parsed, since trimming its zeros would leave an empty string.
                    // Other values such as "0A" trim to "A" and parse to the same number.
                    FCS += Convert.ToInt32(strBytes[i].TrimStart(new char[] { '0' }), 16);
                }
                HexBuff += strBytes[i];
            }
            // Two's complement of the low byte; a sum whose low byte is 0 gives (byte)256 = 0.
            FCS = (byte)(256 - (byte)FCS);
            HexBuff += FCS.ToString("X2");
            return HexBuff;
        }

        /// <summary>
        /// Builds the merged pane from the two pane texts and saves it as Intel HEX. Both panes
        /// must be filled: the APP text must be at least as long as the BOOT text, or Substring
        /// throws.
        /// </summary>
        private void buttonForCombine_Click(object sender, EventArgs e)
        {
            string path="";
            richTextBoxCombine.Text = "";
            richTextBoxCombine.Text = richTextBoxBOOT.Text;
            // Pane rows have a fixed width, so when the boot image ends on a full row, cutting the
            // APP text at the BOOT text's length drops the APP bytes at the offsets the boot image
            // covers. Example: two full boot rows are 95 characters, and the APP text from index
            // 95 starts with the newline before its third row.
            richTextBoxCombine.Text += richTextBoxAPP.Text.Substring(richTextBoxBOOT.Text.Length);
            string[] textLines = richTextBoxCombine.Text.Split('\n');
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "合并文件|*.hex";
            savefile.FilterIndex = 1;
            savefile.RestoreDirectory = true;
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                path = savefile.FileName.ToString();
                textBoxForCombine.Text = path;
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    for (int i = 0; i < textLines.Length; i++)
                    {
                        // Row i is given offset i*16, matching the layout that array_show_data and
                        // ReadBinFile print from offset 0. A record holds the offset's low 16 bits;
                        // every further 64 KB starts with an extended linear address record (type
                        // 04) that gives the high 16 bits.
                        if (i > 0 && i % 0x1000 == 0)
                            sw.WriteLine(":02000004" + (i / 0x1000).ToString("X4") + ((byte)(250 - i / 0x1000 / 256 - i / 0x1000 % 256)).ToString("X2"));
                        sw.WriteLine(HexValueDeal(textLines[i], (i * 16 % 0x10000).ToString("X4")));
                    }
                    // The end-of-file record closes the output.
                    sw.WriteLine(":00000001FF");
                }
            }
        }

        /// <summary>
        /// Opens in the compact layout with all three panes and their labels hidden. The window is
        /// scaled from a 1920x1080 reference to the primary screen; for example, 532/1920 of a
        /// 2560-pixel-wide screen is 709 pixels.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            rect = Screen.PrimaryScreen.Bounds;
            this.Width = (int)((532d / 1920) * rect.Width);
            this.Height = (int)((186d / 1080) * rect.Height);
            this.richTextBoxBOOT.Visible = false;
            this.richTextBoxAPP.Visible = false;
            this.richTextBoxCombine.Visible = false;
            this.labelForBOOT.Visible = false;
            this.labelForAPP.Visible = false;
            this.labelForCombine.Visible = false;
            this.AutoSize = true;
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form whichever control has focus. Ctrl+T
        /// enlarges the window and shows the panes; Ctrl+U hides them and returns to about the
        /// compact size. Both scale from rect, which Form1_Load sets.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.T && e.Control)
            {
                e.Handled = true;
                this.Width = (int)((1098d / 1920) * rect.Width);
                this.Height = (int)((684d / 1080) * rect.Height);
                this.richTextBoxBOOT.Visible = true;
                this.richTextBoxAPP.Visible = true;
                this.richTextBoxCombine.Visible = true;
                this.labelForBOOT.Visible = true;
                this.labelForAPP.Visible = true;
                this.labelForCombine.Visible = true;
                this.AutoSize = true;
            }
            
            if (e.KeyCode == Keys.U && e.Control)
            {
                e.Handled = true;
                this.richTextBoxBOOT.Visible = false;
                this.richTextBoxAPP.Visible = false;
                this.richTextBoxCombine.Visible = false;
                this.labelForBOOT.Visible = false;
                this.labelForAPP.Visible = false;
                this.labelForCombine.Visible = false;
                this.Width = (int)((536d / 1920) * rect.Width);
                this.Height = (int)((183d / 1080) * rect.Height);
                this.AutoSize = true;
            }
            
        }
    }
}
