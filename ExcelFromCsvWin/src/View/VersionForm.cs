using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using ExcelFromCsvLib.BaseWinControls;

namespace ExcelFromCsvWin.View
{
	/// <summary>
	/// バージョン情報を表示するフォームです。
	/// </summary>
	public class VersionForm : BForm
	{		
		// プロパティの取得先を識別する値
		const uint SHGFI_ICON = 0x100;
		/// <summary>
		/// Flags passed to SHGetFileInfo; SHGFI_ICON together with SHGFI_LARGEICON asks for the
		/// large icon handle in SHFILEINFO.hIcon.
		/// </summary>
		const uint SHGFI_LARGEICON = 0x0; // 'Large icon
		const uint SHGFI_SMALLICON = 0x1; // 'Small icon

		// 関連付けられたアイコンとファイル名の取得に使用する構造体
		private struct SHFILEINFO
		{
			/// <summary>
			/// The layout must match the native structure. The fixed string lengths 260 and 80 are
			/// counted by Marshal.SizeOf, whose result is passed as cbFileInfo.
			/// </summary>
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}
		// 関連付けられたアイコンとファイル名を取得する
		[DllImport("shell32.dll")]
		private static extern IntPtr SHGetFileInfo
		(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);          
		// 取得したアイコンのハンドルを破棄する
		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		#region 独自メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VersionForm()
		{
			InitializeComponent();
		}

		#region イベントメソッド
		/// <summary>
		/// フォームロードイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VersionForm_Load(object sender, EventArgs e)
		{
			// バージョン情報を取得
			string version = Application.ProductVersion;
			string productName = Application.ProductName;
			string companyName = Application.CompanyName;

			Assembly myAssembly = Assembly.GetEntryAssembly();
			string copyRight = "-";
			object[] objAttrCopyright
				= myAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			if (objAttrCopyright != null && objAttrCopyright.Length > 0)
			{
				copyRight = ((AssemblyCopyrightAttribute)objAttrCopyright[0]).Copyright;
			}

			string description = "-";
			object[] objAttrDescription
				= myAssembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			if (objAttrDescription != null && objAttrDescription.Length > 0)
			{
				description = ((AssemblyDescriptionAttribute)objAttrDescription[0]).Description;
			}

			Icon faviconIcon;
			// 以下にアイコンを取得したいファイルのフルパスを入力
			// 今回は自分自身が持つアイコンを取得するのでアセンブリ情報からフルパスを得る
			string targetFile = myAssembly.Location;
			// With SHGFI_ICON, a nonzero return means success and the handle is placed in
			// shfi.hIcon.
			SHFILEINFO shfi = new SHFILEINFO();
			// 第1引数に取得したいファイルのフルパス
			// 第3引数に構造体のサイズ(バイト数)を渡す
			IntPtr hNewIcon = SHGetFileInfo(targetFile, 0, ref shfi, (uint)Marshal.SizeOf(shfi), SHGFI_ICON | SHGFI_LARGEICON);

			//アイコン取得成功
			if (hNewIcon != IntPtr.Zero)
			{
				//ハンドルからアイコンを作成
				faviconIcon = Icon.FromHandle(shfi.hIcon);
			}
			else
			{
				//アイコン取得失敗
				//アイコンが見付からない時は規定のアイコンを取得
				faviconIcon = SystemIcons.Application;
			}

			// ToBitmap makes an independent image, so the picture box still works after the handle
			// is released below; the SystemIcons.Application fallback has no handle to destroy.
			pbxIcon.Image = faviconIcon.ToBitmap();
			//Icon.FromHandleはハンドルを所有しないため、描画後にハンドルを破棄
			if (hNewIcon != IntPtr.Zero)
			{
				DestroyIcon(shfi.hIcon);
			}

			// ラベルにテキストをセット
			this.Text = productName + @" のバージョン情報";
			lblName.Text = companyName + " " + productName;
			lblVersion.Text = @"Version " + version;
			lblCopyright.Text = copyRight;
			lblGaiyo.Text = description;
			// Fixed text in the read-only multi-line box; \r\n is the line break a Windows text
			// box needs.
			txtSekkei.Text = "・機能制限の解除\r\n・用途変更（DBからデータを取得しExcelを出力）\r\n・フルカスタマイズ\r\n・帳票出力\r\n 等行います。\r\n見積もり依頼は問い合わせを行ってください。";
		}

