/*
 * Starts the tool: turns on visual styles, sets the text rendering default, then runs Form1's
 * message loop until the window closes.
 */
using System;
using System.Windows.Forms;

namespace BOOTandAPPcombineTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
