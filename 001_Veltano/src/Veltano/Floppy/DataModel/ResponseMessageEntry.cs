/*
 * Pairs a response code and its message text with a message index, exposed to COM through
 * IResponseMessageEntry; the plain properties accept any value without checks.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ResponseMessageEntry : IResponseMessageEntry
    {
        /// <summary>
        /// The index starts at 1, the code at 0 and the message at an empty string, which is not
        /// null unless null is assigned.
        /// </summary>
        private int m_iMessageIndex = 1;
        private int m_iResponseCode = 0;
        private string m_strResponseMessage = string.Empty;

        [ComVisible(true)]
        public int iMessageIndex
        {
            get { return m_iMessageIndex; }
            set { m_iMessageIndex = value; }
        }

        [ComVisible(true)]
        public int iResponseCode
        {
            get { return m_iResponseCode; }
            set { m_iResponseCode = value; }
        }

        [ComVisible(true)]
        public string strResponseMessage
        {
            get { return m_strResponseMessage; }
            set { m_strResponseMessage = value; }
        }
    }
}
