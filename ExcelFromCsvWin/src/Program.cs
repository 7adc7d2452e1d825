/*
 * Runs the main form in the Windows Forms message loop on a single-threaded apartment thread, as
 * the UI and its dialogs require.
 */
using System;
using System.Windows.Forms;
using ExcelFromCsvWin.View;

namespace ExcelFromCsvWin
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
