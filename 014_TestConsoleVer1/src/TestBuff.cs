using ProEasyDotNet;
using System;
using System.Text;

namespace Test_ConsoleVer1
{
    /// <summary>
    /// One set of receive buffers per read pass, so the two threads never share arrays.
    /// </summary>
    public class TestBuff
    {
        public short[] m_ShortBuff;         //비트읽기에 사용될 숏버퍼
        public short[] m_16Buff;            //16비트 읽기에 사용될 버퍼
        public Int32[] m_32Buff;            //32비트 버퍼
        public float[] m_FloatBuff;         //float버퍼
        public double[] m_DoubleBuff;       //double버퍼
        public string m_Stringbuff;         //String버퍼(CRC count 정하는 함수)
        public StringBuilder m_Stringbuff2; //String버퍼

        public ProEasy.EasyObject vShortBuff;       //Variant형 Short버퍼
        public ProEasy.EasyObject v16BitBuff;       //Variant형 16비트버퍼
        public ProEasy.EasyObject v32BitBuff;       //Variant형 32비트버퍼
        public ProEasy.EasyObject vFloatBuff;       //Variant형 FLoat버퍼
        public ProEasy.EasyObject vDobleBuff;       //Variant형 Double버퍼
        public ProEasy.EasyObject vStringBuff;      //Variant형 String버퍼

        public TestBuff()
        {
            // Bit and 16-bit buffers hold 1021 elements, 32-bit and float 511, and double 256;
            // each read asks for only 100 elements.
            m_ShortBuff = new short[1021];   //1021
            m_16Buff = new short[1021];      //1021
            m_32Buff = new Int32[511];
            m_FloatBuff = new float[511];
            // The string and variant buffers are not allocated here and reach the read calls as
            // null.
            m_DoubleBuff = new double[256];
        }
    }
}
