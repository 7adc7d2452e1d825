/*
 * Exercises the settings grid screen on its own, always starting from a deleted settings file.
 * Typing goes through Ui.Type, which commits a cell by moving to the letter column, so cell
 * validation runs the way it does when a user leaves a cell. Message boxes are answered ahead of
 * time through Ui.Answer, and their text is collected for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelFromCsvWin.View;
using Xunit;

namespace ExcelFromCsvTest
{
    public class OutPutSettingTests
    {
        static string SettingFile => Path.Combine(Application.StartupPath, MainForm.STR_OUTPUT_SET_FILE_NAME);

        /// <summary>
        /// 設定ファイルのない状態で出力設定画面を開きます。
        /// </summary>
        static OutPutSetting Open(out DataGridView grid)
        {
            // Without a settings file the screen opens with a single empty row, which is the row 0
            // the tests type into.
            File.Delete(SettingFile);
            var form = new OutPutSetting();
            form.Show();
            grid = (DataGridView)Ui.Find(form, "dgvLayout");
            return form;
        }

        [Fact]
        public void LeavingACellAcceptsOnlyHalfWidthIntegersWithinLimits()
        {
            using (Open(out DataGridView grid))
            {
                var shown = new List<string>();
                // Grid column 0 is the sheet column (1 to 256), column 2 is the row (1 to 65536)
                // and column 3 is the order (0 to 256). Each entry pairs an out-of-range or
                // non-numeric value with its expected message.
                var refused = new[]
                {
                    (0, "abc", "半角の整数しか入力できません。"),
                    (0, "257", "列には256までの値が指定可能です。"),
                    (2, "65537", "行には65536までの値が指定可能です。"),
                    (3, "257", "取得順には256までの値が指定可能です。"),
                    (0, "0", "列には1以上の値が設定可能です。"),
                    (2, "0", "行には1以上の値が設定可能です。"),
                };
                foreach (var (column, text, message) in refused)
                {
                    Ui.Answer(Ui.Reply(DialogResult.OK, shown));
                    Ui.Type(grid, 0, column, text);
                    Assert.Equal(message, shown.Last());
                    // The refused cell is cleared before the next case so it does not raise its
                    // message again.
                    Ui.Type(grid, 0, column, "");
                }

                Ui.Type(grid, 0, 0, "256");
                Ui.Type(grid, 0, 2, "65536");
                Ui.Type(grid, 0, 3, "0");
                // The upper limits, and 0 for order, are accepted without any message. Column 256
                // fills the letter cell with IV.
                Assert.Equal(refused.Length, shown.Count);
                Assert.Equal("IV", grid[1, 0].Value);
            }
        }

        [Fact]
        public void RowsAreAddedUpTo45AndDeletedAfterAskingWithIndexRenumbered()
        {
            using (OutPutSetting form = Open(out DataGridView grid))
            {
                var table = (DataTable)grid.DataSource;
                var shown = new List<string>();
                // Rows are added until there are 45. The 46th add must be refused with a message
                // and leave the count at 45.
                while (table.Rows.Count < 45)
                {
                    Ui.Click(form, "btnAddRow");
                }
                Ui.Answer(Ui.Reply(DialogResult.OK, shown));
                Ui.Click(form, "btnAddRow");
                Assert.Equal("最大行数を超えるため行を追加できません。", shown.Single());
                Assert.Equal(45, table.Rows.Count);

                // Row 2 is marked with "5" so that, after row 1 is deleted, it can be seen to move
                // up. Answering No first must delete nothing.
                Ui.Type(grid, 2, 0, "5");
                grid.CurrentCell = grid[0, 1];
                Ui.Answer(Ui.Reply(DialogResult.No, shown));
                Ui.Click(form, "btnDelRow");
                Assert.Equal(45, table.Rows.Count);
                Ui.Answer(Ui.Reply(DialogResult.Yes, shown));
                Ui.Click(form, "btnDelRow");
                Assert.Equal("対象行を削除します。よろしいですか？", shown.Last());
                Assert.Equal(44, table.Rows.Count);
                Assert.Equal("5", table.Rows[1]["COL"]);
                // After the delete, the INDEX values are renumbered to run 0 to 43 with no gap.
                Assert.Equal(Enumerable.Range(0, 44), table.Rows.Cast<DataRow>().Select(r => (int)r["INDEX"]));
            }
        }

        [Fact]
        public void LeavingARowRefusesAnotherRowWithTheSameColumnAndRow()
        {
            using (OutPutSetting form = Open(out DataGridView grid))
            {
                Ui.Type(grid, 0, 0, "2");
                Ui.Type(grid, 0, 2, "3");
                Ui.Click(form, "btnAddRow");
                Ui.Type(grid, 1, 0, "2");
                Ui.Type(grid, 1, 2, "3");

                // Mono の DataGridView は RowValidating を起こさないため、Windows で行を離れたときと同じく起こします
                MethodInfo leaveRow = typeof(DataGridView).GetMethod("OnRowValidating", BindingFlags.NonPublic | BindingFlags.Instance);
                // Raises row validation for row 1 and reports whether the grid refused to leave
                // it. Two rows with column 2 and row 3 form the duplicate case.
                Func<bool> refused = () =>
                {
                    var e = new DataGridViewCellCancelEventArgs(0, 1);
                    leaveRow.Invoke(grid, new object[] { e });
                    return e.Cancel;
                };
                var shown = new List<string>();
                Ui.Answer(Ui.Reply(DialogResult.OK, shown));
                Assert.True(refused());
                Assert.Equal("同じ列・行の設定が存在します。", shown.Single());

                // With the Close button as the active control, leaving the row is not checked, so
                // closing is not blocked by the duplicate.
                form.ActiveControl = Ui.Find(form, "btnClose");
                Assert.False(refused());

                grid.Focus();
                // Changing the second row to row 4 removes the duplicate, so no further message
                // appears.
                Ui.Type(grid, 1, 2, "4");
                Assert.False(refused());
                Assert.Single(shown);
            }
        }

        [Fact]
        public void TorokuRefusesAnEmptyRowAndCloseAsksAndSavesNothing()
        {
            // The untouched starting row counts as empty, so registering it is refused.
            using (OutPutSetting form = Open(out DataGridView grid))
            {
                var shown = new List<string>();
                Ui.Answer(Ui.Reply(DialogResult.OK, shown));
                Ui.Click(form, "btnToroku");
                Assert.Equal("空行が存在します。削除して下さい。", shown.Single());

                Ui.Type(grid, 0, 0, "1");
                Ui.Answer(Ui.Reply(DialogResult.No, shown));
                // Answering No keeps the window open. Answering Yes closes and disposes it, and
                // the typed row must not have been saved.
                Ui.Click(form, "btnClose");
                Assert.Equal("画面を閉じます。よろしいですか？", shown.Last());
                Assert.True(form.Visible);
                Ui.Answer(Ui.Reply(DialogResult.Yes, shown));
                Ui.Click(form, "btnClose");
                Assert.True(form.IsDisposed);
                Assert.False(File.Exists(SettingFile));
            }
        }
    }
}
