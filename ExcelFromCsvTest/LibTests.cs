/*
 * Checks the library helpers directly, with no form shown. Covers four areas: reading CSV into a
 * DataTable, writing a DataSet to an encrypted file and reading it back, converting spreadsheet
 * column numbers to letters and back, and null-tolerant value conversion.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ExcelFromCsvLib;
using Xunit;

namespace ExcelFromCsvTest
{
    public class LibTests
    {
        [Fact]
        public void CsvRowsAreSplitAtCrLfAndQuotedFieldsKeepCommasAndDoubledQuotes()
        {
            string folder = Path.GetTempPath();
            string name = Path.GetRandomFileName();
            // Rows end at CRLF, but the lone LF inside the quoted "a\nb" stays in the field.
            // Spaces around a quoted field are dropped, so ` "東京,港区" ` reads as 東京,港区. Doubled
            // quotes become one quote.
            File.WriteAllText(Path.Combine(folder, name), "山田, \"東京,港区\" ,\"say \"\"hi\"\"\"\r\n鈴木,,\"a\nb\"\r\n", Encoding.GetEncoding(932));

            DataTable table = new CsvAccessor().ReadCsvFile(folder, name);

            // The empty middle field of the second row comes back as an empty string. The trailing
            // CRLF adds no third row.
            Assert.Equal(new[] { "山田|東京,港区|say \"hi\"", "鈴木||a\nb" },
                table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void SettingsFileIsEncryptedAndReadBackOnlyWithItsKey()
        {
            string folder = Path.GetTempPath();
            string name = Path.GetRandomFileName();
            var table = new DataTable("Table1");
            table.Columns.Add("COL");
            table.Rows.Add("27");
            var data = new DataSet();
            data.Tables.Add(table);

            Util.DataSetToFile(data, folder, name, "key");

            // The written file must not contain the cell text in plain form, which shows the
            // content is encrypted rather than stored as readable XML.
            Assert.DoesNotContain("27", File.ReadAllText(Path.Combine(folder, name)));
            Assert.Equal("27", Util.FileToDataSet(folder, name, "key").Tables[0].Rows[0]["COL"]);
            // Decrypting with a different key has to throw rather than return garbage. A file that
            // does not exist gives null instead of an exception.
            Assert.Throws<CryptographicException>(() => Util.FileToDataSet(folder, name, "other"));
            Assert.Null(Util.FileToDataSet(folder, Path.GetRandomFileName(), "key"));
        }

        [Fact]
        public void ColumnNumbersAndLettersConvertBothWays()
        {
            int[] numbers = { 1, 26, 27, 52, 256, 702, 703 };
            string[] letters = { "A", "Z", "AA", "AZ", "IV", "ZZ", "AAA" };

            // Letters count in base 26 with no zero digit: 27 is 26+1 giving AA, 256 is 9×26+22
            // giving IV, and 703 is 26²+26+1 giving AAA.
            Assert.Equal(letters, numbers.Select(Util.ToIntAlphabet));
            Assert.Equal(numbers, letters.Select(Util.ToAlphabetInt));
            // Zero has no letters and yields an empty string. Lowercase input is not a column and
            // yields 0.
            Assert.Equal("", Util.ToIntAlphabet(0));
            Assert.Equal(0, Util.ToAlphabetInt("a"));
        }

        [Fact]
        public void NumbersAreHalfWidthDigitsOnlyAndNullsConvertSafely()
        {
            // Only ASCII digits count as a number, so full-width digits and a minus sign are
            // refused.
            Assert.True(Util.IsNumber("0123"));
            Assert.False(Util.IsNumber("１２"));
            Assert.False(Util.IsNumber("-1"));
            // DBNull becomes an empty string, and both null and empty text become 0.
            Assert.Equal("", Util.ToNullString(DBNull.Value));
            Assert.Equal(0, Util.ToNullLong(null));
            Assert.Equal(0, Util.ToNullLong(""));
            Assert.Equal(390, Util.ToNullLong("390"));
        }
    }
}
