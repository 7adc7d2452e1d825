/*
 * Static helpers for the library: null-aware conversions, saving and loading a DataSet as a
 * DES-encrypted XML file, converting between column numbers and letters, and checking for
 * digit-only strings. DataSetToFile and FileToDataSet mirror each other through WriteFile and
 * ReadFile, which derive key and IV the same way through ChangeSize, so a file can be read back
 * only with the same key string. The other helpers are independent of each other.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace ExcelFromCsvLib
{
    /// <summary>
    /// 汎用クラス
    /// </summary>
    public class Util
    {
        #region NULL値を考慮しデータ変換を行います

        /// <summary>
        /// NULL値を考慮しString変換を行います
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string ToNullString(object o)
        {
            string ret = string.Empty;

            // DBNull from a DataRow is treated like null, so a cell without a value gives an empty
            // string.
            if ((o == null) || (o == System.DBNull.Value))
            {
                ret = string.Empty;
            }
            else
            {
                ret = System.Convert.ToString(o);
            }

            return ret;
        }

        /// <summary>
        /// NULL値を考慮しlong変換を行います。
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static long ToNullLong(object o)
        {
            long ret = 0;

            // Both null and the empty string give 0; any other value goes to Convert.ToInt64,
            // whose exceptions, for example on non-numeric text, reach the caller.
            if (o == null)
            {
                ret = 0;
            }
            else if (o.Equals(""))
            {
                ret = 0;
            }
            else
            {
                ret = System.Convert.ToInt64(o);
            }

            return ret;
        }
        #endregion

        #region VBでのデータセットなどのファイルへの保存・取込を行うモジュールを移植

        /// <summary>
        /// 暗号形式ファイル->DataSet
        /// </summary>
        /// <param name="pStrFilePath">ファイル格納ディレクトリ</param>
        /// <param name="pStrFileName">ファイル名</param>
        /// <param name="pStrKey">暗号化キー</param>
        /// <returns></returns>
        public static DataSet FileToDataSet(string pStrFilePath, string pStrFileName, string pStrKey)
        {
            // A missing file returns null rather than an empty DataSet, so callers must check for
            // null.
            if (!File.Exists(pStrFilePath + @"\" + pStrFileName))
            {
                return null;
            }

            string strBuf = ReadFile(pStrFilePath + @"\" + pStrFileName, pStrKey);
            DataSet ds = new DataSet();
            // ReadXml infers the tables and columns from the decrypted XML itself.
            ds.ReadXml(new StringReader(strBuf));
            return ds;
        }

        /// <summary>
        /// DataSet -> 暗号形式ファイル
        /// </summary>
        /// <param name="pDataSet">出力するデータセット</param>
        /// <param name="pStrFilePath">ファイル格納ディレクトリ</param>
        /// <param name="pStrFileName">ファイル名</param>
        /// <param name="pStrKey">暗号化キー</param>
        /// <returns></returns>
        public static void DataSetToFile(DataSet pDataSet, string pStrFilePath, string pStrFileName, string pStrKey)
        {
            // GetXml writes the data without a schema, so column types are not kept in the file.
            string buf = pDataSet.GetXml();
            WriteFile(buf, pStrFilePath + @"\" + pStrFileName, pStrKey);
        }

        /// <summary>
        /// データ保存を行います
        /// </summary>
        /// <param name="pStrBuffer"></param>
        /// <param name="pStrFilePath"></param>
        /// <param name="pStrKey"></param>
        private static void WriteFile(string pStrBuffer, string pStrFilePath, string pStrKey)
        {

            //文字列をUTF8のByte配列に変換
            byte[] bytesBuffer = System.Text.Encoding.UTF8.GetBytes(pStrBuffer);

            //'暗号化するための鍵を作成
            byte[] byteKey = System.Text.Encoding.UTF8.GetBytes(pStrKey);

            //DESCryptoServiceProviderオブジエクトの作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //共有鍵と初期化ベクタを設定
            des.Key = ChangeSize(byteKey, des.Key.Length);
            // Key and IV both come from the same key string; ReadFile repeats this derivation, so
            // decryption works only with the identical string.
            des.IV = ChangeSize(byteKey, des.IV.Length);

            //書き込むためのFileStreamを作成
            FileStream fs = null;
            try
            {
                // FileMode.Create overwrites any existing file at this path.
                fs = new FileStream(pStrFilePath, FileMode.Create, FileAccess.Write);
                //暗号化してFileStreamに渡すCryptoStreamを作成
                ICryptoTransform encryptor = des.CreateEncryptor();
                CryptoStream cs = null;
                try
                {
                    cs = new CryptoStream(fs, encryptor,
                    CryptoStreamMode.Write);

                    //文字列を暗号化しながら書き込む
                    cs.Write(bytesBuffer, 0, bytesBuffer.Length);
                }
                finally
                {
                    if (cs != null)
                    {
                        // Closing the CryptoStream writes the final padded block and also closes
                        // fs; fs is closed again in the outer finally.
                        cs.Close();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// データ読み取りを行います
        /// </summary>
        /// <param name="pStrFilePath"></param>
        /// <param name="pStrKey"></param>
        /// <returns></returns>
        private static string ReadFile(string pStrFilePath, string pStrKey)
        {

            //'暗号化するための鍵を作成
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();


            byte[] bytesKey = System.Text.Encoding.UTF8.GetBytes(pStrKey);


            //共有鍵と初期化ベクタを設定
            des.Key = ChangeSize(bytesKey, des.Key.Length);
            // This must match WriteFile's derivation exactly, or decryption fails or yields
            // garbled text.
            des.IV = ChangeSize(bytesKey, des.IV.Length);

            //読み込むためのFileStreamを作成
            FileStream fs = new FileStream(pStrFilePath,
            FileMode.Open, FileAccess.Read);

            string strResult;
            try
            {
                //'復号化してFileStreamから読み込むCryptoStreamを作成
                ICryptoTransform decryptor = des.CreateDecryptor();
                CryptoStream cs = new CryptoStream(fs, decryptor,
                CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs,
                System.Text.Encoding.UTF8);

                //すべてのバイトを文字列に変換
                strResult = sr.ReadToEnd();

                //閉じる
                sr.Close();
                cs.Close();
            }
            finally
            {
                //復号に失敗してもファイルを閉じる
                fs.Close();
            }


            return strResult;
        }

        /// <summary>
        /// 配列サイズ変更
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        private static byte[] ChangeSize(byte[] bytes, int size)
        {
            //指定された長さの配列を作成
            byte[] newBytes = new byte[size];
            // A key no longer than size is copied and padded with zeros; a longer key is folded by
            // XORing each extra byte back into the array from the start.
            if (bytes.Length <= size)
            {
                //newBytesにbytesをコピー
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                int pos = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Example with size 8 and a 10-byte key: bytes 0 to 7 fill positions 0 to 7,
                    // then pos wraps to 0 and bytes 8 and 9 are XORed into positions 0 and 1.
                    newBytes[pos++] ^= bytes[i];
                    if (pos >= newBytes.Length)
                    {
                        pos = 0;
                    }
                }
            }

            return newBytes;
        }
        #endregion

        #region 添字のAlphabet/数値変換
        /// <summary>
        /// 指定された数値をアルファベットに変換する。
        /// （Aを1）とする。
        /// </summary>
        /// <param name="self">変換する数値</param>
        /// <returns>その数値に対応したアルファベット</returns>
        public static string ToIntAlphabet(int self)
        {
            // Zero and negative numbers give an empty string.
            if (self <= 0)
            { return ""; }

            // This is bijective base 26, where digits run from 1 to 26 instead of 0 to 25, so an
            // exact multiple of 26 gives Z.
            int mod = self % 26;
            mod = (mod == 0) ? 26 : mod;  //0だと「@」になるため

            // Adding 64 maps 1 to 26 onto 'A' to 'Z'.
            string alphabet = ((char)(mod + 64)).ToString();
            if (self == mod)
            {
                return alphabet;
            }
            // Example: 28 gives mod 2 (B), then (28 - 2) / 26 = 1 gives A, so the result is "AB";
            // 52 gives mod 26 (Z) and then 1, so "AZ".
            return ToIntAlphabet((self - mod) / 26) + alphabet;
        }

        /// <summary>
        /// アルファベットを数値に変換する
        /// A=1 に変換される
        /// </summary>
        /// <param name="strAlphabet">変換する文字列</param>
        /// <returns>変換後の数値</returns>
        public static int ToAlphabetInt(string strAlphabet)
        {

            int n = 0;
            if (!string.IsNullOrEmpty(strAlphabet))
            {
                int m = strAlphabet.Length - 1;
                foreach (char chr in strAlphabet)
                {
                    // Only uppercase A to Z are accepted; any other character, including
                    // lowercase, makes the whole result 0.
                    int tmp = chr - 'A' + 1;
                    if (tmp < 1 || tmp > 26) return 0;
                    // m counts down from the highest place, so "AB" is 1*26 + 2 = 28 and "ZZ" is
                    // 26*26 + 26 = 702.
                    n += tmp * (int)Math.Pow(26.0, m--);
                }
            }
            return n;
        }

        #endregion
        #region 数値チェック

        /// <summary>
        /// 数値判断を行います。
        /// </summary>
        /// <param name="strNum">数値文字列</param>
        /// <returns></returns>
        public static bool IsNumber(string strNum)
        {
            // False:数値ではない True:数値
            Boolean bolRet = false;

            // The pattern requires one or more ASCII digits, so signs, decimal points, spaces and
            // the empty string all give false.
            try
            {
                // 数字判別用オプジェクト「0」から「9」の数字でマッチ判定！
                System.Text.RegularExpressions.Regex reg =
                new System.Text.RegularExpressions.Regex("^[0-9]+$");

                // A null argument makes IsMatch throw ArgumentNullException, which the
                // FormatException handler does not catch.
                if (reg.IsMatch(strNum))
                {
                    bolRet = true;
                }
            }
            catch (FormatException)
            {
                bolRet = false;
            }
            return bolRet;
        }
        #endregion
    }
}
