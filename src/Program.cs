/*
 * Takes the report file path and language from the first two command-line arguments into static
 * fields, then runs Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace ReportForGPSPro
{
    static class Program
    {
        //报告文件路径（第一个参数）
        public static string FilePath = "";
        //软件语言（第二个参数）
        public static string Language = "";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Each argument is optional; an absent one leaves its field as the empty string.
            if (args.Length > 0)
            {
                FilePath = args[0];
            }
            if (args.Length > 1)
            {
                Language = args[1];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
