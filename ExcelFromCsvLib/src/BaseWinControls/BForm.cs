/*
 * Base form that gives every dialog built on it the same look: light background, font-based
 * autoscaling, no minimize or maximize box, and centered on screen at startup. Derived forms
 * inherit these settings because the constructor always applies them.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace ExcelFromCsvLib.BaseWinControls
{
    public class BForm : Form
    {

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 必要なコンポーネント デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components that create it, which is
            // why the null check is needed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
