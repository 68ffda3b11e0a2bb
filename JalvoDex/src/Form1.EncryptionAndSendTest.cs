/*
 * Encrypts or decrypts the bytes in richTextBoxCode with a 32-round TEA-style cipher on 4-byte
 * blocks, and saves the result as a hex-record file. It also manages the 64-bit key and the serial
 * send-test panel. Both file buttons follow the same path: parse the hex text, pad it to a
 * multiple of 4 bytes, split the key box into four 16-bit words, and run Encrypt or Decrypt on
 * each block in place. The bytes are then laid out 16 per line, and HexValueDeal turns each line
 * into a record. Keys can be generated, saved and loaded as a KEY=value line. The send-test
 * handlers write the test box to serialPort1, either as hex bytes or as text, and add the count to
 * textBoxSendCount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Ports;

namespace JalvoDex
{
    public partial class Form1 : Form
    {
        #region AES中所需函数

        private void buttonForEncryption_Click(object sender, EventArgs e)
        {
            if(richTextBoxCode.Text != "")
            {
                // Newlines become spaces so that all lines of the box join into one
                // space-separated string before parsing.
                string tbCode1 = richTextBoxCode.Text.Replace("\n", " "); // 取tbCode中HEX文本

                byte[] file = Methods._16strToHex(tbCode1); // 16进制文本都转成数字
                List<byte> cfile = new List<byte>();//建立链表存储代码段十六进制数据，以补足0x00

                for (int i = 0; i < file.Length; i++)
                {
                    cfile.Add(file[i]);
                }

                // Pads to whole 4-byte blocks. Example: 10 bytes give tmp 2, so 12 bytes are
                // encrypted. A length that is already a multiple of 4 gives tmp 4, and nothing is
                // added. The pad bytes stay in the output file.
                int tmp = 4 - file.Length % 4;
                if (tmp != 4)
                {
                    for (int i = 0; i < tmp; i++)
                    {
                        cfile.Add(0x00);
                    }
                }

                byte[] cabOut = cfile.ToArray();
                UInt16[] key = new UInt16[4];

                //密钥
                string tbNum = System.Text.RegularExpressions.Regex.Replace(richTextBoxEncryption.Text, @"^0*(?=.)", "");

                UInt64 cabNum;
                try
                {
                    // Leading zeros were stripped first, with one digit kept, so a zero-padded key
                    // longer than 16 characters can still convert when its significant part fits
                    // in 16 digits.
                    cabNum = Convert.ToUInt64(tbNum, 16);
                }
                catch (Exception)//密钥为空、超过16位或含非16进制字符
                {
                    MessageBox.Show("密钥应为1~16位HEX值", "错误提示");
                    return;
                }

                for (int i = 0; i < 4; i++)
                {
                    // key[0] takes the top 16 bits. Example: key 0123456789ABCDEF gives 0x0123,
                    // 0x4567, 0x89AB and 0xCDEF for key[0] to key[3].
                    key[i] = (ushort)(cabNum >> ((3 - i) * 2 * 8));
                }

                int circle = cabOut.Length / 4;//分成4个字节的组

                for (int j = 0; j < circle; j++)
                {
                    // Each block is read as two big-endian 16-bit halves and overwritten in place
                    // through the refs, so cabOut holds the ciphertext afterwards.
                    Encrypt(ref cabOut[j * 4], ref cabOut[1 + j * 4], ref cabOut[2 + j * 4], ref cabOut[3 + j * 4], key);//Xtea加密一组
                }

                StringBuilder sb = new StringBuilder(1024 * 64);

                // Full lines end with '\n'. The remaining bytes, if any, form a shorter last line.
                // Example: 20 bytes give one line of 16 and one of 4.
                int lineOfHEX = cabOut.Length / 16;//已输出的行，每行16字节

                for (int i = 0; i < lineOfHEX; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        sb.Append(cabOut[j + 16 * i].ToString("X2"));
                        if (j == 15) sb.Append('\n');
                        else sb.Append(' ');
                    }
                }
                int tmp2 = cabOut.Length - lineOfHEX * 16;//已输出行中，最后剩余字节

                for (int j = 0; j < tmp2; j++)
                {
                    sb.Append(cabOut[j + 16 * lineOfHEX].ToString("X2"));
                    sb.Append(' ');
                }
                string strOut = sb.ToString();


                string FilePath1 = "";

                // Trimming removes the final '\n' or the trailing space of a short last line, so
                // every element is a clean list of space-separated bytes, as HexValueDeal needs.
                string[] encryptLines = (strOut.Trim('\n').Trim(' ')).Split('\n');


                SaveFileDialog sf = new SaveFileDialog();

                sf.Filter = "生成密文|*.hex"; //设置保存.hex文件类型
                sf.FilterIndex = 1;
                sf.RestoreDirectory = true;

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    FilePath1 = sf.FileName;

                    using (StreamWriter outputFile = new StreamWriter(FilePath1, false))//以写入方式打开指定文件
                    {
                        for (int i = 0; i < encryptLines.Length; i++)//根据HEX文本格式自动补行头'：'和计算行末校验和
                        {
                            // Line i starts at byte offset i*16, so a new 64K segment begins every
                            // 0x1000 lines. The extended linear address record carries i/0x1000 as
                            // the upper address, and its checksum is 250 (0x100-0x02-0x04) minus
                            // both address bytes. Example: i=0x1000 gives ":020000040001F9".
                            if (i > 0 && i % 0x1000 == 0)//每64K先写扩展线性地址记录(类型04)，记录中只写低16位地址
                                outputFile.WriteLine(":02000004" + (i / 0x1000).ToString("X4") + ((byte)(250 - i / 0x1000 / 256 - i / 0x1000 % 256)).ToString("X2"));
                            // The data record carries only the low 16 bits of the offset. Example:
                            // i=0x1001 gives address 0010.
                            outputFile.WriteLine(HexValueDeal(encryptLines[i], (i * 16 % 0x10000).ToString("X4")));
                        }

                        outputFile.WriteLine(":00000001FF");//hex文件结束标识
                    }
                }
            }
            else
            {
                MessageBox.Show("请先导入文件", "错误提示");
            }
        }//按钮_加密文件
        /// <summary>
        /// Inverse of Encrypt, using the same big-endian byte pairs and key words. sum starts at
        /// 0x9E37 shifted left 5 bits and truncated to 16 bits (0xC6E0), which is the value
        /// Encrypt's sum reaches after 32 rounds.
        /// </summary>
        private void Decrypt(ref byte firstChunk0, ref byte firstChunk1, ref byte secondChunk0, ref byte secondChunk1, ushort[] key)//解密四字节
        {
            //取16位无符号数
            UInt16 i;
            UInt16 firstChunk = Convert.ToUInt16(((firstChunk0) << 8) + firstChunk1);
            UInt16 secondChunk = Convert.ToUInt16(((secondChunk0) << 8) + secondChunk1);
            //解密的32轮
            UInt16 delta = 0x9E37, sum = (ushort)(delta << 5);
            // Rounds undo Encrypt in reverse: the second half is restored first, using the first
            // half's value, then the first half, and then sum steps back by delta.
            for (i = 0; i < 32; i++)
            {
                secondChunk -= (ushort)((firstChunk + key[2]) ^ (firstChunk + sum) ^ ((firstChunk >> 5) + key[3]));
                firstChunk -= (ushort)(((secondChunk << 4) + key[0]) ^ (secondChunk + sum) ^ (secondChunk + key[1]));
                sum -= delta;
            }
            //重新写回
            firstChunk0 = (byte)(firstChunk >> 8);
            firstChunk1 = (byte)(firstChunk);
            secondChunk0 = (byte)(secondChunk >> 8);
            secondChunk1 = (byte)(secondChunk);
        }
        /// <summary>
        /// Same pipeline as the encrypt button, with Decrypt on each block. A file encrypted with
        /// the same key decrypts to the padded bytes, so any zeros added as padding come back as
        /// trailing 00 bytes.
        /// </summary>
        private void buttonForDecrypt_Click(object sender, EventArgs e)
        {
            if (richTextBoxCode.Text != "")
            {
                string tbCode1 = richTextBoxCode.Text.Replace("\n", " "); // 取tbCode中HEX文本

                byte[] file = Methods._16strToHex(tbCode1); // 16进制文本都转成数字
                List<byte> cfile = new List<byte>();//建立链表存储代码段十六进制数据，以补足0x00

                for (int i = 0; i < file.Length; i++)
                {
                    cfile.Add(file[i]);
                }

                int tmp = 4 - file.Length % 4;
                if (tmp != 4)
                {
                    for (int i = 0; i < tmp; i++)
                    {
                        cfile.Add(0x00);
                    }
                }

                byte[] cabOut = cfile.ToArray();
                UInt16[] key = new UInt16[4];

                //密钥
                string tbNum = System.Text.RegularExpressions.Regex.Replace(richTextBoxEncryption.Text, @"^0*(?=.)", "");

                UInt64 cabNum;
                try
                {
                    cabNum = Convert.ToUInt64(tbNum, 16);
                }
                catch (Exception)//密钥为空、超过16位或含非16进制字符
                {
                    MessageBox.Show("密钥应为1~16位HEX值", "错误提示");
                    return;
                }
                for (int i = 0; i < 4; i++)
                {
                    key[i] = (ushort)(cabNum >> ((3 - i) * 2 * 8));
                }

                int circle = cabOut.Length / 4;//分成4个字节的组

                for (int j = 0; j < circle; j++)
                {
                    // The key words must match the ones used for encryption, or the output is
                    // different bytes with no error shown.
                    Decrypt(ref cabOut[j * 4], ref cabOut[1 + j * 4], ref cabOut[2 + j * 4], ref cabOut[3 + j * 4], key);//Xtea解密一组
                }

                StringBuilder sb = new StringBuilder(1024 * 64);

                int lineOfHEX = cabOut.Length / 16;//已输出的行，每行16字节

                for (int i = 0; i < lineOfHEX; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        sb.Append(cabOut[j + 16 * i].ToString("X2"));
                        if (j == 15) sb.Append('\n');
                        else sb.Append(' ');
                    }
                }
                int tmp2 = cabOut.Length - lineOfHEX * 16;//已输出行中，最后剩余字节

                for (int j = 0; j < tmp2; j++)
                {
                    sb.Append(cabOut[j + 16 * lineOfHEX].ToString("X2"));
                    sb.Append(' ');
                }
                string strOut = sb.ToString();


                string FilePath1 = "";

                string[] decryptLines = (strOut.Trim('\n').Trim(' ')).Split('\n');


                SaveFileDialog sf = new SaveFileDialog();

                sf.Filter = "生成明文|*.hex"; //设置保存.hex文件类型
                sf.FilterIndex = 1;
                sf.RestoreDirectory = true;

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    FilePath1 = sf.FileName;

                    using (StreamWriter outputFile = new StreamWriter(FilePath1, false))//以写入方式打开指定文件
                    {
                        for (int i = 0; i < decryptLines.Length; i++)//根据HEX文本格式自动补行头'：'和计算行末校验和
                        {
                            if (i > 0 && i % 0x1000 == 0)//每64K先写扩展线性地址记录(类型04)，记录中只写低16位地址
                                outputFile.WriteLine(":02000004" + (i / 0x1000).ToString("X4") + ((byte)(250 - i / 0x1000 / 256 - i / 0x1000 % 256)).ToString("X2"));
                            outputFile.WriteLine(HexValueDeal(decryptLines[i], (i * 16 % 0x10000).ToString("X4")));
                        }

                        outputFile.WriteLine(":00000001FF");//hex文件结束标识
                    }
                }
            }
            else
            {
                MessageBox.Show("请先导入文件", "错误提示");
            }

        }//按钮_解密文件

        // 随机生成密钥
        private void buttonForGenerator_Click(object sender, EventArgs e)
        {
            // Eight random bytes give a 64-bit key, the full width that the encrypt and decrypt
            // buttons parse.
            var bytes = new byte[8];

            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // BitConverter gives pairs such as "A1-0F". With the hyphens removed, the key is 16
            // uppercase hex digits.
            richTextBoxEncryption.Text = BitConverter.ToString(bytes).Replace("-","");
        }

        // 保存密钥
        private void buttonForEncryptionSave_Click(object sender, EventArgs e)
        {
            string FilePath = "";

            SaveFileDialog sf = new SaveFileDialog();

            sf.Filter = "保存密钥|*.k"; //设置保存密钥文件类型
            sf.FilterIndex = 1;
            sf.RestoreDirectory = true;

            if (sf.ShowDialog() == DialogResult.OK)
            {
                FilePath = sf.FileName;
                // 密钥存储格式写"KEY=********"
                try
                {                   
                    using (StreamWriter outputFile = new StreamWriter(FilePath, false))//以写入方式打开指定文件
                    {
                        // The key text is written as it is, without a check. Loading reads back
                        // whatever follows the first '='.
                        outputFile.WriteLine("KEY="+richTextBoxEncryption.Text);                      
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        // 导入密钥
        private void buttonForEncryptionLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog choofdlog = new OpenFileDialog();
            choofdlog.Title = "请选择要打开的文件";
            choofdlog.Multiselect = true;
            choofdlog.Filter = "导入密钥|*.k";
            choofdlog.FilterIndex = 1;
            choofdlog.RestoreDirectory = true;
            if (choofdlog.ShowDialog() == DialogResult.OK)
            {                
                string keyPath = choofdlog.FileName;
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                //从文件读取文本内容
                if (File.Exists(keyPath))
                {
                    try
                    {
                        string str = "";
                        string[] arrStr = new string[2];

                        using (StreamReader reader = new StreamReader(keyPath))//以读取方式打开指定文件
                        {
                            str = reader.ReadLine();
                            while (str != null)
                            {
                                arrStr = str.Split('=');
                                // A line without '=' or a repeated key throws. The catch shows the
                                // message, and pairs read before that point are kept, so KEY is
                                // still applied if it came first.
                                hashtable.Add(arrStr[0], arrStr[1]);
                                str = reader.ReadLine();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    // 密钥存储格式写"KEY=********"，KEY作键
                    if (hashtable.ContainsKey("KEY"))
                        richTextBoxEncryption.Text = hashtable["KEY"].ToString();                        
                    else
                        richTextBoxEncryption.Text = "";                    
                }
            }
        }
        
        //密钥只允许输入与十六进制数值
        private void richTextBoxEncryption_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and uppercase A to F pass. Lowercase a to f and other keys
            // are marked handled and not inserted.
            if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != (Char)8)) //是否输入数值|backspace
            {
                if (!((e.KeyChar >= 'A') && (e.KeyChar <= 'F')))
                    e.Handled = true;
            }
        }

        #endregion

        #region SendTest相关函数

        /// <summary>
        /// Reads two characters per byte and drops an odd final character. Example: "A1B" gives one
        /// byte, 0xA1. A non-hex pair throws FormatException.
        /// </summary>
        byte[] StringToHex(string str)
        {
            // 两个字符表示一个16进制
            int count = str.Length / 2;
            // 转换到byte序列中
            byte[] content = new byte[count];
            for (int i = 0; i < count; i++)
            {
                content[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            }
            return content;
        }
        private void buttonForSendTest_Click(object sender, EventArgs e)
        {
            // A match means reHexNumber found content that is not allowed. The check applies only
            // in hex mode, so text mode sends anything.
            Match m = reHexNumber.Match(richTextBoxForSendTest.Text);
            if (comboBoxForSendType.SelectedIndex == 0)
            {
                //如果是16进制格式，检测发送数据的合法性
                if (m.Success)//有非法的HEX值
                {
                    MessageBox.Show("存在非法的HEX值");
                    return;
                }
            }

            try
            {
                tbSendDataStr = richTextBoxForSendTest.Text;
                if (comboBoxForSendType.SelectedIndex == 0)
                {
                    //以HEX形式发送
                    byte[] outBytes = StringToHex(richTextBoxForSendTest.Text);
                    serialPort1.Write(outBytes, 0, outBytes.Length);
                    // The count is updated after the write. If textBoxSendCount is not numeric,
                    // the data has already been sent when the exception is shown.
                    textBoxSendCount.Text = (Convert.ToInt32(textBoxSendCount.Text) + outBytes.Length).ToString();
                }
                else
                {
                    //以字符串形式发送
                    serialPort1.Write(richTextBoxForSendTest.Text);
                    // In text mode the count adds characters, not encoded bytes.
                    textBoxSendCount.Text = (Convert.ToInt32(textBoxSendCount.Text) + richTextBoxForSendTest.Text.Length).ToString();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        private void comboBoxForSendType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 re-encodes the current text as ASCII hex. Example: "AB" becomes "4142".
            // Characters outside ASCII become '?' (3F).
            if (comboBoxForSendType.SelectedIndex == 0)
            {
                //转换为16进制表示
                byte[] btTmpArray = System.Text.Encoding.ASCII.GetBytes(richTextBoxForSendTest.Text);
                richTextBoxForSendTest.Text = string.Empty;
                for (int i = 0; i < btTmpArray.Length; i++)
                {
                    richTextBoxForSendTest.Text += btTmpArray[i].ToString("X2");
                }
            }
            else
            {
                //转换为字符串形式
                byte[] bArray = StringToHex(richTextBoxForSendTest.Text);
                richTextBoxForSendTest.Text = string.Empty;
                for (int i = 0; i < bArray.Length; i++)
                {
                    richTextBoxForSendTest.Text += ((char)bArray[i]).ToString();
                }
            }
        }
        private void richTextBoxForSendTest_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter sends the box. The send handler ignores its arguments, so nulls are
            // passed.
            if (e.KeyCode == Keys.Return && e.Control)
            {
                e.Handled = true;
                buttonForSendTest_Click(null,null);
            }
        }
        #endregion
        
        private void richTextBoxReceData_TextChanged(object sender, EventArgs e)
        {
            // UpdataWork clears ScrollFlag during a run and sets it again at the end, so incoming
            // text scrolls to the end only outside a run.
            if (ScrollFlag)             //基本数据区显示值自动滚屏 标志 
            {
                richTextBoxReceData.SelectionStart = richTextBoxReceData.Text.Length;
                richTextBoxReceData.ScrollToCaret();
            }
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose. The base class then frees
        /// the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
