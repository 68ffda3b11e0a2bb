/*
 * Runs a scripted firmware download over a serial port from a Windows Forms window, and saves or
 * restores that window's settings as key=value text. buttonToUpdata_Click loads the HEX or BIN
 * file named in Tool.init and starts UpdataWork on a new thread. UpdataWork walks an optional
 * command-1 handshake, an optional baud-rate switch and up to twelve numbered steps, each of which
 * runWork sends to a command box or to the data send. The steps share flags on the form:
 * Answerflag carries success from one step to the next, RST_Flag keeps the handshake looping,
 * Timer_Flag ends each 100 ms reply wait, and BarFlag keeps the progress window polling. Other
 * handlers keep the checksum choices in step with the type chosen in comboBoxForType, and two
 * helpers encrypt 32 bits with a 64-bit key and build one hex-record line.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

namespace JalvoDex
{
    public partial class Form1 : Form
    {
        #region 串口设置  预设

        /// <summary>
        /// Resizes the window for the selected tab, scaling sizes laid out for a 1920×1080 screen
        /// by rect's width and height. Example: with rect at 1366×768, tab 0 gives width
        /// (int)(513/1920×1366) = 364 and height (int)(780/1080×768) = 554. Other tab indexes leave
        /// the size alone.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                Width = (int)((513d / 1920) * rect.Width);
                Height = (int)((780d / 1080) * rect.Height);
                // AutoSize is off for this tab so the computed narrow size holds; the second tab
                // turns it on, letting the form grow to fit its contents.
                AutoSize = false;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                Width = (int)((1058d / 1920) * rect.Width);
                Height = (int)((780d / 1080) * rect.Height);
                AutoSize = true;
            }
        }
        /// <summary>
        /// Runs one numbered step read from a step box. Nothing happens once Answerflag is false,
        /// so a failed step turns every later runWork call in UpdataWork into a no-op. Numbers 1 to
        /// 8 pass the matching command box to CheckTextBox, 9 sends the loaded data, and any other
        /// number does nothing.
        /// </summary>
        private void runWork(TextBox TEMP)
        {
            if (Answerflag)
            {
                // The whole box is read as a decimal integer, so "3" selects richTextCMD3.
                workNum = Convert.ToInt32(TEMP.Text);
                switch (workNum)
                {
                    case 1: CheckTextBox(richTextCMD1);
                        break;
                    case 2: CheckTextBox(richTextCMD2);
                        break;
                    case 3: CheckTextBox(richTextCMD3);
                        break;
                    case 4: CheckTextBox(richTextCMD4);
                        break;
                    case 5: CheckTextBox(richTextCMD5);
                        break;
                    case 6: CheckTextBox(richTextCMD6);
                        break;
                    case 7: CheckTextBox(richTextCMD7);
                        break;
                    case 8: CheckTextBox(richTextCMD8);
                        break;
                    // frameSendFlag is true only while the data send runs, and it is reset after
                    // the switch.
                    case 9: frameSendFlag = true;
                        // An empty or whitespace-only data box ends the run here: Answerflag turns
                        // false and the later steps are skipped.
                        if (richTextBoxCode.Text.Trim() == "")
                        {
                            MessageBox.Show("发送数据不能为空！", "错误提示");
                            Answerflag = false;
                            break;
                        }
                        // DataPackSend runs only with the port open; a closed port is reported and
                        // stops the remaining steps the same way.
                        if (serialPort1.IsOpen)
                        {
                            DataPackSend();
                        }
                        else
                        {
                            MessageBox.Show("串口未打开!", "错误提示");
                            Answerflag = false;
                        }
                        break;
                }
                frameSendFlag = false;
            }
        }

        /// <summary>
        /// Toggles an update run. Each click first reloads Tool.init and the file it names. If the
        /// button shows the normal control colour, a new thread then runs UpdataWork. If it shows
        /// the red that the handshake methods set, RST_Flag is cleared to end the waiting loop and
        /// the colour is reset, instead of a second run being started.
        /// </summary>
        private void buttonToUpdata_Click(object sender, EventArgs e)
        {
            // Application.StartupPath is the directory of the executable, so Tool.init is looked
            // for beside it.
            String FilePathInt = Application.StartupPath + "\\Tool.init";
            // Tool.init holds one key=value pair per line. Split on '=' keeps only the text
            // between the first and second '='. A line without '=' throws on tempStrings[1], and a
            // repeated key throws from Hashtable.Add. Either error goes to the catch, which shows
            // the message, and FilePath and FileType keep their earlier values because they are
            // set inside the try.
            Hashtable HasStr = new Hashtable();
            Thread WorkThread;
            if (File.Exists(FilePathInt))
            {
                try
                {
                    string tempString = "";
                    string[] tempStrings = new string[2];
                    using (StreamReader breader = new StreamReader(FilePathInt))
                    {
                        tempString = breader.ReadLine();
                        while (tempString != null)
                        {
                            tempStrings = tempString.Split(new char[] { '=' });
                            HasStr.Add(tempStrings[0], tempStrings[1]);
                            tempString = breader.ReadLine();
                        }
                        // Without FileOpenAddress, FilePath becomes the startup directory;
                        // File.Exists is false for a directory, so no file is loaded below.
                        // FileType falls back to HEX when its key is missing.
                        if (HasStr.ContainsKey("FileOpenAddress"))
                            FilePath = HasStr["FileOpenAddress"].ToString();
                        else
                            FilePath = Application.StartupPath;
                        if (HasStr.ContainsKey("FileType"))
                            FileType = HasStr["FileType"].ToString();
                        else
                            FileType = "HEX";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else
            {
                // When Tool.init is absent, an empty one is created, as BOOTandAPPcombineTool's
                // buttons do; FilePath keeps the file chosen with 导入文件.
                FileStream fileStream = System.IO.File.Create(FilePathInt);
                fileStream.Close();
            }

            // Both text boxes are cleared only when the file exists and are then filled by the
            // reader for the type; a type other than BIN or HEX leaves them empty.
            if (File.Exists(FilePath))
            {
                richTextBoxCode.Text = "";
                richTextBoxAddr.Text = "";
                using (FileStream fileNew = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                {
                    if (FileType == "BIN")
                    {
                        ReadBinFile(fileNew);
                    }
                    else if (FileType == "HEX")
                    {
                        ReadHexFile(fileNew);
                    }
                }
            }
            // A thread is created on every click, but it is started only on the branch that begins
            // a run.
            WorkThread = new Thread(UpdataWork);

            if (buttonToUpdata.BackColor == SystemColors.Control)
            {
                WorkThread.Start();
            }
            else
            {
                // Clearing RST_Flag ends SendCMD1andWaitRST's loop on the worker thread, which
                // then returns false so that UpdataWork reports the failure.
                RST_Flag = false;
                buttonToUpdata.BackColor = SystemColors.Control;
            }
        }

        //发送命令1并等待下载模式
        private bool SendCMD1andWaitRST()
        {
            // Repeats command 1 until the reply matches Answer1 or RST_Flag is cleared. Each pass
            // writes the CMD1 bytes, adds their count to the send counter, waits for one 100 ms
            // timer tick, then checks ReceAnswer against the expected bytes through
            // PasswordEquals. A match clears RST_Flag and returns true; a mismatch tries again.
            // When timer3_Tick or a second button click clears RST_Flag first, flag is still false
            // and the result is false. Any exception shows its message and returns false at once.
            bool flag = false;
            // Red marks a run in progress; buttonToUpdata_Click reads this colour to treat the
            // next click as a stop.
            buttonToUpdata.BackColor = Color.Red;
            while (RST_Flag)
            {
                try
                {
                    byte[] answer;
                    Timer_Flag = false;
                    // If Answer1 is empty, answer has length 0, the match branch is never
                    // reached, and the loop runs until RST_Flag is cleared.
                    answer = Methods._16strToHex(richTextBoxAnswer1.Text);
                    // A fresh timer is made on each pass; its Elapsed handler, timerToGo_Tick,
                    // sets Timer_Flag after 100 ms.
                    System.Timers.Timer t = new System.Timers.Timer();
                    t.Interval = 100;
                    t.Elapsed += new System.Timers.ElapsedEventHandler(timerToGo_Tick);
                    // The command box is converted on every pass, as the answer box is above, so
                    // edits to either take effect on the next resend.
                    byte[] myBytes = Methods._16strToHex(richTextCMD1.Text);
                    serialPort1.Write(myBytes, 0, myBytes.Length);
                    // The counter box holds a decimal count, and each write adds its byte count: 5
                    // bytes sent while the box reads 10 leaves 15.
                    textBoxSendCount.Text = (Convert.ToInt32(textBoxSendCount.Text) + myBytes.Length).ToString();
                    // The thread then spins on Timer_Flag until the timer sets it, which gives the
                    // device about 100 ms to reply before ReceAnswer is checked.
                    t.Start();
                    while (!Timer_Flag) ;
                    // Cleared right after the wait and the timer stopped, so the next pass or step
                    // starts with the flag false.
                    Timer_Flag = false;
                    t.Stop();
                    // With Answerflag false no comparison is made, so the loop keeps resending
                    // until RST_Flag is cleared.
                    if (Answerflag)
                    {
                        if (answer.Length > 0)
                        {
                            // Both outcomes zero all of ReceAnswer before the next pass; only the
                            // match also clears RST_Flag, which ends the loop.
                            if (PasswordEquals(ReceAnswer, answer))
                            {
                                for (int jj = 0; jj < ReceAnswer.Length; jj++)
                                {
                                    ReceAnswer[jj] = 0;
                                }
                                RST_Flag = false;
                                flag = true;
                            }
                            else
                            {
                                for (int jj = 0; jj < ReceAnswer.Length; jj++)
                                {
                                    ReceAnswer[jj] = 0;
                                }
                                flag = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    return false;
                }
            }
            if (flag)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Asks the device, once, to switch to the rate chosen in comboBoxSeriaBaud. It sends the
        /// 8-byte frame AA 04, then the rate as four big-endian bytes, a check byte and EF, waits
        /// one 100 ms tick, and accepts only the 3-byte reply AA 14 EF. A match moves the local
        /// port to the same rate and returns true. A mismatch, or Answerflag already false, returns
        /// false and leaves the port rate unchanged; an exception shows its message and returns
        /// false. Unlike SendCMD1andWaitRST, it makes no retry.
        /// </summary>
        private bool AutoBaudWait()
        {
            bool flag = false;
            buttonToUpdata.BackColor = Color.Red;
            try
            {
                // The expected reply is fixed here rather than read from an answer box.
                byte[] answer = new byte[3];
                Timer_Flag = false;
                answer[0] = 0xaa;//固定ACK
                answer[1] = 0x14;//20固定长度
                answer[2] = 0xef;//固定ACK
                System.Timers.Timer t = new System.Timers.Timer();
                t.Interval = 100;
                t.Elapsed += new System.Timers.ElapsedEventHandler(timerToGo_Tick);
                //组成要传输的帧并传输
                int baud = Convert.ToInt32(comboBoxSeriaBaud.Text);
                // The checksum is the byte-wise sum of the four baud bytes, truncated to 8 bits.
                // Example: 115200 = 0x0001C200 gives bytes 00 01 C2 00 and check 0xC3.
                byte check = (byte)((byte)(baud >> 24) + (byte)(baud >> 16) + (byte)(baud >> 8) + (byte)(baud));
                // Example: 9600 = 0x00002580 gives AA 04 00 00 25 80 A5 EF, where the check byte
                // is 0x25 + 0x80 = 0xA5.
                byte[] myBytes = new byte[] { 0xaa, 0x04, (byte)(baud >> 24), (byte)(baud >> 16), (byte)(baud >> 8), (byte)(baud), check, 0xef };
                serialPort1.Write(myBytes, 0, myBytes.Length);
                textBoxSendCount.Text = (Convert.ToInt32(textBoxSendCount.Text) + myBytes.Length).ToString();
                t.Start();
                while (!Timer_Flag) ;
                Timer_Flag = false;
                t.Stop();
                if (Answerflag)
                {
                    // answer is always built with three bytes, so this length test passes every
                    // time.
                    if (answer.Length > 0)
                    {
                        if (PasswordEquals(ReceAnswer, answer))
                        {
                            for (int jj = 0; jj < ReceAnswer.Length; jj++)
                            {
                                ReceAnswer[jj] = 0;
                            }
                            RST_Flag = false;
                            flag = true;
                            // The reply was read at the old rate, so the local port switches only
                            // after it has matched.
                            serialPort1.BaudRate = Convert.ToInt32(comboBoxSeriaBaud.Text.Trim());
                        }
                        else
                        {
                            for (int jj = 0; jj < ReceAnswer.Length; jj++)
                            {
                                ReceAnswer[jj] = 0;
                            }
                            flag = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }
            if (flag)
                return true;
            else
                return false;

        }

        //当搜索时间超时，跳出循环
        private void timerToGo_Tick(object sender, EventArgs e)
        {
            // Runs on a thread-pool thread when a 100 ms reply timer elapses; setting Timer_Flag
            // releases the spin in SendCMD1andWaitRST or AutoBaudWait.
            Timer_Flag = true;
        }

        //等待计时完成
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Raised by the wait timer that UpdataWork starts. Clearing RST_Flag ends the
            // SendCMD1andWaitRST loop after the configured seconds, so a device that never answers
            // makes that method return false. Because the timer repeats until it is stopped, later
            // ticks only clear the flag again.
            RST_Flag = false;
        }

        //所有更新工作放在这里，放在线程中执行
        private void UpdataWork()
        {
            // Each run begins with Answerflag true. Any step that fails sets it false, which turns
            // every later runWork call into a no-op and suppresses the completion message.
            Answerflag = true;
            ScrollFlag = false;//While中一直存在则持续刷新
            // With auto-baud on, the run starts at 9600 so that AutoBaudWait can send the target
            // rate before both sides switch.
            if (checkBoxAutoBaud.Checked)
            {
                serialPort1.BaudRate = 9600;
            }
            // With checkBoxForCMD1 on, the command-1 handshake takes the place of the first step
            // box and textBoxRun1 is not run; otherwise textBoxRun1 runs as an ordinary step.
            if (checkBoxForCMD1.Checked)
            {
                RST_Flag = true;
                System.Timers.Timer waitTimer = new System.Timers.Timer();
                // The text is a number of seconds. An empty, non-numeric or zero value is reported
                // and ends the run, as an exception on this thread would end the program.
                try
                {
                    // For example, "3" gives an interval of 3000 ms.
                    waitTimer.Interval = Convert.ToInt32(richTextBoxForTimeWait.Text) * 1000;
                }
                catch (Exception)
                {
                    MessageBox.Show("等待复位(秒)应为正整数", "错误提示");
                    ScrollFlag = true;
                    return;
                }
                // timer3_Tick clears RST_Flag when the interval elapses, which bounds how long
                // SendCMD1andWaitRST keeps resending.
                waitTimer.Elapsed += new System.Timers.ElapsedEventHandler(timer3_Tick);
                waitTimer.Enabled = true;
                if (SendCMD1andWaitRST())
                {
                    // The wait timer is stopped on both outcomes; left running, it would keep
                    // clearing RST_Flag and could cut short a later run's handshake.
                    waitTimer.Stop();
                }
                else
                {
                    // On failure the run ends here, before the baud switch and the numbered steps,
                    // and the button colour goes back to normal so the next click starts a new
                    // run.
                    MessageBox.Show("应答信号错误", "错误提示");
                    waitTimer.Stop();
                    buttonToUpdata.BackColor = SystemColors.Control;
                    return;
                }
            }
            else
            {
                if (textBoxRun1.Text != "")
                {
                    runWork(textBoxRun1);
                }
            }
            if (checkBoxAutoBaud.Checked)
            {
                // Without the acknowledgement the chip is not at the new rate, so the steps stop.
                if (!AutoBaudWait() && Answerflag)
                {
                    MessageBox.Show("应答信号错误", "错误提示");
                    Answerflag = false;
                }
            }
            // Steps 2 to 12 run in box order. An empty box is skipped, and runWork itself does
            // nothing once Answerflag has turned false.
            if (textBoxRun2.Text != "")
            {
                runWork(textBoxRun2);
            }

            if (textBoxRun3.Text != "")
            {
                runWork(textBoxRun3);
            }

            if (textBoxRun4.Text != "")
            {
                runWork(textBoxRun4);
            }

            if (textBoxRun5.Text != "")
            {
                runWork(textBoxRun5);
            }

            if (textBoxRun6.Text != "")
            {
                runWork(textBoxRun6);
            }

            if (textBoxRun7.Text != "")
            {
                runWork(textBoxRun7);
            }

            if (textBoxRun8.Text != "")
            {
                runWork(textBoxRun8);
            }

            if (textBoxRun9.Text != "")
            {
                runWork(textBoxRun9);
            }

            if (textBoxRun10.Text != "")
            {
                runWork(textBoxRun10);
            }

            if (textBoxRun11.Text != "")
            {
                runWork(textBoxRun11);
            }

            if (textBoxRun12.Text != "")
            {
                runWork(textBoxRun12);
            }
            // The completion message appears only when no step cleared Answerflag.
            if (Answerflag)
            {
                MessageBox.Show("更新完毕", "提示");
            }
            // Shared flags are reset for the next run: BarFlag false lets ProgessBarWork's loop
            // end and hide its window, and Answerflag false makes runWork ignore calls until the
            // next run sets it again.
            ScrollFlag = true;
            Answerflag = false;
            BarFlag = false;
            buttonToUpdata.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Counts ticks of timer1. When the count passes 10, on every eleventh tick, it sets
        /// receflag and starts again from 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimerCount += 1;
            if (TimerCount > 10)
            {
                receflag = true;
                TimerCount = 0;
            }
        }

        /// <summary>
        /// Shows a progress window sized by ProgessBarNum. Every 10 ms it copies ProgessBarStep
        /// into the bar, until BarFlag is cleared, and then hides the window.
        /// </summary>
        private void ProgessBarWork()
        {
            // Created on this thread but shown, updated and hidden through Invoke on the form's
            // thread: Mono's controls are not safe to touch from another thread.
            Form2 frmProgessBar = new Form2(ProgessBarNum);
            this.Invoke(new Action(() => { frmProgessBar.Show(); }));
            // BarFlag is set only after the window is shown; UpdataWork clears it at the end of a
            // run.
            BarFlag = true;
            while (BarFlag)
            {
                Thread.Sleep(10);
                // Values outside the bar's Minimum to Maximum range are skipped because
                // ProgressBar.Value throws ArgumentOutOfRangeException for them; with a Maximum of
                // 100, a step of 101 leaves the bar where it was.
                if (ProgessBarStep <= frmProgessBar.progressBar1.Maximum && ProgessBarStep >= frmProgessBar.progressBar1.Minimum)
                    this.Invoke(new Action(() => { frmProgessBar.progressBar1.Value = ProgessBarStep; }));
            }
            this.Invoke(new Action(() => { frmProgessBar.Hide(); }));
        }

        #endregion

        #region 配置文件读取和保存

        /// <summary>
        /// Loads a settings file chosen in a dialog, in the key=value format that
        /// buttonToSave_Click writes, and pushes each value into its control. Multiselect is on,
        /// but only FileName, the first chosen file, is read.
        /// </summary>
        private void button_config_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileContent = new OpenFileDialog();
            fileContent.Title = "请选择要打开的文件";
            fileContent.Multiselect = true;
            fileContent.Filter = "配置文件|*.ini";
            fileContent.FilterIndex = 1;
            fileContent.RestoreDirectory = true;
            if (fileContent.ShowDialog() == DialogResult.OK)
            {
                String FilePathch = fileContent.FileName;
                // As with Tool.init, a line without '=' or a repeated key throws. The catch shows
                // the message, but the pairs read so far are still applied below, and every key
                // not yet read falls back to its default.
                Hashtable HasStr = new Hashtable();
                if (File.Exists(FilePathch))
                {
                    try
                    {
                        string tempString = "";
                        string[] tempStrings = new string[2];
                        using (StreamReader breader = new StreamReader(FilePathch))
                        {
                            tempString = breader.ReadLine();
                            while (tempString != null)
                            {
                                tempStrings = tempString.Split(new char[] { '=' });
                                HasStr.Add(tempStrings[0], tempStrings[1]);
                                tempString = breader.ReadLine();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    // Combo boxes are matched by item text. A saved value that is not in the list
                    // gives IndexOf -1, which leaves nothing selected; a missing key selects the
                    // first item.
                    if (HasStr.ContainsKey("comboBoxSeriaBaud"))
                        comboBoxSeriaBaud.SelectedIndex = comboBoxSeriaBaud.Items.IndexOf((HasStr["comboBoxSeriaBaud"].ToString()));
                    else
                        comboBoxSeriaBaud.SelectedIndex = 0;
                    if (HasStr.ContainsKey("comboBoxStopBit"))
                        comboBoxStopBit.SelectedIndex = comboBoxStopBit.Items.IndexOf((HasStr["comboBoxStopBit"].ToString()));
                    else
                        comboBoxStopBit.SelectedIndex = 0;
                    if (HasStr.ContainsKey("comboBoxDataBit"))
                        comboBoxDataBit.SelectedIndex = comboBoxDataBit.Items.IndexOf((HasStr["comboBoxDataBit"].ToString()));
                    else
                        comboBoxDataBit.SelectedIndex = 0;
                    if (HasStr.ContainsKey("comboBoxParityCheck"))
                        comboBoxParityCheck.SelectedIndex = comboBoxParityCheck.Items.IndexOf((HasStr["comboBoxParityCheck"].ToString()));
                    else
                        comboBoxParityCheck.SelectedIndex = 0;
                    if (HasStr.ContainsKey("comboBoxCOMx"))
                        comboBoxCOMx.SelectedIndex = comboBoxCOMx.Items.IndexOf((HasStr["comboBoxCOMx"].ToString()));
                    else
                        comboBoxCOMx.SelectedIndex = 0;
                    if (HasStr.ContainsKey("comboBoxDataType"))
                        comboBoxDataType.SelectedIndex = comboBoxDataType.Items.IndexOf((HasStr["comboBoxDataType"].ToString()));
                    else
                        comboBoxDataType.SelectedIndex = 0;
                    // Text boxes whose key is missing are cleared; any text after a second '=' on
                    // a line was already dropped by Split.
                    if (HasStr.ContainsKey("textBox1"))
                        textBox1.Text = HasStr["textBox1"].ToString();
                    else
                        textBox1.Text = "";
                    if (HasStr.ContainsKey("textBox2"))
                        textBox2.Text = HasStr["textBox2"].ToString();
                    else
                        textBox2.Text = "";
                    if (HasStr.ContainsKey("textBox3"))
                        textBox3.Text = HasStr["textBox3"].ToString();
                    else
                        textBox3.Text = "";
                    if (HasStr.ContainsKey("textBox4"))
                        textBox4.Text = HasStr["textBox4"].ToString();
                    else
                        textBox4.Text = "";
                    if (HasStr.ContainsKey("textBox5"))
                        textBox5.Text = HasStr["textBox5"].ToString();
                    else
                        textBox5.Text = "";
                    if (HasStr.ContainsKey("textBox6"))
                        textBox6.Text = HasStr["textBox6"].ToString();
                    else
                        textBox6.Text = "";
                    if (HasStr.ContainsKey("textBox7"))
                        textBox7.Text = HasStr["textBox7"].ToString();
                    else
                        textBox7.Text = "";
                    if (HasStr.ContainsKey("textBox8"))
                        textBox8.Text = HasStr["textBox8"].ToString();
                    else
                        textBox8.Text = "";

                    if (HasStr.ContainsKey("richTextCMD1"))
                        richTextCMD1.Text = HasStr["richTextCMD1"].ToString();
                    else
                        richTextCMD1.Text = "";
                    if (HasStr.ContainsKey("richTextCMD2"))
                        richTextCMD2.Text = HasStr["richTextCMD2"].ToString();
                    else
                        richTextCMD2.Text = "";
                    if (HasStr.ContainsKey("richTextCMD3"))
                        richTextCMD3.Text = HasStr["richTextCMD3"].ToString();
                    else
                        richTextCMD3.Text = "";
                    if (HasStr.ContainsKey("richTextCMD4"))
                        richTextCMD4.Text = HasStr["richTextCMD4"].ToString();
                    else
                        richTextCMD4.Text = "";
                    if (HasStr.ContainsKey("richTextCMD5"))
                        richTextCMD5.Text = HasStr["richTextCMD5"].ToString();
                    else
                        richTextCMD5.Text = "";
                    if (HasStr.ContainsKey("richTextCMD6"))
                        richTextCMD6.Text = HasStr["richTextCMD6"].ToString();
                    else
                        richTextCMD6.Text = "";
                    if (HasStr.ContainsKey("richTextCMD7"))
                        richTextCMD7.Text = HasStr["richTextCMD7"].ToString();
                    else
                        richTextCMD7.Text = "";
                    if (HasStr.ContainsKey("richTextCMD8"))
                        richTextCMD8.Text = HasStr["richTextCMD8"].ToString();
                    else
                        richTextCMD8.Text = "";

                    if (HasStr.ContainsKey("richTextBoxAnswer1"))
                        richTextBoxAnswer1.Text = HasStr["richTextBoxAnswer1"].ToString();
                    else
                        richTextBoxAnswer1.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer2"))
                        richTextBoxAnswer2.Text = HasStr["richTextBoxAnswer2"].ToString();
                    else
                        richTextBoxAnswer2.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer3"))
                        richTextBoxAnswer3.Text = HasStr["richTextBoxAnswer3"].ToString();
                    else
                        richTextBoxAnswer3.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer4"))
                        richTextBoxAnswer4.Text = HasStr["richTextBoxAnswer4"].ToString();
                    else
                        richTextBoxAnswer4.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer5"))
                        richTextBoxAnswer5.Text = HasStr["richTextBoxAnswer5"].ToString();
                    else
                        richTextBoxAnswer5.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer6"))
                        richTextBoxAnswer6.Text = HasStr["richTextBoxAnswer6"].ToString();
                    else
                        richTextBoxAnswer6.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer7"))
                        richTextBoxAnswer7.Text = HasStr["richTextBoxAnswer7"].ToString();
                    else
                        richTextBoxAnswer7.Text = "";
                    if (HasStr.ContainsKey("richTextBoxAnswer8"))
                        richTextBoxAnswer8.Text = HasStr["richTextBoxAnswer8"].ToString();
                    else
                        richTextBoxAnswer8.Text = "";

                    if (HasStr.ContainsKey("textBoxAddBegin"))
                        textBoxAddBegin.Text = HasStr["textBoxAddBegin"].ToString();
                    else
                        textBoxAddBegin.Text = "";
                    if (HasStr.ContainsKey("textBoxAddEnd"))
                        textBoxAddEnd.Text = HasStr["textBoxAddEnd"].ToString();
                    else
                        textBoxAddEnd.Text = "";
                    if (HasStr.ContainsKey("textBoxFrameHead"))
                        textBoxFrameHead.Text = HasStr["textBoxFrameHead"].ToString();
                    else
                        textBoxFrameHead.Text = "";
                    if (HasStr.ContainsKey("textBoxDataLength"))
                        textBoxDataLength.Text = HasStr["textBoxDataLength"].ToString();
                    else
                        textBoxDataLength.Text = "";
                    if (HasStr.ContainsKey("textBoxFrameTail"))
                        textBoxFrameTail.Text = HasStr["textBoxFrameTail"].ToString();
                    else
                        textBoxFrameTail.Text = "";
                    // The type is set before the frame check and the checksum length. If this
                    // raises comboBoxForType_SelectedIndexChanged, the saved values applied next
                    // overwrite the resets that handler makes.
                    if (HasStr.ContainsKey("comboBoxForType"))
                        comboBoxForType.Text = HasStr["comboBoxForType"].ToString();
                    else
                        comboBoxForType.Text = "";
                    if (HasStr.ContainsKey("comboBoxFrameCheck"))
                        comboBoxFrameCheck.Text = HasStr["comboBoxFrameCheck"].ToString();
                    else
                        comboBoxFrameCheck.Text = "";
                    if (HasStr.ContainsKey("textBoxCheckoutLength"))
                        textBoxCheckoutLength.Text = HasStr["textBoxCheckoutLength"].ToString();
                    else
                        textBoxCheckoutLength.Text = "";
                    if (HasStr.ContainsKey("textBoxAnswer"))
                        textBoxAnswer.Text = HasStr["textBoxAnswer"].ToString();
                    else
                        textBoxAnswer.Text = "";

                    if (HasStr.ContainsKey("textBoxRun1"))
                        textBoxRun1.Text = HasStr["textBoxRun1"].ToString();
                    else
                        textBoxRun1.Text = "";
                    if (HasStr.ContainsKey("textBoxRun2"))
                        textBoxRun2.Text = HasStr["textBoxRun2"].ToString();
                    else
                        textBoxRun2.Text = "";
                    if (HasStr.ContainsKey("textBoxRun3"))
                        textBoxRun3.Text = HasStr["textBoxRun3"].ToString();
                    else
                        textBoxRun3.Text = "";
                    if (HasStr.ContainsKey("textBoxRun4"))
                        textBoxRun4.Text = HasStr["textBoxRun4"].ToString();
                    else
                        textBoxRun4.Text = "";
                    if (HasStr.ContainsKey("textBoxRun5"))
                        textBoxRun5.Text = HasStr["textBoxRun5"].ToString();
                    else
                        textBoxRun5.Text = "";
                    if (HasStr.ContainsKey("textBoxRun6"))
                        textBoxRun6.Text = HasStr["textBoxRun6"].ToString();
                    else
                        textBoxRun6.Text = "";
                    if (HasStr.ContainsKey("textBoxRun7"))
                        textBoxRun7.Text = HasStr["textBoxRun7"].ToString();
                    else
                        textBoxRun7.Text = "";
                    if (HasStr.ContainsKey("textBoxRun8"))
                        textBoxRun8.Text = HasStr["textBoxRun8"].ToString();
                    else
                        textBoxRun8.Text = "";
                    if (HasStr.ContainsKey("textBoxRun9"))
                        textBoxRun9.Text = HasStr["textBoxRun9"].ToString();
                    else
                        textBoxRun9.Text = "";
                    if (HasStr.ContainsKey("textBoxRun10"))
                        textBoxRun10.Text = HasStr["textBoxRun10"].ToString();
                    else
                        textBoxRun10.Text = "";
                    if (HasStr.ContainsKey("textBoxRun11"))
                        textBoxRun11.Text = HasStr["textBoxRun11"].ToString();
                    else
                        textBoxRun11.Text = "";
                    if (HasStr.ContainsKey("textBoxRun12"))
                        textBoxRun12.Text = HasStr["textBoxRun12"].ToString();
                    else
                        textBoxRun12.Text = "";
                    if (HasStr.ContainsKey("richTextBoxForTimeWait"))
                        richTextBoxForTimeWait.Text = HasStr["richTextBoxForTimeWait"].ToString();
                    else
                        richTextBoxForTimeWait.Text = "";
                    if (HasStr.ContainsKey("richTextBoxForDLY"))
                        richTextBoxForDLY.Text = HasStr["richTextBoxForDLY"].ToString();
                    else
                        richTextBoxForDLY.Text = "";
                    // Expects True or False as written by Checked.ToString(); a missing key turns
                    // the command-1 handshake on.
                    if (HasStr.ContainsKey("checkBoxForCMD1"))
                        checkBoxForCMD1.Checked = Convert.ToBoolean(HasStr["checkBoxForCMD1"].ToString());
                    else
                        checkBoxForCMD1.Checked = true;
                }
            }
        }

        /// <summary>
        /// Writes the current settings as key=value lines and replaces any existing file at the
        /// chosen path. Key order does not matter because the loader puts every pair in a
        /// Hashtable. A write failure is shown in a message box.
        /// </summary>
        private void buttonToSave_Click(object sender, EventArgs e)
        {
            string saveFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "配置文件|*.ini";//定义文件类型
            saveDialog.FilterIndex = 1;
            saveDialog.RestoreDirectory = true;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                saveFileName = saveDialog.FileName.ToString();
                try
                {
                    using (StreamWriter Wfile = new StreamWriter(saveFileName, false))
                    {
                        // Combo boxes are saved by their Text, which the loader looks up in Items
                        // to restore the selection.
                        Wfile.WriteLine("comboBoxDataBit=" + comboBoxDataBit.Text);
                        Wfile.WriteLine("comboBoxCOMx=" + comboBoxCOMx.Text);
                        Wfile.WriteLine("comboBoxStopBit=" + comboBoxStopBit.Text);
                        Wfile.WriteLine("comboBoxSeriaBaud=" + comboBoxSeriaBaud.Text);
                        Wfile.WriteLine("comboBoxParityCheck=" + comboBoxParityCheck.Text);
                        Wfile.WriteLine("comboBoxDataType=" + comboBoxDataType.Text);

                        Wfile.WriteLine("textBox1=" + textBox1.Text);
                        Wfile.WriteLine("textBox2=" + textBox2.Text);
                        Wfile.WriteLine("textBox3=" + textBox3.Text);
                        Wfile.WriteLine("textBox4=" + textBox4.Text);
                        Wfile.WriteLine("textBox5=" + textBox5.Text);
                        Wfile.WriteLine("textBox6=" + textBox6.Text);
                        Wfile.WriteLine("textBox7=" + textBox7.Text);
                        Wfile.WriteLine("textBox8=" + textBox8.Text);

                        Wfile.WriteLine("richTextCMD1=" + richTextCMD1.Text);
                        Wfile.WriteLine("richTextCMD2=" + richTextCMD2.Text);
                        Wfile.WriteLine("richTextCMD3=" + richTextCMD3.Text);
                        Wfile.WriteLine("richTextCMD4=" + richTextCMD4.Text);
                        Wfile.WriteLine("richTextCMD5=" + richTextCMD5.Text);
                        Wfile.WriteLine("richTextCMD6=" + richTextCMD6.Text);
                        Wfile.WriteLine("richTextCMD7=" + richTextCMD7.Text);
                        Wfile.WriteLine("richTextCMD8=" + richTextCMD8.Text);

                        Wfile.WriteLine("richTextBoxAnswer1=" + richTextBoxAnswer1.Text);
                        Wfile.WriteLine("richTextBoxAnswer2=" + richTextBoxAnswer2.Text);
                        Wfile.WriteLine("richTextBoxAnswer3=" + richTextBoxAnswer3.Text);
                        Wfile.WriteLine("richTextBoxAnswer4=" + richTextBoxAnswer4.Text);
                        Wfile.WriteLine("richTextBoxAnswer5=" + richTextBoxAnswer5.Text);
                        Wfile.WriteLine("richTextBoxAnswer6=" + richTextBoxAnswer6.Text);
                        Wfile.WriteLine("richTextBoxAnswer7=" + richTextBoxAnswer7.Text);
                        Wfile.WriteLine("richTextBoxAnswer8=" + richTextBoxAnswer8.Text);

                        Wfile.WriteLine("textBoxAddBegin=" + textBoxAddBegin.Text);
                        Wfile.WriteLine("textBoxAddEnd=" + textBoxAddEnd.Text);
                        Wfile.WriteLine("textBoxFrameHead=" + textBoxFrameHead.Text);
                        Wfile.WriteLine("textBoxDataLength=" + textBoxDataLength.Text);
                        Wfile.WriteLine("textBoxCheckoutLength=" + textBoxCheckoutLength.Text);
                        Wfile.WriteLine("textBoxFrameTail=" + textBoxFrameTail.Text);
                        Wfile.WriteLine("comboBoxFrameCheck=" + comboBoxFrameCheck.Text);
                        Wfile.WriteLine("textBoxAnswer=" + textBoxAnswer.Text);

                        // Step boxes are saved as typed; runWork later reads each one as a decimal
                        // step number.
                        Wfile.WriteLine("textBoxRun1=" + textBoxRun1.Text);
                        Wfile.WriteLine("textBoxRun2=" + textBoxRun2.Text);
                        Wfile.WriteLine("textBoxRun3=" + textBoxRun3.Text);
                        Wfile.WriteLine("textBoxRun4=" + textBoxRun4.Text);
                        Wfile.WriteLine("textBoxRun5=" + textBoxRun5.Text);
                        Wfile.WriteLine("textBoxRun6=" + textBoxRun6.Text);
                        Wfile.WriteLine("textBoxRun7=" + textBoxRun7.Text);
                        Wfile.WriteLine("textBoxRun8=" + textBoxRun8.Text);
                        Wfile.WriteLine("textBoxRun9=" + textBoxRun9.Text);
                        Wfile.WriteLine("textBoxRun10=" + textBoxRun10.Text);
                        Wfile.WriteLine("textBoxRun11=" + textBoxRun11.Text);
                        Wfile.WriteLine("textBoxRun12=" + textBoxRun12.Text);
                        Wfile.WriteLine("richTextBoxForTimeWait=" + richTextBoxForTimeWait.Text);
                        Wfile.WriteLine("richTextBoxForDLY=" + richTextBoxForDLY.Text);
                        // Stored as True or False, the form that Convert.ToBoolean reads back.
                        Wfile.WriteLine("checkBoxForCMD1=" + checkBoxForCMD1.Checked.ToString());
                        Wfile.WriteLine("comboBoxForType=" + comboBoxForType.Text);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Resets the checksum settings whenever the type changes: length 1, editable, sum check.
        /// 92系列 offers sum or none, and RD8系列 adds CRC; each also gets its own wording in textBox2.
        /// Any other type keeps the current list and label.
        /// </summary>
        private void comboBoxForType_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxCheckoutLength.ReadOnly = false;
            textBoxCheckoutLength.Text = "1";
            comboBoxFrameCheck.Text = "数据累加和校验";
            if (comboBoxForType.Text == "92系列")
            {
                textBox2.Text = "发送起始地址";
                comboBoxFrameCheck.Items.Clear();
                comboBoxFrameCheck.Items.Add("数据累加和校验");
                comboBoxFrameCheck.Items.Add("无校验位");
            }
            else if (comboBoxForType.Text == "RD8系列")
            {
                textBox2.Text = "发送起始地址并将全部CODE擦除";
                comboBoxFrameCheck.Items.Clear();
                comboBoxFrameCheck.Items.Add("数据累加和校验");
                comboBoxFrameCheck.Items.Add("数据CRC校验");
                comboBoxFrameCheck.Items.Add("无校验位");
                // Set again after the list is rebuilt, so that the sum check is chosen from the
                // new items.
                comboBoxFrameCheck.Text = "数据累加和校验";
            }
        }

        /// <summary>
        /// Sets the checksum length for the chosen check: CRC uses 4 bytes, sum uses 1 and none
        /// uses 0. Only the sum length stays editable. CRC is offered only for RD8系列, so the 92系列
        /// branch handles just sum and none.
        /// </summary>
        private void comboBoxFrameCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxForType.Text == "RD8系列")
            {
                if (comboBoxFrameCheck.Text == "数据CRC校验")
                {
                    textBoxCheckoutLength.Text = "4";
                    textBoxCheckoutLength.ReadOnly = true;
                }
                else if (comboBoxFrameCheck.Text == "数据累加和校验")
                {
                    textBoxCheckoutLength.Text = "1";
                    textBoxCheckoutLength.ReadOnly = false;
                }
                else if (comboBoxFrameCheck.Text == "无校验位")
                {
                    textBoxCheckoutLength.Text = "0";
                    textBoxCheckoutLength.ReadOnly = true;
                }
            }
            if (comboBoxForType.Text == "92系列")
            {
                if (comboBoxFrameCheck.Text == "数据累加和校验")
                {
                    textBoxCheckoutLength.Text = "1";
                    textBoxCheckoutLength.ReadOnly = false;
                }
                else if (comboBoxFrameCheck.Text == "无校验位")
                {
                    textBoxCheckoutLength.Text = "0";
                    textBoxCheckoutLength.ReadOnly = true;
                }
            }
        }

        #endregion

        #region 附属工作
        /// <summary>
        /// TEA加密函数(用64位密钥加密32位数据)
        /// </summary>
        private void Encrypt(ref Byte firstChunk0, ref Byte firstChunk1, ref Byte secondChunk0, ref Byte secondChunk1, ushort[] key)
        {
            // Encrypts two 16-bit halves in place over 32 rounds with a four-word key, so key
            // needs at least four entries. Each pair of bytes is joined high byte first, so 0x12
            // and 0x34 make 0x1234, and the results are split back the same way.
            ushort i;
            ushort firstChunk = Convert.ToUInt16((firstChunk0 << 8) + firstChunk1);
            ushort secondChunk = Convert.ToUInt16((secondChunk0 << 8) + secondChunk1);
            ushort sum = 0x0;
            ushort delta = 0x9e37; /* a key schedule constant */
            for (i = 0; i < 0x20; i++) /* basic cycle start */
            {
                // sum grows by delta each round and wraps at 16 bits, because the compound
                // assignment to ushort drops the carry.
                sum += delta;
                // Each update is computed in int and cast to ushort, which keeps the low 16 bits.
                // The first half mixes in key[0] and key[1] and the second half key[2] and key[3];
                // the second update uses the first half already changed in this round.
                firstChunk += (ushort)(((secondChunk << 4) + key[0]) ^ (secondChunk + sum) ^ (secondChunk + key[1]));
                secondChunk += (ushort)((firstChunk + key[2]) ^ (firstChunk + sum) ^ ((firstChunk >> 5) + key[3]));
            }
            // Written back through the ref parameters, so the caller's four bytes hold the
            // encrypted result.
            firstChunk0 = (Byte)(firstChunk >> 8);
            firstChunk1 = (Byte)(firstChunk);
            secondChunk0 = (Byte)(secondChunk >> 8);
            secondChunk1 = (Byte)(secondChunk);
        }
        /// <summary>
        /// HexAddr is placed in the line as written and is also parsed as hex for the checksum;
        /// each token of HexBuff is one two-digit hex byte.
        /// </summary>
        private string HexValueDeal(string HexBuff, string HexAddr)
        {

            // Builds one hex-record text line from space-separated byte tokens. The format is ':'
            // + byte count + address + type "00" + data + checksum. Example: HexBuff "12 00 34"
            // and HexAddr "0100" give sum 0x03+0x01+0x00+0x46 = 0x4A, checksum 0x100-0x4A=0xB6,
            // and the line ":03010000120034B6".
            HexBuff = HexBuff.Trim();
            string[] HexTemp = HexBuff.Split(' ');
            // The count is formatted as two hex digits, so 16 tokens give "10".
            HexBuff = ":" + HexTemp.Length.ToString("X2") + HexAddr + "00";
            int HexSum = 0;
            // The count and the address's high and low bytes go into the sum; type 00 adds nothing.
            HexSum += HexTemp.Length + Convert.ToInt32(HexAddr, 16) / 256 + Convert.ToInt32(HexAddr, 16) % 256;
            for (int HexCount = 0; HexCount < HexTemp.Length; HexCount++)
            {
                // "00" tokens are skipped because they add nothing and trimming their zeros would
                // leave no digits to parse. Other tokens lose their leading zero, so "05" becomes
                // "5" before parsing.
                if (HexTemp[HexCount] != "00")
                {
                    HexSum += Convert.ToInt32(HexTemp[HexCount].TrimStart('0'), 16);
                }
                HexBuff += HexTemp[HexCount];
            }
            // This is the two's complement of the low byte of the sum. A low byte of 0 gives 256,
            // and the cast to Byte turns that into "00".
            HexSum = (256 - (Byte)HexSum);
            HexBuff += ((Byte)HexSum).ToString("X2");
            return HexBuff;
        }
        #endregion

    }
}
