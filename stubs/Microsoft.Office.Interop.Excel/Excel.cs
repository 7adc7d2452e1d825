// Microsoft Excel の相互運用アセンブリの代替(スタブ)です。
// Excel はここでは動かないため、ExcelUtil が呼ぶメンバーだけを持ち、ブックの読み書きは NPOI が行います。
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// 保存時のアクセスモードです。
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange
    }

    /// <summary>
    /// Excel アプリケーションです。
    /// </summary>
    public class Application
    {
        /// <summary>
        /// In this stub, Visible and DisplayAlerts are only stored and have no effect, whereas in
        /// Excel they show the window and suppress prompts.
        /// </summary>
        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Quit does nothing here, whereas Excel ends its process.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    /// <summary>
    /// 開いているブックの一覧です。
    /// </summary>
    public class Workbooks
    {
        public int Count { get; private set; }

        /// <summary>
        /// ブックを開きます。ファイル名の後の引数は使いません。
        /// </summary>
        public Workbook Open(string fileName, params object[] options)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                Workbook book = new Workbook(WorkbookFactory.Create(fs));
                Count++;
                return book;
            }
        }
    }

    /// <summary>
    /// ブックです。
    /// </summary>
    public class Workbook
    {
        private readonly IWorkbook book;

        internal Workbook(IWorkbook book)
        {
            this.book = book;
        }

        public Sheets Worksheets
        {
            get { return new Sheets(book); }
        }

        /// <summary>
        /// 開いたときの形式で保存します。拡張子のない名前には「.xls」を付けます。ファイル名の後の引数は使いません。
        /// </summary>
        public void SaveAs(string fileName, params object[] options)
        {
            if (Path.GetExtension(fileName.Replace('\\', '/')) == string.Empty)
            {
                fileName += ".xls";
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }

    /// <summary>
    /// ブックのシートの一覧です。
    /// </summary>
    public class Sheets
    {
        private readonly IWorkbook book;

        internal Sheets(IWorkbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.NumberOfSheets; }
        }

        /// <summary>
        /// 1 から始まる番号のシートです。
        /// </summary>
        public Worksheet this[int index]
        {
            get { return new Worksheet(book.GetSheetAt(index - 1)); }
        }
    }

    /// <summary>
    /// シートです。
    /// </summary>
    public class Worksheet
    {
        private readonly ISheet sheet;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Range Cells
        {
            get { return new Range(sheet, 0, 0); }
        }
    }

    /// <summary>
    /// セル範囲です。Cells はシート全体、インデクサは 1 から始まる行・列の 1 セルです。
    /// </summary>
    public class Range
    {
        private readonly ISheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(ISheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public Range this[int rowIndex, int columnIndex]
        {
            get { return new Range(sheet, rowIndex, columnIndex); }
        }

        /// <summary>
        /// Value2 has only a setter here and always stores text through Convert.ToString, whereas
        /// Excel can also be read and keeps numbers as numbers.
        /// </summary>
        public object Value2
        {
            set
            {
                IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
                ICell cell = sheetRow.GetCell(column - 1) ?? sheetRow.CreateCell(column - 1);
                cell.SetCellValue(Convert.ToString(value));
            }
        }
    }
}
