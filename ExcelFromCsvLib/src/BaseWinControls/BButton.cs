/*
 * Button subclass that adds only the designer's component container. A form can use it in place of
 * a plain Button, and anything the designer adds to it is released along with the button.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ExcelFromCsvLib.BaseWinControls
{
    public class BButton : Button
    {
        #region コンポーネント デザイナで生成されたコード
        // メモ; 以下のプロシージャはコンポーネント デザイナで必要とされます。
        // コンポーネント デザイナを使用して変更してください。
        // コード エディタは使用しないでください。
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not on the
            // finalizer path, and before the base Button frees its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public BButton()
        {
            //コンポーネント デザイナをサポートするために必要です。
            InitializeComponent();
        }
    }
}
