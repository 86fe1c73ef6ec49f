/*
 * Loads bitmaps from one named resource set embedded in the assembly that defines
 * SampleImageManager. The static constructor builds a single shared ImageManagerBase over a
 * ResourceManager for that set, and both GetSampleImage overloads look up keys through it.
 */
using System;
using System.Resources;
using System.Drawing;

namespace VeldaLor.Util
{
    /// <summary>
    /// イメージマネージャ基礎クラス
    /// </summary>
    public class ImageManagerBase
    {
        ResourceManager rm;
        public ImageManagerBase(string scope, System.Type type)
        {
            System.Reflection.Assembly CurAssembly =
                System.Reflection.Assembly.GetAssembly(type);
            // リソースマネージャの初期化
            rm = new ResourceManager(scope, CurAssembly);
        }
        public object GetObject(string key)
        {
            return rm.GetObject(key);
        }
    }

    /// <summary>
    /// イメージマネージャ
    /// </summary>
    public class SampleImageManager
    {
        // リソースマネージャの初期化
        static ImageManagerBase imb;
        static SampleImageManager()
        {
            imb = new ImageManagerBase("VeldaLor.Dialog.SampleImageResource.SampleImageResource", typeof(SampleImageManager));
        }
        /// <summary>
        /// SampleImage
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public static Bitmap GetSampleImage(int Index)
        {
            // Index 3 gives the key "3.Image". A key not in the resource set makes
            // ResourceManager.GetObject return null, which the cast passes through; a non-bitmap
            // resource makes the cast throw.
            string keyStr = Index.ToString() + ".Image";
            Bitmap bmp = (Bitmap)imb.GetObject(keyStr);
            return bmp;
        }
        /// <summary>
        /// 指定されたキーのイメージを取得します
        /// </summary>
        /// <param name="keyStr"></param>
        /// <returns></returns>
        public static Bitmap GetSampleImage(string keyStr)
        {
            Bitmap bmp = (Bitmap)imb.GetObject(keyStr);
            return bmp;
        }
    }
}
