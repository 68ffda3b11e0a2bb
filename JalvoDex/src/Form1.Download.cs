/*
 * Drives a serial-port code download tool: the chosen port settings open a port, and a background
 * thread polls incoming bytes into ReceAnswer and the receive box. A hex or bin code file is
 * parsed into a byte image and shown as rows of up to 16 bytes. The download steps send a command,
 * wait a fixed delay for the polling thread to store the reply, and compare it with an expected
 * answer. Step 9 rebuilds the image from the displayed text and sends it in framed, checked
 * chunks. Answerflag, ReceAnswer and the timer flags are shared across these steps, and any failed
 * step clears Answerflag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace JalvoDex
{
    public partial class Form1 : Form
    {
        #region 变量

        private Rectangle rect = new Rectangle();       //主屏幕大小，Form1_Load中取得
        private bool Answerflag = false;                //本次更新各步骤均已正确应答
        private volatile bool RST_Flag = false;         //为true时持续发送CMD1等待复位
        private volatile bool Timer_Flag = false;       //等待计时到
        private bool ScrollFlag = true;                 //空闲时接收区自动滚屏
        private volatile bool BarFlag = false;          //进度窗口显示中
        private bool receflag = false;                  //接收间隔超时，下次接收另起一行
        private bool frameSendFlag = false;             //正在发送代码数据
        private int workNum = 0;                        //当前步骤号
        private int TimerCount = 0;                     //timer1计数，接收时清零
        private int ProgessBarNum = 0;                  //总帧数
        private int ProgessBarStep = 0;                 //已发送帧数
        /// <summary>
        /// Replaced as a whole by the receive thread on every read, and zeroed in place after each
        /// comparison.
        /// </summary>
        private byte[] ReceAnswer = new byte[0];        //最近一次接收的数据
        private string FilePath = "";                   //代码文件路径
        private string FileType = "HEX";                //代码文件类型 HEX/BIN
        private string tbSendDataStr = "";              //发送测试的文本
        private Regex reHexNumber = new Regex("[^0-9A-Fa-f]");  //匹配非16进制字符

        #endregion

        public Form1()
        {
            InitializeComponent();
        }

        //取屏幕大小，列出串口，各下拉框选第一项，窗口按第一页设定大小
        private void Form1_Load(object sender, EventArgs e)
        {
            rect = Screen.PrimaryScreen.Bounds;
            comboBoxCOMx.Items.AddRange(SerialPort.GetPortNames());
            // With no ports found, SelectedIndex is left unset, because setting 0 on an empty list
            // would throw.
            if (comboBoxCOMx.Items.Count > 0)
                comboBoxCOMx.SelectedIndex = 0;
            comboBoxSeriaBaud.SelectedIndex = 0;
            comboBoxDataBit.SelectedIndex = 0;
            comboBoxStopBit.SelectedIndex = 0;
            comboBoxParityCheck.SelectedIndex = 0;
            comboBoxDataType.SelectedIndex = 0;
            comboBoxForSendType.SelectedIndex = 0;
            comboBoxForType.SelectedIndex = 0;
            comboBoxFrameCheck.SelectedIndex = 0;
            tabControl1_Click(sender, e);
        }

        //比较两个字节数组长度和内容是否相同
        private bool PasswordEquals(byte[] b1, byte[] b2)
        {
            if (b1.Length != b2.Length)
                return false;
            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i])
                    return false;
            }
            return true;
        }

        #region 串口打开和接收

        //打开或关闭串口，打开后启动接收线程
        private void buttonToOpenCOM_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                    buttonToOpenCOM.Text = "打开串口";
                }
                else
                {
                    serialPort1.PortName = comboBoxCOMx.Text;
                    serialPort1.BaudRate = Convert.ToInt32(comboBoxSeriaBaud.Text);
                    serialPort1.DataBits = Convert.ToInt32(comboBoxDataBit.Text);
                    // The stop-bit combo index 0..2 picks from this array rather than casting,
                    // because StopBits.None has value 0 and would be wrong for index 0.
                    serialPort1.StopBits = new StopBits[] { StopBits.One, StopBits.OnePointFive, StopBits.Two }[comboBoxStopBit.SelectedIndex];
                    // The cast works because Parity.None, Odd and Even are 0, 1 and 2, matching
                    // the combo order.
                    serialPort1.Parity = (Parity)comboBoxParityCheck.SelectedIndex;  //无 奇校验 偶校验
                    serialPort1.Open();
                    buttonToOpenCOM.Text = "关闭串口";
                    // The thread is started only after Open succeeds; its loop ends by itself once
                    // the port is closed.
                    new Thread(ReceiveWork) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "错误提示");
            }
        }

        //接收线程：Mono不触发DataReceived，串口打开期间轮询，收到的数据存入ReceAnswer并显示
        private void ReceiveWork()
        {
            while (serialPort1.IsOpen)
            {
                try
                {
                    if (serialPort1.BytesToRead > 0)
                    {
                        // Read may return fewer bytes than BytesToRead reported, so the buffer is
                        // trimmed to the count actually read.
                        byte[] rece = new byte[serialPort1.BytesToRead];
                        Array.Resize(ref rece, serialPort1.Read(rece, 0, rece.Length));
                        ReceAnswer = rece;
                        // Resetting TimerCount marks the line as active, so the idle count
                        // restarts from this read.
                        TimerCount = 0;
                        this.Invoke(new Action(() =>
                        {
                            if (receflag)
                            {
                                richTextBoxReceData.AppendText("\n");
                                receflag = false;
                            }
                            // Index 0 shows hex, for example bytes 01 A2 as "01 A2 ", with a
                            // trailing space so the next chunk stays separated.
                            if (comboBoxDataType.SelectedIndex == 0)
                                richTextBoxReceData.AppendText(BitConverter.ToString(rece).Replace("-", " ") + " ");
                            else
                                richTextBoxReceData.AppendText(serialPort1.Encoding.GetString(rece));
                        }));
                    }
                }
                catch (Exception)
                {
                    return;     //串口或窗口已关闭
                }
                Thread.Sleep(10);
            }
        }

        #endregion

        #region 代码文件

        //导入文件，所选过滤器决定类型
        private void buttonToOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "请选择要打开的文件";
            open.Filter = "hex文件|*.hex|bin文件|*.bin";
            open.FilterIndex = 1;
            if (open.ShowDialog() == DialogResult.OK)
            {
                FilePath = open.FileName;
                FileType = open.FilterIndex == 2 ? "BIN" : "HEX";
                ImportFile();
            }
        }

        //路径和类型写入Tool.init（更新时由此再次读取），再显示代码
        private void ImportFile()
        {
            // Tool.init is rewritten before the code file is opened, so it records the new choice
            // even if reading then throws.
            File.WriteAllLines(Application.StartupPath + "\\Tool.init", new string[] { "FileOpenAddress=" + FilePath, "FileType=" + FileType });
            using (FileStream fileNew = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
            {
                if (FileType == "BIN")
                    ReadBinFile(fileNew);
                else
                    ReadHexFile(fileNew);
            }
        }

        private void ReadBinFile(FileStream fs)
        {
            ShowCode(new BinaryReader(fs).ReadBytes((int)fs.Length));
        }

        //只取数据记录，按16位偏移地址放置，空隙补00，读到结束记录为止
        private void ReadHexFile(FileStream fs)
        {
            StreamReader sr = new StreamReader(fs);
            byte[] image = new byte[0x10000 + 0xFF];
            int length = 0;
            string line;
            // Reading stops at the end-of-file record or at the end of the stream, whichever comes
            // first.
            while ((line = sr.ReadLine()) != null && !line.StartsWith(":00000001"))
            {
                // Only type 00 records are placed; other record types, including extended-address
                // ones, are skipped, so addresses come from the 16-bit offset alone.
                if (line.StartsWith(":") && line.Substring(7, 2) == "00")
                {
                    // For ":0300300002337A1E", count is 3, offset is 0x0030, the bytes 02 33 7A
                    // land at 0x30..0x32, and length becomes at least 0x33.
                    int count = Convert.ToInt32(line.Substring(1, 2), 16);
                    int offset = Convert.ToInt32(line.Substring(3, 4), 16);
                    for (int i = 0; i < count; i++)
                    {
                        image[offset + i] = Convert.ToByte(line.Substring(9 + i * 2, 2), 16);
                    }
                    // The image is cut to the highest address written, not to the number of bytes
                    // written, so gaps stay as 00.
                    length = Math.Max(length, offset + count);
                }
            }
            Array.Resize(ref image, length);
            ShowCode(image);
        }

        //每行最多16字节，大写16进制以空格分隔，行间\n；richTextBoxAddr每行为该行起始偏移，如"00000010:"
        private void ShowCode(byte[] image)
        {
            StringBuilder code = new StringBuilder();
            StringBuilder addr = new StringBuilder();
            for (int row = 0; row < image.Length; row += 16)
            {
                if (row > 0)
                {
                    code.Append('\n');
                    addr.Append('\n');
                }
                // For 20 bytes, row 0 shows 16 bytes and row 16 shows 4, and the addresses read
                // "00000000:" and "00000010:"; an empty image leaves both boxes empty.
                code.Append(BitConverter.ToString(image, row, Math.Min(16, image.Length - row)).Replace('-', ' '));
                addr.Append(row.ToString("X8") + ":");
            }
            richTextBoxCode.Text = code.ToString();
            richTextBoxAddr.Text = addr.ToString();
        }

        #endregion

        #region 下载步骤

        //等待richTextBoxForDLY毫秒的应答时间，方式同SendCMD1andWaitRST
        private void WaitForAnswer()
        {
            System.Timers.Timer t = new System.Timers.Timer();
            t.Interval = Convert.ToInt32(richTextBoxForDLY.Text);
            t.Elapsed += new System.Timers.ElapsedEventHandler(timerToGo_Tick);
            // Clearing the flag before Start keeps a leftover true from an earlier wait from
            // ending this one at once.
            Timer_Flag = false;
            t.Start();
            while (!Timer_Flag) ;
            Timer_Flag = false;
            // The timer repeats by default, so it is stopped right after the first elapse.
            t.Stop();
        }

        //步骤1~8：发送CMD，应答框(同号)不为空时与收到的应答比较
        private void CheckTextBox(RichTextBox CMD)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串口未打开!", "错误提示");
                // Answerflag is only ever cleared in this code, so a run counts as correct only if
                // it keeps the value set before the steps began.
                Answerflag = false;
                return;
            }
            try
            {
                RichTextBox[] answers = { richTextBoxAnswer1, richTextBoxAnswer2, richTextBoxAnswer3, richTextBoxAnswer4, richTextBoxAnswer5, richTextBoxAnswer6, richTextBoxAnswer7, richTextBoxAnswer8 };
                byte[] myBytes = Methods._16strToHex(CMD.Text);
                serialPort1.Write(myBytes, 0, myBytes.Length);
                textBoxSendCount.Text = (Convert.ToInt32(textBoxSendCount.Text) + myBytes.Length).ToString();
                WaitForAnswer();
                // workNum must already hold the step number 1..8 to pick the matching answer box;
                // an empty answer box skips the comparison.
                if (answers[workNum - 1].Text != "" && !PasswordEquals(ReceAnswer, Methods._16strToHex(answers[workNum - 1].Text)))
                {
                    MessageBox.Show("应答信号错误", "错误提示");
                    Answerflag = false;
                }
                // Zeroing the reply means that if the next step gets no new data, it compares
                // zeros instead of this step's answer.
                Array.Clear(ReceAnswer, 0, ReceAnswer.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                Answerflag = false;
            }
        }

        //步骤9：发送起始到结束地址(16进制，含结束地址)的代码，每帧 = 帧头 + 数据(不足补FF) + 校验 + 帧尾
        private void DataPackSend()
        {
            try
            {
                // The image comes from the displayed text, so hand edits to richTextBoxCode are
                // what gets sent.
                byte[] code = Methods._16strToHex(richTextBoxCode.Text.Replace("\n", " "));
                int begin = Convert.ToInt32(textBoxAddBegin.Text, 16);
                // End is clamped to the last image byte, so a larger end address sends only real
                // code plus FF padding.
                int end = Math.Min(Convert.ToInt32(textBoxAddEnd.Text, 16), code.Length - 1);
                int dataLength = Convert.ToInt32(textBoxDataLength.Text);
                byte[] head = Methods._16strToHex(textBoxFrameHead.Text);
                byte[] tail = Methods._16strToHex(textBoxFrameTail.Text);
                byte[] answer = Methods._16strToHex(textBoxAnswer.Text);
                // This is the ceiling of (end-begin+1)/dataLength; for begin 0, end 0x45 and
                // dataLength 64, (69+64)/64 gives 2 frames. Max stops the count going negative
                // when end is far below begin.
                ProgessBarNum = Math.Max(0, (end - begin + dataLength) / dataLength);
                ProgessBarStep = 0;
                new Thread(ProgessBarWork).Start();
                // The first frame goes out only once BarFlag shows the progress window.
                while (!BarFlag)
                    Thread.Sleep(10);
                for (int frame = 0; frame < ProgessBarNum; frame++)
                {
                    byte[] data = new byte[dataLength];
                    for (int i = 0; i < dataLength; i++)
                    {
                        int addr = begin + frame * dataLength + i;
                        // In the example above, frame 1 covers addresses 64..127; 64..69 come from
                        // the code and 70..127 become FF.
                        data[i] = addr <= end ? code[addr] : (byte)0xFF;
                    }
                    List<byte> pack = new List<byte>(head);
                    pack.AddRange(data);
                    pack.AddRange(FrameCheck(data));
                    pack.AddRange(tail);
                    serialPort1.Write(pack.ToArray(), 0, pack.Count);
                    textBoxSendCount.Text = (Convert.ToInt32(textBoxSendCount.Text) + pack.Count).ToString();
                    // The step counter advances before the wait, so the bar shows a frame as sent
                    // even while its answer is pending.
                    ProgessBarStep = frame + 1;
                    WaitForAnswer();
                    if (answer.Length > 0 && !PasswordEquals(ReceAnswer, answer))
                    {
                        MessageBox.Show("应答信号错误", "错误提示");
                        Answerflag = false;
                        // A wrong answer stops the loop, so the remaining frames are never sent.
                        return;
                    }
                    Array.Clear(ReceAnswer, 0, ReceAnswer.Length);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                Answerflag = false;
            }
        }

        //数据累加和取低textBoxCheckoutLength字节，或CRC-32(多项式EDB88320，初值和结果异或FFFFFFFF)，均高字节在前
        private byte[] FrameCheck(byte[] data)
        {
            ulong check = 0;
            // The check type is chosen by the combo's displayed text; any other text means no
            // check bytes.
            if (comboBoxFrameCheck.Text == "数据累加和校验")
            {
                foreach (byte b in data)
                    check += b;
            }
            else if (comboBoxFrameCheck.Text == "数据CRC校验")
            {
                uint crc = 0xFFFFFFFF;
                foreach (byte b in data)
                {
                    crc ^= b;
                    for (int k = 0; k < 8; k++)
                        crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
                check = crc ^ 0xFFFFFFFF;
            }
            else
            {
                return new byte[0];     //无校验位
            }
            byte[] result = new byte[Convert.ToInt32(textBoxCheckoutLength.Text)];
            for (int i = 0; i < result.Length; i++)
                result[i] = (byte)(check >> (8 * (result.Length - 1 - i)));
            return result;
        }

        #endregion
    }
}
