using System;
using System.Data;
using System.Windows.Forms;

namespace ExcelFromCsvLib
{
    /// <summary>
    /// EXCEL出力処理の定型化
    /// </summary>
    public class ExcelHandlerTemplates
    {
        /// <summary>
        /// Created anew in each OutputExcel call; subclasses use it inside SetExcelData to write
        /// cells into the opened template.
        /// </summary>
        protected ExcelUtil excel;
        /// <summary>
        /// Both flags stay false unless the two-argument constructor sets them; with the
        /// parameterless constructor Excel therefore runs hidden with alerts off.
        /// </summary>
        private bool blVisible;
        private bool blDisplayAlerts;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pBlVisible"></param>
        /// <param name="pBlDisplayAlerts"></param>
        public ExcelHandlerTemplates(bool pBlVisible, bool pBlDisplayAlerts)
        {
            blVisible = pBlVisible;
            blDisplayAlerts = pBlDisplayAlerts;
        }

        /// <summary>
        /// コンストラクタ EXCEL画面を表示せず
        /// ダイアログも許可しない
        /// </summary>
        public ExcelHandlerTemplates()
        {
        }
        #endregion

        /// <summary>
        /// Template for producing an Excel file from a template workbook: OutputExcel starts Excel,
        /// opens the template, calls the overridable SetExcelData, saves under a new name and
        /// always shuts Excel down. Failures are wrapped in a single exception with the inner cause
        /// kept.
        /// </summary>
        public void OutputExcel(Object pObjOutputData, string pStrOutputPath, string pStrOutputFileName, string pStrTemplatePath, string pStrTemplateFileName, DataTable pDtOutputSetting)
        {

            try
            {
                excel = new ExcelUtil();

                //エクセルの起動
                excel.StartExcel(this.blVisible, this.blDisplayAlerts);
                // ".xls" is appended to the template name, but the output name is used exactly as
                // given, so callers must include its extension.
                excel.OpenBook(pStrTemplatePath + @"\" + pStrTemplateFileName + ".xls"); //テンプレートファイル取得

                //出力処理
                SetExcelData(pObjOutputData, pDtOutputSetting);

                //ファイル保存
                excel.Save(pStrOutputPath + @"\" + pStrOutputFileName);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("エクセルの出力処理に失敗しました。", ex);
            }
            finally
            {
                // Runs on success and on failure, so Excel is quit and its COM references released
                // even when SetExcelData or Save throws.
                excel.EndExcel();
            }
        }

        /// <summary>
        /// The default does nothing, so without an override the output is an unchanged copy of the
        /// template.
        /// </summary>
        protected virtual void SetExcelData(Object pObjOutputData, DataTable pDtOutputSetting)
        {
        }
    }
}
