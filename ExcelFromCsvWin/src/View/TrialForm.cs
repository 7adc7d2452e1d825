/*
 * Shows a trial notice with OK and Cancel buttons, and the caller reads the choice as the dialog
 * result. OK receives focus on load. When OK is clicked, the UI thread pauses for four seconds
 * before DialogResult.OK is set, which closes a form that was shown modally. Cancel returns Cancel
 * through the DialogResult set on it in the designer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ExcelFromCsvLib.BaseWinControls;
using System.Threading;

namespace ExcelFromCsvWin.View
{
	/// <summary>
	/// トライアル版終了メッセージを表示するフォームです。
	/// </summary>
	public class TrialForm : BForm
	{

		#region 独自メソッド
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TrialForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#endregion
		#region イベントメソッド
		/// <summary>
		/// フォームロードイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TrialForm_Load(object sender, EventArgs e)
		{
			// With focus on OK, pressing Enter triggers the OK button.
			this.ActiveControl = btnOK;
		}

		/// <summary>
		/// OKボタンイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Thread.Sleep blocks the message loop, so the window neither repaints nor responds
			// during the 4000 ms.
			Thread.Sleep(4000);
			this.DialogResult = DialogResult.OK;
		}
		#endregion		
		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Button btnCancel;
		private Button btnOK;
		private Label label2;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialForm));
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(191, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = @"このExcelFromCsvはトライアル版です。";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(43, 59);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = @"キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(159, 59);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = @"OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(259, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = @"継続してご利用される場合,ライセンスをご購入下さい。";
			// 
			// TrialForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 97);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = @"TrialForm";
			this.Text = @"トライアル版";
			this.Load += new EventHandler(this.TrialForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

	}
}
