/*
 * Main repeatedly runs a stress loop. In each pass, a worker thread and the main thread each
 * create their own ProEasy server handle, queue seven reads of device "PC1" at "LS100" into a
 * fresh TestBuff, execute the queue and delete the handle. The main thread then joins the worker.
 * Every 1000 passes it forces a garbage collection and prints the count. Every nonzero result code
 * goes to CheckErr.
 */
using System;
using System.Threading;
using ProEasyDotNet;

namespace Test_ConsoleVer1
{
    static class Module1
    {
        public const string sBitSymbolName = "Buff_Bit";
        public const string s16BitSymbolName = "Buff_16";
        public const string s32BitSymbolName = "Buff_32";
        public const string sFloatSymbolName = "Buff_Float";
        public const string sDoubleSymbolName = "Buff_Double";
        public const string sStringSymbolName = "Buff_String";

        /// <summary>
        /// Gates the per-pass call; Main sets it true and nothing shown clears it.
        /// </summary>
        public static bool fInvorkFunc;

        [STAThread]
        public static void Main()
        {
            fInvorkFunc = true;
            long iCnt = 0;
            do
            {
                if (fInvorkFunc)
                    MemleakTest_Main_NoLoop();
                // Zero passes this test, so the first pass already collects and prints "Count =0";
                // the loop runs for iCnt 0 through 2000000, which is 2000001 passes.
                if ((iCnt % 1000) == 0)
                {
                    GC.Collect();
                    Console.WriteLine("Count ={0} ", iCnt);
                }
                Thread.Sleep(1);
                iCnt = iCnt + 1;
            }
            while (!(iCnt > 2000000));

        }

        public static void MemleakTest_MultiThread_NoLoop()
        {
            // The worker uses its own TestBuff and handle, so nothing here is shared with the main
            // thread while both run.
            TestBuff tb = new TestBuff();
            IntPtr hPro;
            // 100 elements fit every buffer TestBuff allocates (1021, 511 and 256 entries).
            short ssize = 100; //지역변수내 값이 있는 경우 사용(125Arry , Size는 1021)

            hPro = ProEasy.CreateProServerHandle();
            CheckErr(ProEasy.BeginQueuingReadM(hPro));
            CheckErr(ProEasy.ReadDeviceBitM(hPro, "PC1", "LS100", ref tb.m_ShortBuff, ssize));
            CheckErr(ProEasy.ReadDevice16M(hPro, "PC1", "LS100", ref tb.m_16Buff, ssize));
            CheckErr(ProEasy.ReadDevice32M(hPro, "PC1", "LS100", ref tb.m_32Buff, ssize));
            CheckErr(ProEasy.ReadDeviceFloatM(hPro, "PC1", "LS100", ref tb.m_FloatBuff, ssize));
            CheckErr(ProEasy.ReadDeviceDoubleM(hPro, "PC1", "LS100", ref tb.m_DoubleBuff, ssize));
            CheckErr(ProEasy.ReadDeviceStrM(hPro, "PC1", "LS100", ref tb.m_Stringbuff2, ssize));
            CheckErr(ProEasy.ReadDeviceVariantM(hPro, "PC1", "LS100", ref tb.v16BitBuff, ssize, 2));

            // The handle is deleted only after the queued reads are executed.
            CheckErr(ProEasy.ExecuteQueuingAccessM(hPro));
            CheckErr(ProEasy.DeleteProServerHandle(hPro));
            Thread.Sleep(1);
        }

        public static void MemleakTest_Main_NoLoop()
        {
            TestBuff tb = new TestBuff();
            IntPtr hPro;
            short ssize = 100; //지역변수내 값이 있는 경우 사용(125Arry , Size는 1021)

            // The worker starts before the main thread opens its handle, so two handles exist at
            // the same time.
            Thread t1 = new Thread(MemleakTest_MultiThread_NoLoop);
            t1.Start();

            hPro = ProEasy.CreateProServerHandle();
            CheckErr(ProEasy.BeginQueuingReadM(hPro));
            CheckErr(ProEasy.ReadDeviceBitM(hPro, "PC1", "LS100", ref tb.m_ShortBuff, ssize));
            CheckErr(ProEasy.ReadDevice16M(hPro, "PC1", "LS100", ref tb.m_16Buff, ssize));
            CheckErr(ProEasy.ReadDevice32M(hPro, "PC1", "LS100", ref tb.m_32Buff, ssize));
            CheckErr(ProEasy.ReadDeviceFloatM(hPro, "PC1", "LS100", ref tb.m_FloatBuff, ssize));
            CheckErr(ProEasy.ReadDeviceDoubleM(hPro, "PC1", "LS100", ref tb.m_DoubleBuff, ssize));
            CheckErr(ProEasy.ReadDeviceStrM(hPro, "PC1", "LS100", ref tb.m_Stringbuff2, ssize));
            CheckErr(ProEasy.ReadDeviceVariantM(hPro, "PC1", "LS100", ref tb.v16BitBuff, ssize, 2));

            CheckErr(ProEasy.ExecuteQueuingAccessM(hPro));
            CheckErr(ProEasy.DeleteProServerHandle(hPro));
            Thread.Sleep(1);

            // Waiting here keeps each pass from overlapping the next pass's worker.
            t1.Join();
        }

        /// <summary>
        /// ProEasy .NET에서 만들어지는 RESULT코드 읽어서 에러코드일러주는 Function
        /// </summary>
        public static void CheckErr(int iErrCode)
        {
            int iRet;
            String strCode = null;


            // Zero is the success code; no message is looked up.
            if (iErrCode == 0)
                return;
            iRet = ProEasy.EasyLoadErrorMessage(iErrCode, ref strCode) ? -1 : 0;
            // strCode holds whatever EasyLoadErrorMessage wrote through the ref argument.
            Microsoft.VisualBasic.Interaction.MsgBox(strCode);
            System.Diagnostics.Debugger.Break();
        }


    }
}
