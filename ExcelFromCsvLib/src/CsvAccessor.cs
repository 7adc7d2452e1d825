/*
 * Turns a CSV file into an untyped DataTable. ReadCsvFile reads the whole file as one string,
 * splits it into lines on CRLF, and feeds each line to SpritRowData, which parses quoted and
 * unquoted fields and appends one row. Columns are named "0", "1", and so on by position and are
 * added on demand, so the table becomes as wide as the longest line and every value is a string.
 * Each step wraps its failures in an exception with its own message, nested inside the outer one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;

namespace ExcelFromCsvLib
{
    public class CsvAccessor
    {
        /// <summary>
        ///  CSV読み込み処理
        /// </summary>
        /// <param name="strFilePath">ファイルパス</param>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>データテーブル</returns>
        public DataTable ReadCsvFile(string strFilePath, string strFileName)
        {
            //戻り値初期化
            DataTable dt = new DataTable();

            try
            {
                //CSVファイルの読み込み・取得
                string strCsvFileData = this.ReadCsv(strFilePath, strFileName).Trim();

                //区切り文字で分割
                List<string> CsvData = this.SpritData(strCsvFileData);

                // The same table is passed into every SpritRowData call and returned from it, so
                // columns added for earlier lines stay available to later ones.
                if (CsvData.Count <= 0)
                {
                    return dt;
                }

                //一行ずつ取り出し
                for (int i = 0; i < CsvData.Count; i++)
                {
                    //行データをDataTable化
                    dt = this.SpritRowData(CsvData[i], dt);
                }


            }
            catch (System.Exception ex)
            {
                throw new System.Exception("CSVファイルの読み込みに失敗しました。", ex);
            }

            return dt;            
        }

        #region private

        /// <summary>
        /// CSVファイルの読み込み
        /// </summary>
        /// <param name="strFilePath">ファイルパス</param>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>CSVデータ文字列</returns>
        private string ReadCsv(string strFilePath, string strFileName)
        {            
            //CSVデータ用変数
            string strCsvData = string.Empty;
            

            try
            {
                //読込用オブジェクト
                StreamReader sr = new StreamReader(strFilePath + @"\" + strFileName,
                 Encoding.GetEncoding(932));


                // For an empty file strCsvData stays string.Empty.
                if (sr.Peek() != -1)
                {
                    //読み込み
                    strCsvData = sr.ReadToEnd();
                }


                //オブジェクト破棄
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                    sr = null;
                }


            }
            catch (System.Exception ex)
            {
                    throw new System.Exception("CSVファイルのデータ取得に失敗しました。", ex);
            }
            

            return strCsvData;
        }

        /// <summary>
        /// 改行コードでCSVデータを一行毎に分解
        /// </summary>
        /// <param name="strCsvFileData">CSVデータ</param>
        /// <returns>一行毎に分解した文字列リスト</returns>
        private List<string> SpritData(string strCsvFileData)
        {
            //リスト作成用
            List<string> lstSpritData = new List<string>();

            // Only CRLF separates lines, so a lone LF stays inside the line text. Empty lines come
            // back as empty strings and are skipped by SpritRowData.
            try
            {
                //正規表現オブジェクト
                Regex reg
                    = new Regex("\r\n");

                //改行で分割
                lstSpritData = new List<string>(reg.Split(strCsvFileData));

            }
            catch (System.Exception ex)
            {
                throw new System.Exception("CSVファイルのデータの分解に失敗しました。", ex);
            }


            //返却
            return lstSpritData;
        }

        /// <summary>
        /// 格納されているデータテーブルにCSVデータを詰め込む
        /// </summary>
        /// <param name="strCsvData">CSVデータ</param>
        /// <param name="dt">格納データテーブル</param>
        /// <returns></returns>
        public DataTable SpritRowData(string strCsvData, DataTable dt)
        {

            try
            {
                // A blank line adds no row and leaves the table unchanged.
                if (strCsvData == String.Empty)
                    return dt;


                //文字列の末尾に区切り文字を付ける
                strCsvData += ",";

                //正規表現オブジェクト（文字列内の""で囲まれた領域を検索するのに使う）
                Regex reg = new Regex(
                    "\\s*(\"(?:[^\"]|\"\")*\"|[^,]*)\\s*,",
                    RegexOptions.None);


                // Matchオブジェクトを取得
                System.Text.RegularExpressions.Match m = reg.Match(strCsvData);

                //配列の列数カウンタ初期化
                int intColumnCount = 0;

                //新規行作成
                DataRow dr;
                // The new row has the table's current columns; any missing trailing fields in this
                // line, and any columns added by longer lines later, stay unset in this row.
                dr = dt.NewRow();




                // The regex requires a comma after every field, so the comma appended above lets
                // it match the last field too; for example "a,b" becomes "a,b," and yields "a" and
                // then "b". Group 1 is either a quoted field, where commas are allowed and a
                // doubled quote stands for one quote, or any run of non-comma characters;
                // surrounding whitespace lies outside the group.
                while (m.Success)
                {

                    //グループ1の値を出力する
                    string strReadValue = m.Groups[1].Value;

                    strReadValue = strReadValue.Trim();

                    //文字列の最初と末尾のダブルクオーテーションを取る
                    if (strReadValue.StartsWith("\"") && strReadValue.EndsWith("\""))
                    {
                        // Example: the quoted field "x""y" loses its outer quotes to give x""y,
                        // and the replace below turns that into x"y.
                        strReadValue = strReadValue.Substring(
                            1, strReadValue.Length - 2);
                        strReadValue = strReadValue.Replace("\"\"", "\"");
                    }

                    //非存在ならば列追加
                    if (!(dt.Columns.Contains(intColumnCount.ToString())))
                        dt.Columns.Add(intColumnCount.ToString());

                    //値設定
                    dr[intColumnCount.ToString()] = strReadValue;

                    //列カウント
                    intColumnCount++;

                    //次の正規表現にマッチする次の文字列を検索する
                    m = m.NextMatch();
                }

                //データテーブルの行追加
                dt.Rows.Add(dr);

            }
            catch (System.Exception ex)
            {
                throw new System.Exception("CSVファイルの詰め込みに失敗しました。", ex);
            }            

            //返却
            return dt;
        }

        #endregion
    }
}
