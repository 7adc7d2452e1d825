/*
 * Provides test helpers that imitate user actions on forms. It also turns off parallel runs and
 * orders test collections by name, because the tests share the registry key, the settings file and
 * the single UI thread. Answer must be called before the click that opens a modal window, because
 * that click does not return until the window closes. The timer's handlers run on the UI thread
 * inside the modal message loop, which lets them work the window's controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelFromCsvWin.View;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ExcelFromCsvTest.ByName", "ExcelFromCsvTest")]

namespace ExcelFromCsvTest
{
    /// <summary>
    /// テストクラスを名前順に実行します。試用回数を使い切る TrialTests は最後になります。
    /// </summary>
    public class ByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName);
        }
    }

    /// <summary>
    /// 画面を人の操作のように動かすテスト用の手助けです。
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// これから開くモーダル画面(スプラッシュを除く)に、開いた順に answers を一つずつ当てるタイマーを始めます。
        /// </summary>
        public static void Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            // Forms open before the call are marked as already seen, so only windows that open
            // afterwards receive answers.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest visible modal form is taken as the current dialog. A form already
                // answered is skipped until the next one appears.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !(f is SplashForm));
                if (top == null || !seen.Add(top))
                {
                    return;
                }
                // The timer stops before the last answer runs, so that answer's own modal windows
                // are not picked up again.
                if (queue.Count == 1)
                {
                    timer.Stop();
                }
                queue.Dequeue()(top);
            };
            timer.Start();
        }

        /// <summary>
        /// メッセージボックスならその文言を、ほかの画面なら題名を log に残し、result で閉じます。
        /// </summary>
        public static Action<Form> Reply(DialogResult result, List<string> log)
        {
            return f =>
            {
                // A form with a private msgbox_text field is treated as a message box and its
                // message is logged. Any other form logs its title.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                log.Add(text == null ? f.Text : (string)text.GetValue(f));
                // Setting DialogResult on a modal form closes it with that result.
                f.DialogResult = result;
            };
        }

        public static Control Find(Control parent, string name)
        {
            // Single throws unless exactly one control of that name exists anywhere under the
            // parent.
            return parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// ボタンにフォーカスを移してから押します。
        /// </summary>
        public static void Click(Control parent, string name)
        {
            var button = (Button)Find(parent, name);
            // Focusing first makes the previously focused control lose focus and validate, and it
            // makes the button the active control, as a real click would.
            button.Focus();
            button.PerformClick();
        }

        /// <summary>
        /// Only the items one level below each top-level menu are searched.
        /// </summary>
        public static void ClickMenu(Form form, string name)
        {
            ((MenuStrip)Find(form, "menuStrip1")).Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();
        }

        /// <summary>
        /// セルに入力し、同じ行の列(英字)へ移って入力を確定させます。
        /// </summary>
        public static void Type(DataGridView grid, int row, int column, string text)
        {
            // Moving to column 1 of the same row ends the edit and triggers validation. Callers
            // therefore never type into column 1, where this move would not leave the cell.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.CurrentCell = grid[1, row];
        }

        /// <summary>
        /// 出力設定画面を新しく開いて「列,行,取得順」の行を入力し、登録します。
        /// </summary>
        public static void SaveSettings(params string[] rows)
        {
            File.Delete(Path.Combine(Application.StartupPath, MainForm.STR_OUTPUT_SET_FILE_NAME));
            using (var form = new OutPutSetting())
            {
                form.Show();
                var grid = (DataGridView)Find(form, "dgvLayout");
                // The screen opens with one row, so rows are added only from the second entry
                // onward. Each entry's values go to grid columns 0, 2 and 3.
                for (int i = 0; i < rows.Length; i++)
                {
                    if (i > 0)
                    {
                        Click(form, "btnAddRow");
                    }
                    string[] values = rows[i].Split(',');
                    Type(grid, i, 0, values[0]);
                    Type(grid, i, 2, values[1]);
                    Type(grid, i, 3, values[2]);
                }
                Click(form, "btnToroku");
            }
        }
    }
}
