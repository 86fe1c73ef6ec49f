/*
 * Debug tracing helpers. RLw methods tag entry, exit and unmanaged-call markers with the owning
 * class name and hand each marker to a new RLwBuffer. RLwBuffer.Commit passes its text and class
 * name to WriteFunction.Write, which appends a timestamped line to a log file. Because of the
 * [Conditional] attributes, callers' calls disappear unless DEBUG (or UNMANAGETRACE for the
 * unmanaged pair) is defined where the calling code is compiled. MethodInT and MethodOutT share
 * this instance's stack of entry times, so they must be called in matched pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace VeldaLor.RemoteLw
{
    public class RLw
    {
        private String m_class_name = "";
        /// <summary>
        /// method_in_time_stackは関数の入口にpush処理をして
        /// 関数の出口にpop処理を実行する
        /// 逆に行かない場合は、処理の異常ありと判定できる
        /// </summary>
        private Stack method_in_time_stack = new Stack(20);

        /// <summary>
        /// The class name labels every buffer this instance creates and sets the column padding of
        /// the log line.
        /// </summary>
        public RLw(String class_name)
        {
            m_class_name = class_name;
        }

        /// <summary>
        /// 管理されたメソッドの入口処理
        /// </summary>
        /// <param name="method_name">管理されたメソッド名</param>
        [Conditional("DEBUG")]
        public void MethodInT(String method_name)
        {
            // MethodOutT pops this entry time; nested calls stack their times, so each exit pairs
            // with the most recent unmatched entry.
            method_in_time_stack.Push(DateTime.Now);
            method_name = method_name + " method in";
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            rlw.Add(method_name);
        }

        /// <summary>
        /// 管理されたメソッドの出口処理
        /// </summary>
        /// <param name="method_name">メソッド名</param>
        [Conditional("DEBUG")]
        public void MethodOutT(String method_name)
        {
            method_name = method_name + " method out";
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            rlw.Add(method_name);
            // Pop throws InvalidOperationException when no MethodInT preceded this call on the
            // same instance, because the stack is then empty.
            TimeSpan ts = DateTime.Now - (DateTime)method_in_time_stack.Pop();
            String span_time = ts.ToString() + "." + ts.Milliseconds.ToString();
            rlw.Add(" span_time:").Add(span_time);
        }

        /// <summary>
        /// span timeを測る
        /// </summary>
        /// <param name="start_time">開始時間</param>
        [Conditional("DEBUG")]
        public void SpanTime(DateTime start_time)
        {
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            // The span is measured from a start time that the caller supplies, so no stack entry
            // is needed and the method can be called any number of times.
            TimeSpan ts = DateTime.Now - start_time;
            String span_time = ts.ToString() + "." + ts.Milliseconds.ToString();
            rlw.Add(" span_time:").Add(span_time);
        }

        /// <summary>
        /// 管理されないメソッドの入口に使用する
        /// </summary>
        /// <param name="method_name">メソッド名</param>
        [Conditional("DEBUG")]
        public void MethodIn(String method_name)
        {
            method_name = method_name + " method in";
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            rlw.Add(method_name);
        }

        /// <summary>
        /// 管理されないメソッドの出口に使用する
        /// </summary>
        /// <param name="method_name">メソッド名</param>
        [Conditional("DEBUG")]
        public void MethodOut(String method_name)
        {
            method_name = method_name + " method out";
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            rlw.Add(method_name);
        }

        /// <summary>
        /// UnManagedAPICall
        /// メソッドの入口
        /// </summary>
        /// <param name="api_function_name">API関数名</param>
        [Conditional("UNMANAGETRACE")]
        public void UnManagedAPICallIn(String api_function_name)
        {
            api_function_name = api_function_name + " unmanged api in";
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            rlw.Add(api_function_name);
        }

        /// <summary>
        /// メソッドの出口
        /// </summary>
        /// <param name="api_function_name">API関数名</param>
        [Conditional("UNMANAGETRACE")]
        public void UnManagedAPICallOut(String api_function_name)
        {
            api_function_name = api_function_name + " unmanged api out";
            RLwBuffer rlw = new RLwBuffer();
            rlw.m_class_name = this.m_class_name;
            rlw.Add(api_function_name);
        }

        public RLwBuffer StackTrace()
        {
            RLwBuffer rlwb = new RLwBuffer();
            return rlwb;
        }

        public RLwBuffer Add(object o)
        {
            RLwBuffer rlwb = new RLwBuffer();
            return rlwb;
        }
    }

    /// <summary>
    /// RLw sets the public m_class_name field right after construction, and Commit passes it on to
    /// WriteFunction.Write.
    /// </summary>
    public class RLwBuffer
    {
        private StringBuilder sb = new StringBuilder(150);
        public String m_class_name = "";
        public RLwBuffer(String msg)
        { }

        public RLwBuffer()
        { }

        public RLwBuffer StackTrace()
        {
            return this;
        }
        /// <summary>
        /// Returns the same instance, so calls chain, as in Add(a).Add(b).
        /// </summary>
        public RLwBuffer Add(object o)
        {
            return this;
        }

        public RLwBuffer SpanTime(DateTime start_time)
        {
            return this;
        }

        [Conditional("DEBUG")]
        public void Commit()
        {
            // Nothing clears sb afterwards, so a second Commit writes the same text again.
            WriteFunction.Write(sb, m_class_name);
        }

    }

    class WriteFunction
    {
        public static void Write(StringBuilder sb_msg, String class_name)
        {
            // Any failure, such as the log file being locked by another process, is swallowed, so
            // logging never throws into the caller.
            try
            {
                // The path is relative, so the file lands in the process's current working
                // directory; passing true opens it in append mode, which keeps earlier lines.
                String log_path = ".\\RemoteAppLog.txt";
                using (StreamWriter sw = new StreamWriter(log_path, true, Encoding.GetEncoding("Shift_JIS")))
                {
                    String msg = sb_msg.ToString();
                    DateTime now = DateTime.Now;
                    // Milliseconds are not zero-padded; 7 ms appends ".7".
                    String time = now.ToString() + "." + now.Millisecond;

                    // classのネームの長さで整形スペースを変化せる
                    if (class_name.Length > 24)
                    {
                        // Names longer than 24 characters get one tab, names of 17 to 24
                        // characters get two and shorter names get three, which keeps the message
                        // column roughly aligned.
                        sw.WriteLine(time + " " + class_name + "\t" + msg);
                    }
                    else if (class_name.Length > 16)
                    {
                        sw.WriteLine(time + "\t " + class_name + "\t\t" + msg);
                    }
                    else
                    {
                        sw.WriteLine(time + "\t " + class_name + "\t\t\t" + msg);
                    }

                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception)
            {
                /// NOP
            }
        }
    }

}
