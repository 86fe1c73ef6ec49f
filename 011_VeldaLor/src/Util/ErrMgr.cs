/*
 * Error helpers built on numeric codes: VeldaLorOK (0) means success and VeldaLorNG (1) means
 * plain failure. Each helper looks up the message text by key through
 * RemoteBaseStringManager.GetString with the given arguments. It then throws a VeldaLorException
 * carrying the code, shows a message box, or does both in that order. Codes other than 0 and 1 are
 * prefixed to the text that is shown.
 */
using System;
using System.Windows.Forms;

namespace VeldaLor.Util
{
    /// <summary>
    /// エラーコードを扱うクラス
    /// </summary>
    public class VeldaLorErrMgr
    {
        // =====================================
        // エラーコードで使用するインスタンスはpublic 定数
        // =====================================
        
        /// <summary>
        /// 処理成功時のエラーコード
        /// </summary>
        public static int VeldaLorOK = 0;

        /// <summary>
        /// 処理失敗時のエラーコード
        /// </summary>
        public static int VeldaLorNG = 1;

        /// <summary>
        /// Compares against whatever VeldaLorOK holds at call time, because the field is a writable
        /// static rather than a constant.
        /// </summary>
        public static bool VeldaLorISSuccess(int iChecked)
        {
            if (iChecked == VeldaLorOK)
            { return true; }
            return false;
        }

        /// <summary>
        /// エラーコードの入った例外処理ERR
        /// </summary>
        /// <param name="keyword">メッセージのキー</param>
        /// <param name="errcode">エラーコード</param>
        public static void ErrThrow(string keyword, int errcode)
        {
            // The thrown message is the looked-up text without the code prefix; the code travels
            // only in ErrCode.
            String str = RemoteBaseStringManager.GetString(keyword);
            // These methods never return normally, but the compiler does not know that, so a
            // caller that needs a value still needs its own return or throw afterwards.
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrThrow(string keyword, int errcode, object args0)
        {
            String str = RemoteBaseStringManager.GetString(keyword, args0);
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrThrow(string keyword, int errcode, object args0, object args1)
        {
            string str = RemoteBaseStringManager.GetString(keyword, args0, args1);
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrThrow(string keyword, int errcode, object args0, object args1, object args2)
        {
            string str = RemoteBaseStringManager.GetString(keyword, args0, args1, args2);
            throw new VeldaLorException(str, errcode);
        }

        /// <summary>
        /// The compiler chooses this overload for four or more extra arguments or for an explicit
        /// array, because the fixed overloads cover one to three.
        /// </summary>
        public static void ErrThrow(string keyword, int errcode, params object[] args)
        {
            string str = RemoteBaseStringManager.GetString(keyword, args);
            throw new VeldaLorException(str, errcode);
        }

        /// <summary>
        /// メッセージウィンドを表示するマネジャー
        /// </summary>
        /// <param name="keyword">メッセージのキー</param>
        /// <param name="errcode">エラーコード</param>
        public static void ErrShow(string keyword, int errcode)
        {
            String str = RemoteBaseStringManager.GetString(keyword);
            // Example: errcode 42 with the text "Bad cell" shows "42:Bad cell", while errcode 0 or
            // 1 shows the text alone.
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            // MessageBox.Show blocks until the user closes the box, so the caller waits here.
            MessageBox.Show(str);
        }

        /// <summary>
        /// The overloads with arguments differ only in what they pass to GetString; the prefix rule
        /// is the same.
        /// </summary>
        public static void ErrShow(string keyword, int errcode, object args0)
        {
            String str = RemoteBaseStringManager.GetString(keyword, args0);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
        }

        public static void ErrShow(string keyword, int errcode, object args0, object args1)
        {
            string str = RemoteBaseStringManager.GetString(keyword, args0, args1);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
        }

        public static void ErrShow(string keyword, int errcode, object args0, object args1, object args2)
        {
            string str = RemoteBaseStringManager.GetString(keyword, args0, args1, args2);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
        }

        public static void ErrShow(string keyword, int errcode, params object[] args)
        {
            string str = RemoteBaseStringManager.GetString(keyword, args);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
        }

        /// <summary>
        ///  メッセージウィンドを表示しエラーコードの入った例外処理ERR
        /// </summary>
        /// <param name="keyword">メッセージのキー</param>
        /// <param name="errcode">エラーコード</param>
        public static void ErrShowThrow(string keyword, int errcode)
        {
            String str = RemoteBaseStringManager.GetString(keyword);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            // The box appears before the throw, and the exception message is the same prefixed
            // text, so code 42 travels both in Message and in ErrCode.
            MessageBox.Show(str);
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrShowThrow(string keyword, int errcode, object args0)
        {
            String str = RemoteBaseStringManager.GetString(keyword, args0);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrShowThrow(string keyword, int errcode, object args0, object args1)
        {
            String str = RemoteBaseStringManager.GetString(keyword, args0, args1);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrShowThrow(string keyword, int errcode, object args0, object args1, object args2)
        {
            String str = RemoteBaseStringManager.GetString(keyword, args0, args1, args2);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
            throw new VeldaLorException(str, errcode);
        }

        public static void ErrShowThrow(string keyword, int errcode, params object[] args)
        {
            String str = RemoteBaseStringManager.GetString(keyword, args);
            if (errcode != VeldaLorOK && errcode != VeldaLorNG)
            {
                str = errcode.ToString() + ":" + str;
            }
            MessageBox.Show(str);
            throw new VeldaLorException(str, errcode);
        }
    }

    /// <summary>
    /// Adds a numeric code, read through ErrCode, to the usual message and inner exception. Every
    /// constructor sets the code, and VeldaLorNG is the default when none is given.
    /// </summary>
    public class VeldaLorException : ApplicationException
    {
        /// <summary>
        /// This initial value is always overwritten, because every constructor either assigns
        /// iReturnCode or chains to one that does.
        /// </summary>
        private int iReturnCode = VeldaLorErrMgr.VeldaLorOK;

        /// <summary>
        /// Read-only, so the code is fixed at construction.
        /// </summary>
        public int ErrCode
        {
            get
            {
                return iReturnCode;
            }
        }

        // コンストラクタ
        public VeldaLorException() : this(VeldaLorErrMgr.VeldaLorNG) { }

        /// <summary>
        /// No message is passed to the base class, so Message is the framework's default text.
        /// </summary>
        public VeldaLorException(int errcode)
        {
            iReturnCode = errcode;
        }

        /// <summary>
        /// A message-only exception gets failure code 1, not success code 0.
        /// </summary>
        public VeldaLorException(string message) : this(message, VeldaLorErrMgr.VeldaLorNG) { }

        public VeldaLorException(string message, int errcode) : base(message)
        {
            iReturnCode = errcode;
        }

        /// <summary>
        /// Wraps an inner exception with the generic failure code 1.
        /// </summary>
        public VeldaLorException(string message, System.Exception inner) : this(message, inner, VeldaLorErrMgr.VeldaLorNG) { }

        public VeldaLorException(string message, System.Exception inner, int errcode) : base(message, inner)
        {
            iReturnCode = errcode;
        }

    }
}
