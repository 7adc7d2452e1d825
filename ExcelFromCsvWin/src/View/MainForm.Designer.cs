namespace ExcelFromCsvWin.View
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnOutput = new ExcelFromCsvLib.BaseWinControls.BButton();
            this.btnInputFileName = new ExcelFromCsvLib.BaseWinControls.BButton();
            this.txtInputFileName = new ExcelFromCsvLib.BaseWinControls.BTextBox();
            this.lblInputFileName = new ExcelFromCsvLib.BaseWinControls.BLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblOutputFolderName = new ExcelFromCsvLib.BaseWinControls.BLabel();
            this.txtOutputFolderName = new ExcelFromCsvLib.BaseWinControls.BTextBox();
            this.btnOutputFolderName = new ExcelFromCsvLib.BaseWinControls.BButton();
            this.btnClose = new ExcelFromCsvLib.BaseWinControls.BButton();
            this.btnExplorer = new ExcelFromCsvLib.BaseWinControls.BButton();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOutput
            // 
            this.btnOutput.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.btnOutput.Location = new System.Drawing.Point(420, 169);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(95, 35);
            this.btnOutput.TabIndex = 50;
            this.btnOutput.Text = "出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnInputFileName
            // 
            this.btnInputFileName.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnInputFileName.Location = new System.Drawing.Point(426, 64);
            this.btnInputFileName.Name = "btnInputFileName";
            this.btnInputFileName.Size = new System.Drawing.Size(75, 26);
            this.btnInputFileName.TabIndex = 20;
            this.btnInputFileName.Text = "参照";
            this.btnInputFileName.UseVisualStyleBackColor = true;
            this.btnInputFileName.Click += new System.EventHandler(this.InputFileNameBtn_Click);
            // 
            // txtInputFileName
            // 
            this.txtInputFileName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtInputFileName.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.txtInputFileName.Location = new System.Drawing.Point(16, 64);
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.ReadOnly = true;
            this.txtInputFileName.Size = new System.Drawing.Size(404, 26);
            this.txtInputFileName.TabIndex = 10;
            // 
            // lblInputFileName
            // 
            this.lblInputFileName.AutoSize = true;
            this.lblInputFileName.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.lblInputFileName.Location = new System.Drawing.Point(12, 42);
            this.lblInputFileName.Name = "lblInputFileName";
            this.lblInputFileName.Size = new System.Drawing.Size(156, 19);
            this.lblInputFileName.TabIndex = 3;
            this.lblInputFileName.Text = "出力元CSVファイル";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(527, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.closeToolStripMenuItem.Text = "閉じる(&X)";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputToolStripMenuItem});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.settingToolStripMenuItem.Text = "設定(&S)";
            // 
            // outputToolStripMenuItem
            // 
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.outputToolStripMenuItem.Text = "出力設定(&O)";
            this.outputToolStripMenuItem.Click += new System.EventHandler(this.outputToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.versionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.versionToolStripMenuItem.Text = "バージョン情報(&A)";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // lblOutputFolderName
            // 
            this.lblOutputFolderName.AutoSize = true;
            this.lblOutputFolderName.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.lblOutputFolderName.Location = new System.Drawing.Point(12, 103);
            this.lblOutputFolderName.Name = "lblOutputFolderName";
            this.lblOutputFolderName.Size = new System.Drawing.Size(122, 19);
            this.lblOutputFolderName.TabIndex = 7;
            this.lblOutputFolderName.Text = "出力先フォルダ";
            // 
            // txtOutputFolderName
            // 
            this.txtOutputFolderName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOutputFolderName.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.txtOutputFolderName.Location = new System.Drawing.Point(16, 125);
            this.txtOutputFolderName.Name = "txtOutputFolderName";
            this.txtOutputFolderName.ReadOnly = true;
            this.txtOutputFolderName.Size = new System.Drawing.Size(404, 26);
            this.txtOutputFolderName.TabIndex = 30;
            // 
            // btnOutputFolderName
            // 
            this.btnOutputFolderName.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnOutputFolderName.Location = new System.Drawing.Point(426, 125);
            this.btnOutputFolderName.Name = "btnOutputFolderName";
            this.btnOutputFolderName.Size = new System.Drawing.Size(75, 26);
            this.btnOutputFolderName.TabIndex = 40;
            this.btnOutputFolderName.Text = "参照";
            this.btnOutputFolderName.UseVisualStyleBackColor = true;
            this.btnOutputFolderName.Click += new System.EventHandler(this.OutputFolderNameBtn_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.btnClose.Location = new System.Drawing.Point(319, 169);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 35);
            this.btnClose.TabIndex = 60;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExplorer
            // 
            this.btnExplorer.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnExplorer.Location = new System.Drawing.Point(140, 102);
            this.btnExplorer.Name = "btnExplorer";
            this.btnExplorer.Size = new System.Drawing.Size(75, 22);
            this.btnExplorer.TabIndex = 61;
            this.btnExplorer.Text = "フォルダを開く";
            this.btnExplorer.UseVisualStyleBackColor = true;
            this.btnExplorer.Visible = false;
            this.btnExplorer.Click += new System.EventHandler(this.btnExplorer_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.helpToolStripMenuItem1.Text = "ExcelFromCsvヘルプ(&H)";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(527, 217);
            this.Controls.Add(this.btnExplorer);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblOutputFolderName);
            this.Controls.Add(this.txtOutputFolderName);
            this.Controls.Add(this.btnOutputFolderName);
            this.Controls.Add(this.lblInputFileName);
            this.Controls.Add(this.txtInputFileName);
            this.Controls.Add(this.btnInputFileName);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExcelFromCsvLib.BaseWinControls.BButton btnOutput;
        private ExcelFromCsvLib.BaseWinControls.BButton btnInputFileName;
        private ExcelFromCsvLib.BaseWinControls.BTextBox txtInputFileName;
        private ExcelFromCsvLib.BaseWinControls.BLabel lblInputFileName;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private ExcelFromCsvLib.BaseWinControls.BLabel lblOutputFolderName;
        private ExcelFromCsvLib.BaseWinControls.BTextBox txtOutputFolderName;
        private ExcelFromCsvLib.BaseWinControls.BButton btnOutputFolderName;
        private ExcelFromCsvLib.BaseWinControls.BButton btnClose;
        private ExcelFromCsvLib.BaseWinControls.BButton btnExplorer;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
    }
}
