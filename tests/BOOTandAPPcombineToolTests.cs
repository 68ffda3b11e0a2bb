/*
 * Drives BOOTandAPPcombineTool.Form1 through its private methods by reflection. Each test gets a
 * fresh form and its own temp folder, writes hex or bin input there, and feeds it to the file
 * readers together with the RichTextBox to fill. It then checks the pane text, the Tool.init
 * contents, the window layout or the hex records built from pane rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.Reflect;
using Form1 = BOOTandAPPcombineTool.Form1;

namespace Tests
{
    public class BOOTandAPPcombineToolTests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        string Pane(string name) => Get<RichTextBox>(form, name).Text;

        string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// ReadHex and ReadBin always write in.hex or in.bin in the test folder, so a second call
        /// in one test overwrites the first file after it has been read.
        /// </summary>
        void ReadHex(string text, string pane = "richTextBoxBOOT")
        {
            using (FileStream fs = File.OpenRead(Write("in.hex", text)))
                Call(form, "ReadHexFile", "in.hex", fs, Get<RichTextBox>(form, pane));
        }

        void ReadBin(byte[] data, string pane = "richTextBoxAPP")
        {
            string path = Path.Combine(dir, "in.bin");
            File.WriteAllBytes(path, data);
            using (FileStream fs = File.OpenRead(path))
                Call(form, "ReadBinFile", "in.bin", fs, Get<RichTextBox>(form, pane));
        }

        [Fact]
        public void StartOpensCompactWindowScaledToScreen()
        {
            form.Show();
            Assert.DoesNotContain(new[] { "richTextBoxBOOT", "richTextBoxAPP", "richTextBoxCombine" }, pane => Get<RichTextBox>(form, pane).Visible);
            Assert.False(Get<Label>(form, "labelForCombine").Visible);
            // The height limit is 186 pixels per 1080 of screen height, so a 1440-high screen
            // allows 248.
            Assert.True(form.Height <= (int)(186d / 1080 * Screen.PrimaryScreen.Bounds.Height));
        }

        [Fact]
        public void ImportBootHexFillsPaneAndRemembersFolder()
        {
            string init = Write("Tool.init", "");
            ReadHex(":0400000001020304F2\n:00000001FF\n");
            var path = Get<TextBox>(form, "textBoxForBOOT");
            path.Text = Path.Combine(dir, "in.hex");
            // WriteToolInit stores the folder of the path text, not the file itself, as the
            // assertion below shows.
            Call(form, "WriteToolInit", init, "BootOpenAddress", path);
            Assert.Equal("01 02 03 04", Pane("richTextBoxBOOT"));
            Assert.Equal("BootOpenAddress=" + dir, File.ReadAllText(init).Trim());
        }

        [Fact]
        public void ImportAppBinFillsPaneAndKeepsOtherKeys()
        {
            string init = Write("Tool.init", "BootOpenAddress=/boot\n");
            ReadBin(Enumerable.Range(0, 20).Select(i => (byte)i).ToArray());
            var path = Get<TextBox>(form, "textBoxForAPP");
            path.Text = Path.Combine(dir, "in.bin");
            Call(form, "WriteToolInit", init, "APPOpenAddress", path);
            Assert.Equal("00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F\n10 11 12 13", Pane("richTextBoxAPP"));
            // The lines are sorted before comparing because only their presence matters; the
            // existing BootOpenAddress line survives the write of APPOpenAddress.
            Assert.Equal(new[] { "APPOpenAddress=" + dir, "BootOpenAddress=/boot" }, File.ReadAllLines(init).OrderBy(l => l));
        }

        [Fact]
        public void CombineRowsBecomeHexRecordsIncludingZeroRows()
        {
            ReadHex(":0100000011EE\n:00000001FF\n", "richTextBoxBOOT");
            ReadHex(":10000000AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA50\n:01002000BB24\n:00000001FF\n", "richTextBoxAPP");
            // Lays the BOOT pane text over the start of the APP pane text: BOOT is "11", so the
            // first "AA" is replaced, giving row 0 as "11" followed by 15 AA.
            string merged = Pane("richTextBoxBOOT") + Pane("richTextBoxAPP").Substring(Pane("richTextBoxBOOT").Length);
            // Each row's address is its index times 16 in four hex digits (0000, 0010, 0020), so
            // the all-zero gap row before the record at 0x20 still becomes a full record.
            string[] records = merged.Split('\n').Select((row, i) => (string)Call(form, "HexValueDeal", row, (i * 16).ToString("X4"))).ToArray();
            Assert.Equal(new[] { ":1000000011AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAE9", ":1000100000000000000000000000000000000000E0", ":01002000BB24" }, records);
        }

        [Fact]
        public void CtrlTShowsPanesAndCtrlUHidesThem()
        {
            form.Show();
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.T));
            Assert.True(Get<RichTextBox>(form, "richTextBoxAPP").Visible);
            int wide = form.Width;
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.U));
            Assert.False(Get<RichTextBox>(form, "richTextBoxAPP").Visible);
            Assert.True(form.Width < wide);
        }

        [Fact]
        public void HexParsingSkipsExtendedAddressAndOtherLinesAndStopsAtEnd()
        {
            // The comment line and the type 04 record are skipped, and the 01 end record stops
            // parsing, so the record after it adds nothing.
            ReadHex("; note\n:020000040800F2\n:020000001234B8\n:00000001FF\n:0100000099\n");
            Assert.Equal("12 34", Pane("richTextBoxBOOT"));
        }

        [Fact]
        public void HexRecordsArePlacedByOffsetWithGapsAsZero()
        {
            ReadHex(":010012007776\n:0100000011EE\n:00000001FF\n");
            // Byte 0x77 at offset 0x12 lands in row 1, column 2, even though it comes first in the
            // file.
            Assert.Equal("11 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00\n00 00 77", Pane("richTextBoxBOOT"));
        }

        [Fact]
        public void RecordChecksumCoversCountAddressAndData()
        {
            // The checksum is the two's complement of the byte sum: 02+00+10+00+01+02 = 0x15, and
            // 0x100-0x15 = 0xEB.
            Assert.Equal(":020010000102EB", Call(form, "HexValueDeal", "01 02", "0010"));
            Assert.Equal(":0100000000FF", Call(form, "HexValueDeal", "00", "0000"));
        }

        [Fact]
        public void BinRowsEndWithoutNewlineOnFullRow()
        {
            ReadBin(new byte[32]);
            // 32 bytes make exactly two 16-byte rows with no trailing empty line.
            Assert.Equal(2, Pane("richTextBoxAPP").Split('\n').Length);
            Assert.False(Pane("richTextBoxAPP").EndsWith("\n"));
        }
    }
}
