/*
 * Shows a borderless splash, kept out of the taskbar, that fades in and then out over about a
 * second each way and then closes itself; because the fade runs inside Load, a caller's ShowDialog
 * blocks until the fade ends.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ExcelFromCsvLib.BaseWinControls;

namespace ExcelFromCsvWin.View
{
    public partial class SplashForm : BForm
    {
        public SplashForm()
        {
            InitializeComponent();

            //スプラッシュが表示されるまで透明状態を維持
            this.Opacity = 0;
        }

        /// <summary>
        /// フォーム読込
        /// </summary>
        private void SplashForm_Load(object sender,EventArgs e)
        {
            //スプラッシュの表示をゆっくりにする
            this.Opacity = 0;
            this.Visible = true;
            // DoEvents lets the window paint before the blocking fade loop starts.
            Application.DoEvents();
            for (int i = 1; i <= 100; i++)
            {
                this.Opacity = i * 0.01;
                this.Refresh();
                System.Threading.Thread.Sleep(10);
            }

            for (int i = 1; i <= 100; i++)
            {
                this.Opacity = 1 - i * 0.01;
                this.Refresh();
                System.Threading.Thread.Sleep(10);
            }
            this.Close();
        }
    }
}