		/// <summary>
		/// OKボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		/// <summary>
		/// URIのリンクをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// ホームページを開く
			Process.Start(@"http://www.vendor.example");
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The designer gives these controls Name values that differ from the field names
		/// (pictureBox1, label1, button1, bTextBox1), so any lookup by Control.Name has to use
		/// those strings.
		/// </summary>
		private PictureBox pbxIcon;
		private Label lblName;
		private Label lblVersion;
		private Label lblCopyright;
		private Button btnOK;
		private BLabel lblGaiyo;
		private PictureBox pictureBox2;
		private LinkLabel linkLabel1;
		private BTextBox txtSekkei;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionForm));
			this.pbxIcon = new System.Windows.Forms.PictureBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblGaiyo = new ExcelFromCsvLib.BaseWinControls.BLabel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.txtSekkei = new ExcelFromCsvLib.BaseWinControls.BTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// pbxIcon
			// 
			this.pbxIcon.Location = new System.Drawing.Point(24, 32);
			this.pbxIcon.Name = "pictureBox1";
			this.pbxIcon.Size = new System.Drawing.Size(56, 50);
			this.pbxIcon.TabIndex = 0;
			this.pbxIcon.TabStop = false;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(96, 32);
			this.lblName.Name = "label1";
			this.lblName.Size = new System.Drawing.Size(336, 23);
			this.lblName.TabIndex = 1;
			this.lblName.Text = @"label1";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(96, 56);
			this.lblVersion.Name = "label2";
			this.lblVersion.Size = new System.Drawing.Size(336, 23);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.Text = @"label2";
			// 
			// lblCopyright
			// 
			this.lblCopyright.Location = new System.Drawing.Point(96, 80);
			this.lblCopyright.Name = "label3";
			this.lblCopyright.Size = new System.Drawing.Size(336, 23);
			this.lblCopyright.TabIndex = 3;
			this.lblCopyright.Text = @"label3";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(357, 211);
			this.btnOK.Name = "button1";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = @"OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblGaiyo
			// 
			this.lblGaiyo.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblGaiyo.Location = new System.Drawing.Point(96, 104);
			this.lblGaiyo.Name = "lblGaiyo";
			this.lblGaiyo.Size = new System.Drawing.Size(336, 24);
			this.lblGaiyo.TabIndex = 5;
			this.lblGaiyo.Text = @"label4";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackgroundImage = global::Properties.Resources2.SeltemexBitmap;
			this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox2.Location = new System.Drawing.Point(24, 184);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(176, 50);
			this.pictureBox2.TabIndex = 8;
			this.pictureBox2.TabStop = false;

			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(206, 196);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(122, 12);
			this.linkLabel1.TabIndex = 9;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = @"http://www.vendor.example";
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// txtSekkei
			// 
			this.txtSekkei.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.txtSekkei.Location = new System.Drawing.Point(98, 120);
			this.txtSekkei.Multiline = true;
			this.txtSekkei.Name = "bTextBox1";
			this.txtSekkei.ReadOnly = true;
			this.txtSekkei.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSekkei.Size = new System.Drawing.Size(334, 58);
			this.txtSekkei.TabIndex = 10;
			// 
			// VersionForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(454, 246);
			this.Controls.Add(this.txtSekkei);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.lblGaiyo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.pbxIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = @"VersionForm";
			this.ShowInTaskbar = false;
			this.Text = @"バージョン情報";
			this.Load += new System.EventHandler(this.VersionForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion

	}
}
