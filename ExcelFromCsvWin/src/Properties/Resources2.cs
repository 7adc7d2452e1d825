/*
 * Loads the splash and version image from the assembly's Properties.Resources2 resources. One
 * ResourceManager is created on first access and reused after that.
 */
namespace Properties
{
    /// <summary>
    /// 画像リソースを参照するためのクラスです。
    /// </summary>
    internal class Resources2
    {
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// このクラスで使用されるリソースマネージャです。
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Properties.Resources2", typeof(Resources2).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// スプラッシュとバージョン情報に表示する画像です。
        /// </summary>
        internal static System.Drawing.Bitmap SeltemexBitmap
        {
            get
            {
                // GetObject returns null for a missing resource, so this property then yields null
                // rather than throwing.
                return (System.Drawing.Bitmap)ResourceManager.GetObject("SeltemexBitmap");
            }
        }
    }
}
