/*
 * Writes one output record into the workbook by following a settings table. Each settings row
 * gives a target ROW and COL and an ORDER that picks a field of the record, and that field's text
 * goes to that cell through the inherited excel object.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ExcelFromCsvLib;

namespace ExcelFromCsvWin.Model
{
	/// <summary>
	/// 出力データをExcelに書き込むハンドラです。
	/// </summary>
	public class BillHandler : ExcelHandlerTemplates
	{
		#region メソッド(保護)
		/// <summary>
		/// Excelに値をセットする
		/// </summary>
		/// <param name="pObjOutputData">出力データ</param>
		/// <param name="pDtOutputSetting">出力設定</param>
		protected override void SetExcelData(object pObjOutputData, DataTable pDtOutputSetting)
		{
			try
			{
				// The record arrives as object and must be a DataRow; any other type fails the
				// cast and is reported as the wrapped exception below.
				DataRow dataRow = (DataRow)pObjOutputData;

				//出力処理
				foreach (DataRow dr in pDtOutputSetting.Rows)
				{
					// ORDER is a 0-based position in the record: ORDER 2, ROW 5, COL 3 writes the
					// third field's text to row 5, column 3.
					excel.SetValue(Convert.ToInt32(dr["ROW"]), Convert.ToInt32(dr["COL"]), dataRow[Convert.ToInt32(dr["ORDER"])].ToString());
				}
			}
			catch (Exception ex)
			{
				throw new Exception("Excelファイルの出力処理に失敗しました。", ex);
			}
		}
		#endregion
	}
}
