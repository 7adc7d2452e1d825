/*
 * Drives Excel through COM interop and keeps each object it obtains in a field: application,
 * workbook collection, current workbook, its worksheets, the first sheet and a temporary cell
 * range. Calls must follow the order StartExcel, OpenBook, then SetValue or Save, then EndExcel;
 * each field is null until the step that sets it, and the count properties and SetValue depend on
 * those fields. Every COM object is released explicitly through ReleaseObject so the Excel process
 * can exit after Quit.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelFromCsvLib
{
    public class ExcelUtil
    {
        protected Excel.Application xlApplication;
        protected Excel.Workbooks xlBooks;
        protected Excel.Workbook xlBook;
        protected Excel.Sheets xlSheets;
        protected Excel.Worksheet xlSheet;
        protected Excel.Range xlCells;

        /// <summary>
        /// ブック数
        /// </summary>
        public int WorkBookCount
        {
            get
            {
                // Valid only after StartExcel has set xlBooks.
                return xlBooks.Count;
            }
        }

        /// <summary>
        /// ワークシート数
        /// </summary>
        public int WorkSheetCount
        {
            get
            {
                // Valid only after OpenBook has set xlSheets.
                return xlSheets.Count;
            }
        }

        /// <summary>
        /// Excel開始
        /// </summary>
        /// <param name="visible">EXCEL表示の有無</param>
        /// <param name="displayAlerts">変更保存の有無</param>
        public void StartExcel(bool visible, bool displayAlerts)
        {
            // アプリケーションを作成する
            xlApplication = new Excel.ApplicationClass();

            xlApplication.Visible = visible;  //Excelの表示有無を設定する

            xlApplication.DisplayAlerts = displayAlerts;  //確認メッセージの表示有無を設定する

            // The Workbooks collection is kept in a field so EndExcel can release it separately.
            xlBooks = xlApplication.Workbooks;

        }

        /// <summary>
        /// ブック情報取得
        /// </summary>
        /// <param name="FileFullPath"></param>
        public void OpenBook(string FileFullPath)
        {
            // References from a previously opened book are released, innermost first, before new
            // ones replace them.
            ReleaseObject(xlCells);
            ReleaseObject(xlSheet);
            ReleaseObject(xlSheets);
            ReleaseObject(xlBook);

            xlBook = xlBooks.Open(
                FileFullPath,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing);
            xlSheets = xlBook.Worksheets;
            // Excel worksheet indexes start at 1, so this selects the first sheet, which SetValue
            // writes to.
            xlSheet = (Excel.Worksheet)xlSheets[1];
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="FileFullPath">ファイルの名前(フルパスで)</param>
        public void Save(string FileFullPath)
        {
            // Only the file name and access mode are given; Type.Missing leaves the other SaveAs
            // options to Excel.
            xlBook.SaveAs(
                FileFullPath,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                Excel.XlSaveAsAccessMode.xlNoChange,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing,
                System.Type.Missing);

        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="rowIndex">設定セルの行のインデックス</param>
        /// <param name="colIndex">設定セルの列のインデックス</param>
        /// <param name="Values">値</param>
        public void SetValue(int rowIndex, int colIndex, string Values)
        {
            // Because it starts as null, the finally block skips the release if reading Cells
            // fails.
            Excel.Range wk_range = null;  //必ずExcel.Rangeで初期化
            try
            {


                wk_range = xlSheet.Cells;

                // Row and column indexes are 1-based; for example (2, 3) addresses cell C2.
                xlCells = (Excel.Range)wk_range[rowIndex, colIndex];

                xlCells.Value2 = Values;
            }
            finally
            {
                // Both the single cell and the Cells collection are released after every write, so
                // no range references build up; xlCells is set to null so that EndExcel does not
                // release it again.
                ReleaseObject(xlCells);
                xlCells = null;
                ReleaseObject(wk_range);
            }
        }

        /// <summary>
        /// Excel終了
        /// </summary>
        public void EndExcel()
        {

            // Objects are released from the innermost one up to the application, and the fields
            // keep their references afterwards.
            ReleaseObject(xlCells);
            ReleaseObject(xlSheet);
            ReleaseObject(xlSheets);
            ReleaseObject(xlBook);
            ReleaseObject(xlBooks);

            if (xlApplication != null)
            {
                // Quit closes Excel before the last reference to the application is released.
                xlApplication.Quit();
            }

            ReleaseObject(xlApplication);
        }

        /// <summary>
        /// オブジェクトを開放します
        /// </summary>
        /// <param name="obj">参照を解除したいオブジェクト</param>
        private void ReleaseObject(object obj)
        {
            // Null and non-COM values are ignored, so this can be called on fields that were never
            // set.
            if (obj != null && Marshal.IsComObject(obj))
            {
                Marshal.ReleaseComObject(obj);
            }
        }
    }
}
