using System;

namespace JalvoDex
{
    /// <summary>
    /// Form1 的公共转换函数。
    /// </summary>
    public static class Methods
    {
        /// <summary>
        /// 16进制文本转字节数组，允许空格，两个字符一个字节。例："AA 14 EF" 得 AA 14 EF，"" 得空数组。
        /// </summary>
        public static byte[] _16strToHex(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
    }
}
