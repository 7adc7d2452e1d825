/*
 * Runs the main window that turns each row of a chosen CSV file into an Excel file built from a
 * template that sits beside the executable. On load it restores the last CSV path and output
 * folder from a per-user registry key, falling back to My Documents, and updates a launch counter
 * that can disable the output button. The browse buttons fill read-only text boxes through file
 * and folder dialogs and keep the old value on cancel. The output button checks the inputs, the
 * settings file, the template and the CSV column count in turn. It then asks for confirmation,
 * saves the paths back to the registry and writes one workbook per CSV row through BillHandler.
 * The input, output and check methods rethrow failures as an Exception that carries a Japanese
 * message and the original error as its inner exception.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using ExcelFromCsvWin.Model;
using ExcelFromCsvLib;
using Microsoft.Win32;
using System.Reflection;
using ExcelFromCsvLib.BaseWinControls;

namespace ExcelFromCsvWin.View
{
    /// <summary>
    /// メイン画面です。
    /// </summary>
    public partial class MainForm : BForm
    {
        /// <summary>
        /// 出力ファイル名およびテンプレート名の接頭辞です。
        /// </summary>
        private const string STR_OUTPUT_PREFIX = "sample";

        /// <summary>
        /// メイン画面のクラス定数で出力設定テンプレートファイル名の値を保持します。
        /// </summary>
        public const string STR_OUTPUT_SET_FILE_NAME = "sample.efc";

        #region コンストラクタ
        /// <summary>
        /// MainFormのデフォルトコンストラクタです。
        /// </summary>
        public MainForm()
        {
            // スプラッシュ起動
            SplashForm splash = new SplashForm();
            // ShowDialog blocks until the splash has faded in and out and closed itself, so the
            // main form's controls are only built after the splash is gone.
            splash.ShowDialog();

            // フォームの初期化処理
            InitializeComponent();

        }
        #endregion

        #region OutputSetBtn_Click
        /// <summary>
        /// 出力設定メニューのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void outputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 出力設定画面を開く
            OutPutSetting frm = new OutPutSetting();
            // Modal, so the main window takes no input until the settings screen closes; nothing
            // is read back here, because the output button rereads the settings file on every run.
            frm.ShowDialog();
        }
        #endregion

        #region VersionBtn_Click
        /// <summary>
        /// バージョン情報メニューのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // バージョン情報画面を開く
            VersionForm frm = new VersionForm();
            frm.ShowDialog();

        }
        #endregion

        #region ClearForm
        /// <summary>
        /// 画面の初期化をします。
        /// </summary>
        private void ClearForm()
        {
            try
            {
                // Only the two path boxes are emptied; MainForm_Load calls this before it fills
                // them from the registry.
                txtInputFileName.Text = String.Empty;
                txtOutputFolderName.Text = String.Empty;
            }
            catch (Exception ex)
            {
                throw new Exception("画面の初期化に失敗しました。", ex);
            }

        }
        #endregion

        #region InputFileNameBtn_Click
        /// <summary>
        /// CSVファイル参照ボタンのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void InputFileNameBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // On cancel the helper returns the current text, so cancelling leaves the box
                // unchanged; the box is read-only, so this dialog is the only way the user sets
                // it.
                this.txtInputFileName.Text = setOpenFileDialog(this.txtInputFileName.Text);

            }
            catch (Exception ex)
            {
                throw new Exception("ダイアログの表示に失敗しました。", ex);
            }
        }
        #endregion

        #region OutputFolderNameBtn_Click
        /// <summary>
        /// 出力フォルダ参照ボタンのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void OutputFolderNameBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the CSV box: cancel keeps the current folder, and the read-only
                // box can only be set here.
                this.txtOutputFolderName.Text = setFolderBrowserDialog(this.txtOutputFolderName.Text);

            }
            catch (Exception ex)
            {
                throw new Exception("ダイアログの表示に失敗しました。", ex);
            }
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// 閉じるボタンのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region btnOutput_Click
        /// <summary>
        /// 出力ボタンのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimmed copies are used for the checks and the output, but the untrimmed box
                // text is what gets saved to the registry and passed to Explorer.
                string csvFileName = this.txtInputFileName.Text.Trim();
                string OutputFolderName = this.txtOutputFolderName.Text.Trim();

                //入力チェック
                if (!IsFileCheck(csvFileName))
                {
                    return;
                }

                // The checks run in order and stop at the first failure; each check has already
                // shown its own warning, so the handler only returns.
                if (!IsDirectoryCheck(OutputFolderName))
                {
                    return;
                }

                //CSVファイル取込
                CsvAccessor accessor = new CsvAccessor();

                // ReadCsvFile takes the folder and the file name separately, so the full path is
                // split here.
                string csvDir = Path.GetDirectoryName(csvFileName);
                string csvname = Path.GetFileName(csvFileName);

                DataTable dt = accessor.ReadCsvFile(csvDir, csvname);

                // A null table or one with no rows leaves nothing to output, so the run stops
                // before the settings file is touched.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("CSVファイルが不正です。", "警告",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                //出力設定ファイルとテンプレートファイルの存在チェック
                if (!File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + STR_OUTPUT_SET_FILE_NAME))
                {
                    // The settings file is looked up in the executing assembly's folder, as "<that
                    // folder>\sample.efc".
                    MessageBox.Show("出力設定ファイルが存在しません。\r\n" +
                                        "出力設定を行ってください。"
                                , "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //DataSetにXMLファイルを取込
                //XML Read
                DataSet ds = Util.FileToDataSet(Application.StartupPath, STR_OUTPUT_SET_FILE_NAME, "<SETTING_FILE_PASSWORD>");

                // A null, table-less or row-less DataSet is treated as a broken settings file, and
                // the user is sent back to the output settings screen.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("出力設定ファイルが不正です。\r\n"
                                        + "出力設定から行ってください。"
                                    , "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //出力元テンプレートファイルの存在チェック
                if (!File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                                    + "\\" + STR_OUTPUT_SET_FILE_NAME.Replace(Path.GetExtension(STR_OUTPUT_SET_FILE_NAME), ".xls")))
                {
                    // The template name is derived from the settings name by swapping its
                    // extension: Path.GetExtension returns ".efc", so "sample.efc" becomes
                    // "sample.xls", looked up in the same assembly folder.
                    MessageBox.Show("出力テンプレートファイルが存在しません。\r\n"
                                        + "『" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\"
                                        + STR_OUTPUT_SET_FILE_NAME.Replace(Path.GetExtension(STR_OUTPUT_SET_FILE_NAME), ".xls") + "』が存在するか確認してください。"
                                    , "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // ORDER is copied into an Int32 computed column so that MAX compares numbers; on
                // the original column the value "9" would rank above "10".
                ds.Tables[0].Columns.Add("ORDER_NUM", Type.GetType("System.Int32"), "Convert(ORDER,'System.Int32')");

                // Picks the mapping row with the highest ORDER. An empty settings table has already
                // been refused above.
                DataRow[] drs = ds.Tables[0].Select("ORDER_NUM = MAX(ORDER_NUM)");

                // Worked example: ORDER values 0, 4 and 10 give a MAX of 10 and a cntMax of 11, so
                // the CSV needs at least 11 columns. With the +1 and the comparison against
                // Columns.Count, the highest ORDER has to be a valid zero-based column index. Rows
                // that tie for MAX share the same ORDER, so drs[0] gives the same result whichever
                // row it is.
                int cntMax = Convert.ToInt32(drs[0]["ORDER"]) + 1;

                if (cntMax > dt.Columns.Count)
                {
                    MessageBox.Show("出力テンプレートで指定された条件を満たしていないCSVファイルです。"
                                , "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //確認
                if (MessageBox.Show("出力します。よろしいですか？", "確認", 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    TrialForm _tfrm = new TrialForm();
                    // Output goes ahead only when TrialForm returns OK; any other result ends the
                    // run quietly, before anything is saved or written.
                    if (_tfrm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // CreateSubKey opens the key, or creates it if it is missing; MainForm_Load
                    // reads the same key, so the values saved here become the defaults at the next
                    // launch.
                    RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"Software\welvaza\efc\");

                    regkey.SetValue("OutputFolder", this.txtOutputFolderName.Text);
                    regkey.SetValue("CSVFile", this.txtInputFileName.Text);
                    regkey.Close();


                    //画面起動
                    SplashForm splash;

                    // One workbook is written per CSV row, and each iteration first shows a modal
                    // splash that blocks for its whole fade before that row is written.
                    foreach(DataRow dr in dt.Rows)
                    {
                        splash = new SplashForm();
                        splash.ShowDialog();
                    
                        //エクセルファイルの出力
                        BillHandler bhdl = new BillHandler();
                        // The output name is the prefix plus the current time to the second in
                        // yyyyMMddHHmmss form, for example "sample" followed by 14 digits. The
                        // template folder is the assembly folder, the template prefix is the same
                        // "sample", and the settings table provides the column mapping.
                        bhdl.OutputExcel(dr, OutputFolderName, STR_OUTPUT_PREFIX + DateTime.Now.ToString("yyyyMMddHHmmss")
                                    ,  Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location), STR_OUTPUT_PREFIX, ds.Tables[0]);

                    }

                    MessageBox.Show("Excel出力処理が完了しました。", "確認"
                                        ,  MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // "/e," with the quoted folder opens Explorer on the output folder; the quotes
                    // keep a path that contains spaces together as one argument.
                    System.Diagnostics.Process.Start("explorer.exe", "/e,\""
                                + this.txtOutputFolderName.Text + "\"");

                }
            }
            catch (Exception ex)
            {
                throw new Exception("ファイルの出力処理に失敗しました。", ex);
            }
        }
        #endregion

        #region IsDirectoryCheck
        /// <summary>
        /// 入力フォルダチェックをします。
        /// </summary>
        /// <returns>true または false を返します。</returns>
        private bool IsDirectoryCheck(string folder)
        {
            bool flag = false;
            try
            {

                // The caller passes trimmed text, so a box that holds only whitespace counts as
                // empty here.
                if (folder == String.Empty)
                {
                    MessageBox.Show("フォルダが指定されていません。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return flag;
                }

                if (!Directory.Exists(folder))
                {
                    MessageBox.Show("指定したフォルダは存在しません。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return flag;
                }

                flag = true;

            }
            catch (Exception ex)
            {
                throw new Exception("チェック処理に失敗しました。", ex);
            }

            return flag;

        }
        #endregion

        #region setOpenFileDialog
        /// <summary>
        /// CSVファイル選択ダイアログを表示します。
        /// </summary>
        /// <returns>ファイルのパスを返します。</returns>
        private string setOpenFileDialog(string filepath)
        {
            string csvFileName = String.Empty;

            try
            {
                    OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

                    // Only .csv files are listed; filepath is used only as the value returned when
                    // the dialog is cancelled.
                    OpenFileDialog1.Filter = "CSV ﾌｧｲﾙ (*.csv)|*.csv";
    
                    if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        csvFileName = OpenFileDialog1.FileName;
                    }
                    else
                    {
                        csvFileName = filepath;
                    }

            }
            catch (Exception ex)
            {
                throw new Exception("CSVファイルのパスの取得に失敗しました。", ex);
            }

            return csvFileName;

        }
        #endregion

        #region setFolderBrowserDialog
        /// <summary>
        /// フォルダ選択ダイアログを表示します。
        /// </summary>
        /// <returns>ファイルのパスを返します。</returns>
        private string setFolderBrowserDialog(string folder)
        {
            string outputFolder = String.Empty;

            try
            {
                FolderBrowserDialog outFolderBrowserDialog1 = new FolderBrowserDialog();

                // Preselecting the current folder makes the browser open there; on cancel the same
                // string is returned unchanged.
                outFolderBrowserDialog1.SelectedPath = folder;

                if (outFolderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    outputFolder = outFolderBrowserDialog1.SelectedPath;
                }
                else
                {
                    outputFolder = folder;
                }

            }
            catch (Exception ex)
            {
                throw new Exception("フォルダパスの取得に失敗しました。", ex);
            }

            return outputFolder;
        }
        #endregion

        #region IsFileCheck
        /// <summary>
        /// 入力ファイルチェックをします。
        /// </summary>
        /// <returns>true または false を返します。</returns>
        private bool IsFileCheck(string file)
        {
            bool flag = false;
            try
            {

                if (file == String.Empty)
                {
                    MessageBox.Show("ファイルが指定されていません。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return flag;
                }

                if (!File.Exists(file))
                {
                    MessageBox.Show("指定したファイルは存在しません。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return flag;
                }

                flag = true;

            }
            catch (Exception ex)
            {
                throw new Exception("チェック処理に失敗しました。", ex);
            }

            return flag;

        }
        #endregion

        #region MainForm_Load
        /// <summary>
        /// フォーム読込
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //画面の初期化
            this.ClearForm();

            // The window title comes from the assembly's AssemblyTitle attribute, because the
            // designer sets no Text for this form.
            AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            this.Text = title.Title;

            // Opens or creates the per-user key that btnOutput_Click writes to.
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\welvaza\efc\");

            //保存された値がない場合にはマイドキュメントを表示
            string outputFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string csvFile = string.Empty;

            //レジストリ情報からファイル名、フォルダ情報を取得する
            if (regkey != null)
            {
                // An empty stored value keeps the default, which is My Documents for the folder
                // and an empty string for the CSV path.
                string val = Util.ToNullString(regkey.GetValue("OutputFolder"));

                if (val != string.Empty)
                {
                    outputFolder = val;
                }

                val = Util.ToNullString(regkey.GetValue("CSVFile"));

                if (val != string.Empty)
                {
                    csvFile = val;
                }

                // Outputkey stores a launch count as (count + 80) * 3, and this read reverses
                // that. Worked example: the first launch finds no value, keeps trycnt at 0 and
                // writes (0+1+80)*3 = 243; the second launch reads 243/3-80 = 1 and writes 246. So
                // launch n reads n-1, and from the 51st launch on trycnt is 50 or more.
                val = Util.ToNullString(regkey.GetValue("Outputkey"));

                long trycnt = 0;

                if (val != string.Empty)
                {
                    trycnt = Util.ToNullLong(val) / 3 - 80;

                    // Only the output button is disabled; the form still opens, and the counter
                    // keeps rising.
                    if (trycnt >= 50)
                    {
                        MessageBox.Show("試用版の期限(ソフト起動50回)が切れました。");
                        this.btnOutput.Enabled = false;
                    }
                }
                // This is written on every launch, including the first launch and every launch
                // after the limit.
                regkey.SetValue("Outputkey", ((trycnt + 1 + 80) * 3).ToString());

            }

            this.txtOutputFolderName.Text = outputFolder;

            this.txtInputFileName.Text = csvFile;  
        }
        #endregion

        #region btnExplorer_Click
        /// <summary>
        /// 開くボタンのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void btnExplorer_Click(object sender, EventArgs e)
        {
            // The button is hidden in the designer; it would make the same Explorer call that
            // follows a finished output run.
            System.Diagnostics.Process.Start("explorer.exe", "/e,\"" + this.txtOutputFolderName.Text + "\"");
        }
        #endregion

        #region closeToolStripMenuItem_Click
        /// <summary>
        /// メニューの閉じるイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region helpToolStripMenuItem1_Click
        /// <summary>
        /// ヘルプメニューのイベントです。
        /// </summary>
        /// <param name="sender">イベント処理を呼び出したオブジェクト</param>
        /// <param name="e">イベントで渡されたデータ</param>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The help file sits beside the exe, so it is found whatever the working directory.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\ExcelFromCsv.chm");
        }
        #endregion
    }
}
