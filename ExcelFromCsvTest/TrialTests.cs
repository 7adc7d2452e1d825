/*
 * Starts the main form over and over until the start counter stored in the registry reaches 50.
 * Each start must raise the counter by one whether or not the trial has expired. The class runs
 * last, because using up the counter would disable output for the other tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExcelFromCsvWin.View;
using Microsoft.Win32;
using Xunit;

namespace ExcelFromCsvTest
{
    /// <summary>
    /// 試用回数を使い切るため、ほかのテストクラスの後に実行されます(ByName)。
    /// </summary>
    public class TrialTests
    {
        static string StoredCount()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\welvaza\efc\"))
            {
                return key.GetValue("Outputkey") as string;
            }
        }

        [Fact]
        public void OutputIsDisabledOnceFiftyStartsAreCounted()
        {
            while (true)
            {
                string stored = StoredCount();
                // The count uses the same decoding as the main form tests, value/3 − 80.
                long count = stored == null ? 0 : long.Parse(stored) / 3 - 80;
                var shown = new List<string>();
                // The expiry message appears while the form is starting, so its reply has to be
                // armed before the form is created.
                if (count >= 50)
                {
                    Ui.Answer(Ui.Reply(DialogResult.OK, shown));
                }
                using (var form = new MainForm())
                {
                    form.Show();
                    Assert.Equal(count < 50, Ui.Find(form, "btnOutput").Enabled);
                }
                // For example, a count of 49 leaves Output enabled and stores (49+81)×3 = "390".
                // The next pass decodes that as 50 and expects the message and a disabled button.
                Assert.Equal(((count + 81) * 3).ToString(), StoredCount());
                if (count >= 50)
                {
                    Assert.Equal("試用版の期限(ソフト起動50回)が切れました。", shown.Single());
                    return;
                }
                Assert.Empty(shown);
            }
        }
    }
}
