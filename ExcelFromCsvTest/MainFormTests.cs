/*
 * Drives the main window the way a user would, through buttons, menus and modal dialogs answered
 * by timed handlers from Ui. Saved state lives in the current user's registry key and in the
 * settings and template files beside the executable, and the tests read these before or after a
 * run. Settings are entered through the settings screen itself, so each test depends on that
 * screen saving correctly. The output tests check that every CSV row becomes its own workbook,
 * with each field placed at the cell the settings name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ExcelFromCsvWin.View;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using Xunit;

namespace ExcelFromCsvTest
{
    public class MainFormTests
    {
        /// <summary>
        /// The settings file and the sample.xls template are looked up in the folder of the form's
        /// assembly, so tests delete or move them there.
        /// </summary>
        static string ExeFolder => Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        static RegistryKey Key()
        {
            // CreateSubKey opens the key if it already exists and creates it otherwise, so reading
            // and writing work on the first run too.
            return Registry.CurrentUser.CreateSubKey(@"Software\welvaza\efc\");
        }

        static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            return form;
        }

        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        static string WriteCsv(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text, Encoding.GetEncoding(932));
            return path;
        }

        static string Cells(string book)
        {
            using (var fs = File.OpenRead(book))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // GetRow returns null for rows that were never created, so those are skipped.
                // Cells are listed row by row as Address=text. StringCellValue assumes every cell
                // was written as text.
                return string.Join(" ", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                    .SelectMany(r => r.Cells).Select(c => c.Address + "=" + c.StringCellValue));
            }
        }

        /// <summary>
        /// Removing OutputFolder makes the form fall back to the Personal folder. Setting CSVFile
        /// makes it show that file.
        /// </summary>
        [Fact]
        public void StartShowsTheTitleAndTheSavedFileAndCountsTheStart()
        {
            string csv = WriteCsv(NewFolder(), "in.csv", "a");
            string count;
            using (RegistryKey key = Key())
            {
                key.SetValue("CSVFile", csv);
                key.DeleteValue("OutputFolder", false);
                count = key.GetValue("Outputkey") as string;
            }
            // The stored value decodes as value/3 − 80. For example, "255" means 85 − 80 = 5
            // starts, and after one more start the key must hold (5+81)×3 = "258", which decodes
            // to 6.
            long started = count == null ? 0 : long.Parse(count) / 3 - 80;

            using (MainForm form = Start())
            {
                Assert.Equal("ExcelFromCsv", form.Text);
                Assert.Equal(csv, Ui.Find(form, "txtInputFileName").Text);
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Ui.Find(form, "txtOutputFolderName").Text);
            }
            using (RegistryKey key = Key())
            {
                Assert.Equal(((started + 81) * 3).ToString(), key.GetValue("Outputkey"));
            }
        }

        [Fact]
        public void CsvReferenceTakesThePickedFileAndCancelKeepsIt()
        {
            string csv = WriteCsv(NewFolder(), "in.csv", "a");
            using (MainForm form = Start())
            {
                string filter = null;
                Ui.Answer(dialog =>
                {
                    // The open dialog is worked through its own controls. Exact ComboBox instances
                    // ordered by Top give the file-name box first and the file-type filter second.
                    ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).ToArray();
                    filter = boxes[1].Text;
                    boxes[0].Text = csv;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });
                Ui.Click(form, "btnInputFileName");
                Assert.Equal(csv, Ui.Find(form, "txtInputFileName").Text);
                Assert.EndsWith("(*.csv)", filter);

                // Cancelling the second dialog must leave the path picked the first time
                // unchanged.
                Ui.Answer(dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick());
                Ui.Click(form, "btnInputFileName");
                Assert.Equal(csv, Ui.Find(form, "txtInputFileName").Text);
            }
        }

        [Fact]
        public void FolderReferenceTakesThePickedFolderAndCancelKeepsIt()
        {
            using (MainForm form = Start())
            {
                Control folder = Ui.Find(form, "txtOutputFolderName");
                folder.Text = Path.GetTempPath();
                Ui.Answer(dialog =>
                {
                    TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                    // The Personal entry under the first root node of the tree is selected, and OK
                    // must write the Personal folder's path into the output box.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Ui.Click(form, "btnOutputFolderName");
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), folder.Text);

                folder.Text = Path.GetTempPath();
                Ui.Answer(dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick());
                Ui.Click(form, "btnOutputFolderName");
                Assert.Equal(Path.GetTempPath(), folder.Text);
            }
        }

        [Fact]
        public void OutputSettingMenuOpensTheGridAndTorokuWritesTheFileShownNextTime()
        {
            // With no settings file, the first menu opening starts from an empty grid, so the
            // registered file holds just the one row typed here.
            File.Delete(Path.Combine(ExeFolder, MainForm.STR_OUTPUT_SET_FILE_NAME));
            using (MainForm form = Start())
            {
                Ui.Answer(setting =>
                {
                    var grid = (DataGridView)Ui.Find(setting, "dgvLayout");
                    Ui.Type(grid, 0, 0, "27");
                    Ui.Type(grid, 0, 2, "3");
                    Ui.Type(grid, 0, 3, "0");
                    Ui.Click(setting, "btnToroku");
                });
                Ui.ClickMenu(form, "outputToolStripMenuItem");

                string shown = null;
                Ui.Answer(setting =>
                {
                    var grid = (DataGridView)Ui.Find(setting, "dgvLayout");
                    // The second opening reads the first four cells of each grid row. The single
                    // row "27,AA,3,0" shows that the letter column was filled from column 27 and
                    // that the values were loaded back from the file.
                    shown = string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value))));
                    setting.Close();
                });
                Ui.ClickMenu(form, "outputToolStripMenuItem");
                Assert.Equal("27,AA,3,0", shown);
            }
        }

        [Fact]
        public void OutputWritesOneWorkbookPerCsvRowAndRemembersThePaths()
        {
            string folder = NewFolder();
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            string csv = WriteCsv(folder, "in.csv", "山田,\"東京,港区\",\"say \"\"hi\"\"\"\r\n鈴木,大阪,b\r\n");
            // Each setting is column,row,order. Order picks the CSV field starting from 0, so
            // "3,2,2" puts the third field into C2 and "2,5,1" puts the second field into B5.
            Ui.SaveSettings("1,1,0", "3,2,2", "2,5,1");

            using (MainForm form = Start())
            {
                Ui.Find(form, "txtInputFileName").Text = csv;
                Ui.Find(form, "txtOutputFolderName").Text = output;
                var shown = new List<string>();
                // Three modal windows are expected in turn: the confirmation answered Yes, the
                // trial window closed with its OK button, and the completion message.
                Ui.Answer(Ui.Reply(DialogResult.Yes, shown), trial => { shown.Add(trial.Text); Ui.Click(trial, "btnOK"); }, Ui.Reply(DialogResult.OK, shown));
                Ui.Click(form, "btnOutput");
                Assert.Equal(new[] { "出力します。よろしいですか？", "トライアル版", "Excel出力処理が完了しました。" }, shown);
            }

            string[] books = Directory.GetFiles(output).OrderBy(f => f).ToArray();
            // Sorting by name has to put the first CSV row's book first for the comparison below
            // to hold.
            Assert.All(books, b => Assert.Matches(@"^sample\d{14}\.xls$", Path.GetFileName(b)));
            // Cells lists cells in row order, so A1, C2 and B5 appear in that order. The quoted
            // field keeps its comma and its doubled quotes.
            Assert.Equal(new[] { "A1=山田 C2=say \"hi\" B5=東京,港区", "A1=鈴木 C2=b B5=大阪" }, books.Select(Cells));

            // A fresh window must show the input file and output folder used by the successful
            // run.
            using (MainForm form = Start())
            {
                Assert.Equal(csv, Ui.Find(form, "txtInputFileName").Text);
                Assert.Equal(output, Ui.Find(form, "txtOutputFolderName").Text);
            }
        }

        [Fact]
        public void OutputStopsWithItsWarningWhenSomethingIsMissingOrTheTrialIsCancelled()
        {
            string folder = NewFolder();
            string csv = WriteCsv(folder, "in.csv", "a,b\r\n");
            string template = Path.Combine(ExeFolder, "sample.xls");
            Ui.SaveSettings("1,1,2");

            using (MainForm form = Start())
            {
                Control input = Ui.Find(form, "txtInputFileName");
                Control output = Ui.Find(form, "txtOutputFolderName");
                // Each call arms one OK reply, presses Output and returns the single message
                // shown, so each check sees exactly one warning.
                Func<string> warning = () =>
                {
                    var shown = new List<string>();
                    Ui.Answer(Ui.Reply(DialogResult.OK, shown));
                    Ui.Click(form, "btnOutput");
                    return shown.Single();
                };

                input.Text = "";
                Assert.Equal("ファイルが指定されていません。", warning());
                input.Text = Path.Combine(folder, "none.csv");
                Assert.Equal("指定したファイルは存在しません。", warning());
                input.Text = csv;
                output.Text = "";
                Assert.Equal("フォルダが指定されていません。", warning());
                output.Text = Path.Combine(folder, "none");
                Assert.Equal("指定したフォルダは存在しません。", warning());
                output.Text = folder;
                input.Text = WriteCsv(folder, "empty.csv", "");
                // An empty CSV file is reported as invalid before the settings are checked.
                Assert.Equal("CSVファイルが不正です。", warning());
                input.Text = csv;
                // The setting "1,1,2" asks for a third field, but "a,b" has only two.
                Assert.Equal("出力テンプレートで指定された条件を満たしていないCSVファイルです。", warning());

                // The template is moved aside to trigger its warning, and the finally block puts
                // it back so later tests still find it.
                File.Move(template, template + ".bak");
                try
                {
                    Assert.StartsWith("出力テンプレートファイルが存在しません。", warning());
                }
                finally
                {
                    File.Move(template + ".bak", template);
                }

                // Deleting the only row after answering Yes and then registering writes a settings
                // file with no rows, which the main form rejects as invalid.
                using (var setting = new OutPutSetting())
                {
                    setting.Show();
                    Ui.Answer(Ui.Reply(DialogResult.Yes, new List<string>()));
                    Ui.Click(setting, "btnDelRow");
                    Ui.Click(setting, "btnToroku");
                }
                Assert.Equal("出力設定ファイルが不正です。\r\n出力設定から行ってください。", warning());
                File.Delete(Path.Combine(ExeFolder, MainForm.STR_OUTPUT_SET_FILE_NAME));
                Assert.Equal("出力設定ファイルが存在しません。\r\n出力設定を行ってください。", warning());

                Ui.SaveSettings("1,1,0");
                string remembered;
                using (RegistryKey key = Key())
                {
                    remembered = key.GetValue("CSVFile") as string;
                }
                // Cancelling the trial window must write no workbook and must leave the remembered
                // CSV path as it was.
                Ui.Answer(Ui.Reply(DialogResult.Yes, new List<string>()), trial => Ui.Click(trial, "btnCancel"));
                Ui.Click(form, "btnOutput");
                Assert.Empty(Directory.GetFiles(folder, "*.xls"));
                using (RegistryKey key = Key())
                {
                    Assert.Equal(remembered, key.GetValue("CSVFile"));
                }
            }
        }

        [Fact]
        public void VersionInformationShowsTheProgramAndClosesWithOk()
        {
            using (MainForm form = Start())
            {
                string title = null;
                string version = null;
                Image icon = null;
                Ui.Answer(about =>
                {
                    title = about.Text;
                    version = Ui.Find(about, "label2").Text;
                    icon = ((PictureBox)Ui.Find(about, "pictureBox1")).Image;
                    Ui.Click(about, "button1");
                });
                Ui.ClickMenu(form, "versionToolStripMenuItem");
                // The version window's title, its version line and its image come from the
                // application's product name and version.
                Assert.Equal(Application.ProductName + " のバージョン情報", title);
                Assert.Equal("Version " + Application.ProductVersion, version);
                Assert.NotNull(icon);
                // After button1 is clicked, no VersionForm may remain among the open forms.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is VersionForm);
            }
        }

        [Fact]
        public void HelpFileBesideTheExeIsCompiledHelp()
        {
            byte[] help = File.ReadAllBytes(Path.Combine(ExeFolder, "ExcelFromCsv.chm"));
            // Compiled HTML Help files begin with the ASCII signature ITSF.
            Assert.Equal("ITSF", Encoding.ASCII.GetString(help, 0, 4));
        }

        [Fact]
        public void FileCloseAndTheCloseButtonCloseTheWindow()
        {
            // These forms are not wrapped in using blocks, because closing them through the menu
            // or the button must itself dispose them.
            MainForm byMenu = Start();
            Ui.ClickMenu(byMenu, "closeToolStripMenuItem");
            Assert.True(byMenu.IsDisposed);

            MainForm byButton = Start();
            Ui.Click(byButton, "btnClose");
            Assert.True(byButton.IsDisposed);
        }
    }
}
