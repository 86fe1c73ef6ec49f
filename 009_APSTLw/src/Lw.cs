/*
 * Tracing helper that tags each message with the class name given to its constructor. Its methods
 * carry Conditional attributes, so the compiler drops calls to them, including argument
 * evaluation, unless DEBUG (or UNMANAGETRACE for the unmanaged-API pair) is defined where they are
 * called. MethodInT and MethodOutT share a stack of start times, so the two must be called in
 * matched, nested pairs. WriteFunction.Write appends a timestamped line to AppLog.txt in the
 * startup folder, encoded as Shift_JIS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using APSTEnv;

namespace APSTLw
{
#pragma warning disable 1591
	public class Lw
	{
		//......................................................
		private string		m_class_name = "";
        /// <summary>
        /// Holds entry times pushed by MethodInT and popped by MethodOutT, so nested calls pair
        /// last-in, first-out; 20 is only the initial capacity.
        /// </summary>
        private System.Collections.Stack method_in_time_stack = new System.Collections.Stack(20);

		public Lw( string  class_name)
		{
			m_class_name = class_name;
		}
		//------------------------------------------------
		public static void Dummy(Exception e){}

        #region メソッドのログ出力 共通
        //--トレース...................................
        [Conditional("DEBUG")]
		public void MethodInT( string method_name){
            //時分秒ミリ秒の形式にして格納す DateTime形式に
            method_in_time_stack.Push( DateTime.Now); 
 			method_name += " method in";
			LwBuffer	sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
			sb1.Add( method_name);
		}

        [Conditional("DEBUG")]
		public void MethodOutT( string method_name){
			method_name += " method out";
			LwBuffer	sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
			sb1.Add( method_name);

            // Pop on an empty stack throws InvalidOperationException, so a MethodOutT without an
            // earlier MethodInT on this instance fails here.
            DateTime method_in_time = (DateTime)method_in_time_stack.Pop();
            // The span is measured from the newest unmatched MethodInT; for In(A), In(B), Out(B),
            // B's span comes off the stack first and A's start stays for its own Out.
            TimeSpan span_time = DateTime.Now - method_in_time;
            string span_str = span_time.ToString();
            sb1.Add(" span_time:").Add(span_str);
		}

        [Conditional("DEBUG")]
        public void SpanTime( DateTime start_time)
		{
            LwBuffer sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
            TimeSpan span_time = DateTime.Now - start_time;
            // TimeSpan.ToString() already prints fractional seconds when they are nonzero, and the
            // millisecond component is appended after that text; 1.5 s gives
            // "00:00:01.5000000.500".
            string span_str = span_time.ToString()+ "."+ span_time.Milliseconds.ToString();
            sb1.Add(" span_time:").Add(span_str);
		}

        [Conditional("DEBUG")]
        public void MethodIn( string method_name){
			method_name += " method in";
			LwBuffer	sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
			sb1.Add( method_name);
		}

        [Conditional("DEBUG")]
        public void MethodOut( string method_name){
			method_name += " method out";
			LwBuffer	sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
			sb1.Add( method_name);
		}

        [Conditional("UNMANAGETRACE")]
        public void UnManagedAPICallIn(string api_function_name)
        {
            api_function_name += " unmanged api in";
            LwBuffer sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
            sb1.Add(api_function_name);
        }

        [Conditional("UNMANAGETRACE")]
        public void UnManagedAPICallOut(string api_function_name)
        {
            api_function_name += " unmanged api out";
            LwBuffer sb1 = new LwBuffer();
            sb1.m_class_name = m_class_name;
            sb1.Add(api_function_name);
        }
        #endregion

        //------------------------------------------------
        public LwBuffer StackTrace()
        {

            LwBuffer    sb1 = new LwBuffer();

            return sb1;
        }
        //------------------------------------------
        //------------------------------------------
        public LwBuffer Add(object o)
        {
            LwBuffer sb1 = new LwBuffer();
            return sb1;
        }
        //------------------------------------------
		//------------------------------------------
	}
    //==========================================================
    public class LwBuffer
    {
        public string m_class_name = "";
        System.Text.StringBuilder sb = new StringBuilder(150);

        public LwBuffer(string msg)
		{
		}
		//.........................................
		public LwBuffer()
		{
		}
		//..........................................
		public	LwBuffer	StackTrace()
		{
			
			// Returns the same instance so calls can be chained, as in MethodOutT's
			// Add(...).Add(...).
			return	this;
		}
		//..........................................
		public	LwBuffer	StackTrace( Exception e)
		{
			
			return	this;
		}
		//..........................................
		public LwBuffer Add( object o)
		{
			return this;
		}
		//..........................................
		public LwBuffer SpanTime( DateTime start_time)
		{
			return this;
		}
		//..........................................
        [Conditional("DEBUG")]
        public void Commit()
		{
		}
		//...............................................
		[Conditional("DEBUG")]
		public void Assert()
		{
		}
		//...............................................
	}
	internal class WriteFunction
	{
		[Conditional("DEBUG")]
        public static void Write( System.Text.StringBuilder sb_msg, string class_name)
        {
			try {
				// The log path is fixed relative to the startup path, and the true argument below
				// opens the file for appending rather than overwriting.
				string f_nm = APSTApplicationInfo.GetStartUpPath() + "\\AppLog.txt";
				using( StreamWriter sw = new StreamWriter(
					f_nm, true, Encoding.GetEncoding( "Shift_JIS"))){

                    string sStringBuilderMsg = sb_msg.ToString();

                    DateTime now_time = DateTime.Now;
                    // DateTime.ToString() uses the current culture and omits milliseconds, so they
                    // are appended unpadded; 5 ms gives ".5".
                    string str_now_time = now_time.ToString() + "." + now_time.Millisecond.ToString();
                    // Tab counts keep the message column roughly aligned by name length: a
                    // 30-character name gets a space and one tab, a 20-character name "\t " and
                    // two tabs, a 10-character name "\t " and three tabs.
                    if (class_name.Length > 24)
                    {
                        sw.WriteLine(str_now_time + " " + class_name + "\t" + sStringBuilderMsg);
                    }
                    else if(class_name.Length >16)
                    {
                        sw.WriteLine(str_now_time + "\t " + class_name + "\t\t" + sStringBuilderMsg);
                    }else
                    {
                        sw.WriteLine(str_now_time + "\t " + class_name + "\t\t\t" + sStringBuilderMsg);
                    }
					sw.Flush();
					sw.Close();
				}
			}catch( Exception){}
		}
	}
#pragma warning restore 1591
}
