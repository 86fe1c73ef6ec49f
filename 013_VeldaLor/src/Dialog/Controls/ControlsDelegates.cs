/*
 * Two small holders each wrap one value, an int or a string, set once by the constructor and read
 * back only through a get-only property.
 */
namespace VeldaLor.Dialog.Controls
{
    public class SendValueEventArgs
    {
        private int m_intValue = 0;
        public SendValueEventArgs(int intValue)
        {
            m_intValue = intValue;
		}

        public int intValue
        {
            get { return m_intValue; }
        }
    }

    public class SendStringEventArgs
    {
        private string m_stringValue = null;
        /// <summary>
        /// A null string is stored as given, with no check.
        /// </summary>
        public SendStringEventArgs(string stringValue)
        {
            m_stringValue = stringValue;
        }

        public string stringValue
        {
            get { return m_stringValue; }
        }
    }
       
}
