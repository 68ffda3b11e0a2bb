/*
 * Progress window whose bar maximum is fixed once, at construction.
 */
using System.Windows.Forms;

namespace JalvoDex
{
    /// <summary>
    /// 下载进度窗口：Form1.ProgessBarWork 显示它，并按已发送的帧数更新 progressBar1。
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2(int max)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates progressBar1.
            progressBar1.Maximum = max;
        }
    }
}
