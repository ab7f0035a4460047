/*
 * Starts the application: enables visual styles, turns off GDI+ text rendering by default and runs
 * Form1 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace file_touroku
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
            Application.Run(new Form1()); //フォームを開く
        }
    }
}
