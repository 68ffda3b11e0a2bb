/*
 * Drives JalvoDex.Form1 through its private members by reflection, against a python script that
 * serves a serial link at a path in the temp folder. The script answers by a rules file and logs
 * each frame it receives to device.log, one hex line per frame. Blocking protocol steps run on a
 * worker thread through OnWorker while the test thread pumps window messages. Asserts then read
 * the panes, the form fields and the log. Dispose closes the port, clears BarFlag, disposes the
 * form, kills the script and deletes the temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Tests.Reflect;
using Form1 = JalvoDex.Form1;

namespace Tests
{
    public class JalvoDexTests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        /// <summary>
        /// Null until OpenDevice starts the script; Dispose only kills it when set.
        /// </summary>
        Process device;

        public JalvoDexTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            Get<System.IO.Ports.SerialPort>(form, "serialPort1").Close();
            Set(form, "BarFlag", false);
            form.Dispose();
            if (device != null)
            {
                device.Kill();
                device.WaitForExit();
            }
            Directory.Delete(dir, true);
        }

        T Control<T>(string name) => Get<T>(form, name);

        void Text(string name, string text) => Control<System.Windows.Forms.Control>(name).Text = text;

        string Log => string.Join("\n", File.ReadAllLines(Path.Combine(dir, "device.log")));

        /// <summary>
        /// Walks up from the test binary folder one directory per pass until a stubs folder holding
        /// the file exists; TrimEnd stops a trailing slash from making GetDirectoryName return the
        /// same folder.
        /// </summary>
        static string Stubs(string file)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", file)))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            return Path.Combine(root, "stubs", file);
        }

        /// <summary>Starts the device stand-in with these rules and opens its port with the open button.</summary>
        void OpenDevice(string rules)
        {
            // Fails at once unless LD_PRELOAD names ptyserial.
            Assert.Contains("ptyserial", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            File.WriteAllText(Path.Combine(dir, "rules"), rules);
            string link = Path.Combine(dir, "ttyUSB");
            device = Process.Start("python3", string.Join(" ", Stubs("device.py"), link, Path.Combine(dir, "rules"), Path.Combine(dir, "device.log")));
            // Waits up to five seconds for the script to create the link before the form's port
            // box is pointed at it.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(link), 5000));
            Text("comboBoxCOMx", link);
            Call(form, "buttonToOpenCOM_Click", null, EventArgs.Empty);
        }

        /// <summary>Runs a step on its own thread, as UpdataWork does, while this thread handles the window's messages.</summary>
        T OnWorker<T>(Func<T> step)
        {
            T result = default(T);
            Exception error = null;
            var worker = new Thread(() => { try { result = step(); } catch (Exception ex) { error = ex; } }) { IsBackground = true };
            worker.Start();
            // Join(10) returns false while the worker runs, and DoEvents lets the form handle
            // messages between checks, so work the worker posts to the window can complete. An
            // exception from the worker is rethrown here so the test fails on it.
            while (!worker.Join(10))
                Application.DoEvents();
            return error == null ? result : throw error;
        }

        void WaitFor(Func<bool> condition)
        {
            // At most 500 rounds of 10 ms, about five seconds, pumping messages each round; the
            // final Assert fails the test if the condition never held.
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        void SetFrame(string check, string length, string begin, string end, string dataLength)
        {
            Text("textBoxFrameHead", "A5");
            Text("textBoxFrameTail", "5A");
            Text("textBoxAnswer", "");
            Text("textBoxAddBegin", begin);
            Text("textBoxAddEnd", end);
            Text("textBoxDataLength", dataLength);
            // Series 1 is the one whose check list includes CRC.
            Control<ComboBox>("comboBoxForType").SelectedIndex = 1;
            Text("comboBoxFrameCheck", check);
            Text("textBoxCheckoutLength", length);
        }

        [Fact]
        public void StartOpensFirstTabAndTabClickResizes()
        {
            var tabs = Control<TabControl>("tabControl1");
            Assert.Equal(0, tabs.SelectedIndex);
            // Width is a fixed fraction of screen width: on a 1920-wide screen, 0.2671875 gives
            // 513 pixels, and after the tab click 0.5510416666666667 gives 1058.
            Assert.Equal((int)(0.2671875 * Screen.PrimaryScreen.Bounds.Width), form.Width);
            tabs.SelectedIndex = 1;
            Call(form, "tabControl1_Click", tabs, EventArgs.Empty);
            Assert.Equal((int)(0.5510416666666667 * Screen.PrimaryScreen.Bounds.Width), form.Width);
        }

        [Fact]
        public void ChipSeriesAndCheckTypeSetTheCheckLength()
        {
            var series = Control<ComboBox>("comboBoxForType");
            var check = Control<ComboBox>("comboBoxFrameCheck");
            var length = Control<TextBox>("textBoxCheckoutLength");
            series.SelectedIndex = 1;
            Assert.Equal(new[] { "数据累加和校验", "数据CRC校验", "无校验位" }, check.Items.Cast<string>());
            check.Text = "数据CRC校验";
            // CRC fixes the check length at 4 and locks the box, no check fixes it at 0, and sum
            // check sets 1 and leaves it editable.
            Assert.Equal(("4", true), (length.Text, length.ReadOnly));
            check.Text = "无校验位";
            Assert.Equal(("0", true), (length.Text, length.ReadOnly));
            check.Text = "数据累加和校验";
            Assert.Equal(("1", false), (length.Text, length.ReadOnly));
            series.SelectedIndex = 0;
            Assert.Equal(new[] { "数据累加和校验", "无校验位" }, check.Items.Cast<string>());
        }

        [Fact]
        public void PortOpensAndClosesWithTheButton()
        {
            OpenDevice("");
            var port = Control<System.IO.Ports.SerialPort>("serialPort1");
            Assert.True(port.IsOpen);
            Assert.Equal("关闭串口", Control<Button>("buttonToOpenCOM").Text);
            Call(form, "buttonToOpenCOM_Click", null, EventArgs.Empty);
            Assert.False(port.IsOpen);
            Assert.Equal("打开串口", Control<Button>("buttonToOpenCOM").Text);
        }

        [Fact]
        public void SendTestSendsHexAndTextAndShowsTheEcho()
        {
            OpenDevice("");
            Text("richTextBoxForSendTest", "A1B2");
            // Ctrl+Return in the send box sends like the button; with empty rules the received
            // pane shows the sent bytes back, each followed by a space.
            Call(form, "richTextBoxForSendTest_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.Return));
            WaitFor(() => Control<RichTextBox>("richTextBoxReceData").Text.Contains("A1 B2 "));
            Control<ComboBox>("comboBoxForSendType").SelectedIndex = 1;
            Text("richTextBoxForSendTest", "Hi");
            Call(form, "buttonForSendTest_Click", null, EventArgs.Empty);
            WaitFor(() => Control<RichTextBox>("richTextBoxReceData").Text.Contains("48 69 "));
            Assert.Equal("A1 B2\n48 69", Log);
            // The send count totals bytes across both sends: 2 + 2 = 4.
            Assert.Equal("4", Control<TextBox>("textBoxSendCount").Text);
        }

        [Fact]
        public void SendTypeSwitchConvertsTextAndHexRefusesOtherCharacters()
        {
            var type = Control<ComboBox>("comboBoxForSendType");
            type.SelectedIndex = 1;
            Text("richTextBoxForSendTest", "AB1");
            type.SelectedIndex = 0;
            // Switching to hex turns text into character codes, so A, B and 1 become 41 42 31;
            // switching back restores the text.
            Assert.Equal("414231", Control<RichTextBox>("richTextBoxForSendTest").Text);
            type.SelectedIndex = 1;
            Assert.Equal("AB1", Control<RichTextBox>("richTextBoxForSendTest").Text);
            Assert.Matches(Get<Regex>(form, "reHexNumber"), "A1 B2");
            Assert.DoesNotMatch(Get<Regex>(form, "reHexNumber"), "a1B2");
        }

        [Fact]
        public void DownloadRunsHandshakeAutoBaudAndStepsAgainstTheStandIn()
        {
            // The rules file sets the script's answer to each command; 115200 is the rate the port
            // must end on after AutoBaudWait.
            OpenDevice(File.ReadAllText(Stubs("device.rules")));
            Control<ComboBox>("comboBoxSeriaBaud").Text = "115200";
            Text("richTextCMD1", "A5 5A 01");
            Text("richTextBoxAnswer1", "5A A5 01");
            Text("richTextCMD2", "A5 5A 02 00 00");
            Text("richTextBoxAnswer2", "5A A5 02");
            Text("richTextCMD3", "A5 5A 03");
            Text("richTextBoxAnswer3", "5A A5 03");
            SetFrame("数据CRC校验", "4", "0", "FFFF", "16");
            Text("textBoxFrameHead", "A5 5A 10");
            Text("textBoxFrameTail", "0D");
            Text("textBoxAnswer", "5A A5 10");
            Text("richTextBoxCode", "10 11 12 13 14 15 16 17 18 19 1A 1B 1C 1D 1E 1F\n20 21 22 23");
            Text("textBoxRun2", "2");
            Text("textBoxRun3", "9");
            Text("textBoxRun4", "3");
            Set(form, "Answerflag", true);
            Set(form, "RST_Flag", true);
            // The one-shot timer calls timer3_Tick five seconds in, while the CMD1 wait runs, and
            // is disposed once that wait returns.
            using (new System.Threading.Timer(_ => Call(form, "timer3_Tick", null, EventArgs.Empty), null, 5000, Timeout.Infinite))
                Assert.True(OnWorker(() => (bool)Call(form, "SendCMD1andWaitRST")));
            Assert.True(OnWorker(() => (bool)Call(form, "AutoBaudWait")));
            Assert.Equal(115200, Control<System.IO.Ports.SerialPort>("serialPort1").BaudRate);
            foreach (string step in new[] { "textBoxRun2", "textBoxRun3", "textBoxRun4" })
                OnWorker(() => Call(form, "runWork", Control<TextBox>(step)));
            Assert.True(Get<bool>(form, "Answerflag"));
            // Each data frame is the head, 16 data bytes, four CRC bytes and the tail 0D. The
            // second frame holds the last four code bytes, 20 to 23, padded with twelve FF up to
            // the 16-byte data length.
            Assert.Equal(string.Join("\n",
                "A5 5A 01",
                "AA 04 00 01 C2 00 C3 EF",
                "A5 5A 02 00 00",
                "A5 5A 10 10 11 12 13 14 15 16 17 18 19 1A 1B 1C 1D 1E 1F F4 A7 FD 67 0D",
                "A5 5A 10 20 21 22 23 FF FF FF FF FF FF FF FF FF FF FF FF 28 48 77 F5 0D",
                "A5 5A 03"), Log);
            // Two data frames were sent and ProgessBarStep ends at 2.
            Assert.Equal(2, Get<int>(form, "ProgessBarStep"));
        }

        [Fact]
        public void PressingUpdateAgainStopsTheCmd1Wait()
        {
            // The script answers CMD1 with 5A A5 FF instead of the expected 5A A5 01, so the wait
            // keeps sending CMD1.
            OpenDevice("A5 5A 01=5A A5 FF");
            Text("richTextCMD1", "A5 5A 01");
            Text("richTextBoxAnswer1", "5A A5 01");
            Set(form, "Answerflag", true);
            Set(form, "RST_Flag", true);
            bool? answered = null;
            var worker = new Thread(() => answered = (bool)Call(form, "SendCMD1andWaitRST")) { IsBackground = true };
            worker.Start();
            // Waits until the log holds at least three lines, meaning CMD1 went out repeatedly,
            // before pressing the button.
            WaitFor(() => File.Exists(Path.Combine(dir, "device.log")) && Log.Split('\n').Length >= 3);
            Call(form, "buttonToUpdata_Click", null, EventArgs.Empty);
            WaitFor(() => !worker.IsAlive);
            Assert.False(answered);
            // Stopping makes the wait return false and resets the button to the system control
            // colour.
            Assert.Equal(System.Drawing.SystemColors.Control, Control<Button>("buttonToUpdata").BackColor);
        }

        /// <summary>
        /// Sum check with begin 2, end 5 and data length 3: frame 1 carries F0 F0 22 with sum 0x202
        /// as 02 02, and frame 2 carries 33 padded with FF FF, sum 0x231 as 02 31. With no check
        /// and end FFFF, the frames stop at the end of the code: 01 80 F0 F0, then 22 33 FF FF.
        /// </summary>
        [Theory]
        [InlineData("数据累加和校验", "2", "2", "5", "3", "A5 F0 F0 22 02 02 5A\nA5 33 FF FF 02 31 5A")]
        [InlineData("无校验位", "0", "0", "FFFF", "4", "A5 01 80 F0 F0 5A\nA5 22 33 FF FF 5A")]
        public void DataFramesCarryHeadDataCheckAndTail(string check, string length, string begin, string end, string dataLength, string frames)
        {
            OpenDevice("");
            SetFrame(check, length, begin, end, dataLength);
            Text("richTextBoxCode", "01 80 F0 F0\n22 33");
            Set(form, "Answerflag", true);
            OnWorker(() => Call(form, "DataPackSend"));
            Assert.True(Get<bool>(form, "Answerflag"));
            Assert.Equal(frames, Log);
        }

        [Fact]
        public void PasswordEqualsNeedsSameLengthAndBytes()
        {
            Assert.True((bool)Call(form, "PasswordEquals", new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False((bool)Call(form, "PasswordEquals", new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            // A trailing zero byte still makes the keys differ, because the lengths must match as
            // well.
            Assert.False((bool)Call(form, "PasswordEquals", new byte[] { 1, 2 }, new byte[] { 1, 2, 0 }));
        }

        [Fact]
        public void HexTextBecomesBytes()
        {
            Assert.Equal(new byte[] { 0xAA, 0x14, 0xEF }, JalvoDex.Methods._16strToHex("AA 14 EF"));
            // Spaces are optional and lowercase digits are accepted; empty text gives an empty
            // array.
            Assert.Equal(new byte[] { 0xAA, 0x14 }, JalvoDex.Methods._16strToHex("aa14"));
            Assert.Empty(JalvoDex.Methods._16strToHex(""));
        }

        [Fact]
        public void HexAndBinImagesShowAsRowsWithAddresses()
        {
            File.WriteAllText(Path.Combine(dir, "a.hex"), ":020000040800F2\n:010012007776\n:020000001234B8\n:00000001FF\n:0100000099\n");
            using (FileStream fs = File.OpenRead(Path.Combine(dir, "a.hex")))
                Call(form, "ReadHexFile", fs);
            Assert.Equal("12 34 00 00 00 00 00 00 00 00 00 00 00 00 00 00\n00 00 77", Control<RichTextBox>("richTextBoxCode").Text);
            Assert.Equal("00000000:\n00000010:", Control<RichTextBox>("richTextBoxAddr").Text);
            File.WriteAllBytes(Path.Combine(dir, "a.bin"), new byte[32]);
            using (FileStream fs = File.OpenRead(Path.Combine(dir, "a.bin")))
                Call(form, "ReadBinFile", fs);
            Assert.Equal(2, Control<RichTextBox>("richTextBoxCode").Text.Split('\n').Length);
            Assert.Equal("00000000:\n00000010:", Control<RichTextBox>("richTextBoxAddr").Text);
        }

        [Fact]
        public void ImportedFileIsRememberedAndLoadedAgainByTheUpdateButton()
        {
            // Tool.init is built from Application.StartupPath, outside the temp folder, so Dispose
            // does not remove it and it carries over between tests.
            string init = Application.StartupPath + "\\Tool.init";
            string image = Path.Combine(dir, "image.hex");
            File.WriteAllText(image, ":03000000AABBCCCC\n:00000001FF\n");
            Set(form, "FilePath", image);
            Set(form, "FileType", "HEX");
            Call(form, "ImportFile");
            // Here the full file path is stored, not its folder, together with the file type.
            Assert.Equal(new[] { "FileOpenAddress=" + image, "FileType=HEX" }, File.ReadAllLines(init));
            Assert.Equal("AA BB CC", Control<RichTextBox>("richTextBoxCode").Text);
            Text("richTextBoxCode", "");
            Set(form, "FilePath", "");
            Control<Button>("buttonToUpdata").BackColor = System.Drawing.Color.Red;
            // With FilePath empty and the button red, the update click reloads the image named in
            // Tool.init into the code pane.
            Call(form, "buttonToUpdata_Click", null, EventArgs.Empty);
            Assert.Equal("AA BB CC", Control<RichTextBox>("richTextBoxCode").Text);
        }

        [Fact]
        public void UpdateWithoutToolInitCreatesItAndLeavesTheImage()
        {
            string init = Application.StartupPath + "\\Tool.init";
            File.Delete(init);
            string image = Path.Combine(dir, "image.hex");
            File.WriteAllText(image, ":0100000011EE\n:00000001FF\n");
            Set(form, "FilePath", image);
            Control<Button>("buttonToUpdata").BackColor = System.Drawing.Color.Red;
            Call(form, "buttonToUpdata_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(init));
            // The update click reads the image without changing it.
            Assert.Equal(":0100000011EE\n:00000001FF\n", File.ReadAllText(image));
            Assert.Equal("11", Control<RichTextBox>("richTextBoxCode").Text);
        }

        [Fact]
        public void EncryptThenDecryptWithTheSameKeyGivesTheImageBack()
        {
            ushort[] key = { 0x1234, 0x5678, 0x9ABC, 0xDEF0 };
            object[] block = { (byte)0x01, (byte)0x02, (byte)0x03, (byte)0x04, key };
            // Reflection writes by-reference arguments back into this array, which is why the
            // asserts read the changed bytes from block.
            Call(form, "Encrypt", block);
            Assert.NotEqual(new byte[] { 1, 2, 3, 4 }, block.Take(4).Cast<byte>());
            Call(form, "Decrypt", block);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, block.Take(4).Cast<byte>());
        }

        [Fact]
        public void RecordChecksumCoversCountAddressAndData()
        {
            Assert.Equal(":03010000120034B6", Call(form, "HexValueDeal", "12 00 34", "0100"));
            // Sixteen zero bytes at 0x0010 sum to 0x10+0x10 = 0x20, so the checksum is 0xE0.
            Assert.Equal(":1000100000000000000000000000000000000000E0", Call(form, "HexValueDeal", string.Join(" ", Enumerable.Repeat("00", 16)), "0010"));
        }

        [Fact]
        public void KeyIsGeneratedAsSixteenHexDigitsAndTypingTakesOnlyHex()
        {
            Call(form, "buttonForGenerator_Click", null, EventArgs.Empty);
            Assert.Matches("^[0-9A-F]{16}$", Control<RichTextBox>("richTextBoxEncryption").Text);
            // Digits, uppercase A-F and backspace pass through; lowercase letters, other letters
            // and space are swallowed by setting Handled.
            foreach (char c in "09AF\b")
            {
                var press = new KeyPressEventArgs(c);
                Call(form, "richTextBoxEncryption_KeyPress", null, press);
                Assert.False(press.Handled);
            }
            foreach (char c in "aGz ")
            {
                var press = new KeyPressEventArgs(c);
                Call(form, "richTextBoxEncryption_KeyPress", null, press);
                Assert.True(press.Handled);
            }
        }
    }
}
