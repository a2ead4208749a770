/*
 * Entry point that turns on visual styles and runs Form1 as the main form. The assembly attribute
 * exposes internal types such as Settings to Amazon1.Tests.
 */
using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Amazon1.Tests")]

namespace Amazon1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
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
