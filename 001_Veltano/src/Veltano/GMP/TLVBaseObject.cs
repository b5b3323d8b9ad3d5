using Veltano.CommonLibrary;
using System.ComponentModel;

namespace Veltano.GMP
{
    /// <summary>
    /// One TLV element. Tags are kept as hex text and the byte forms are converted on each read, so
    /// the two never differ.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    internal class TLVBaseObject
    {
        #region Variable Declarations

        /// <summary>
        /// Parent tag
        /// </summary>
        private string m_ParentStrTag;
        /// <summary>
        /// Tag
        /// </summary>
        private string m_strTag;
        /// <summary>
        /// Data length
        /// </summary>
        private byte[] m_abLenBytes;
        /// <summary>
        /// Contents in the data
        /// </summary>
        private byte[] m_abMessageValue;
        #endregion Variable Declarations

        #region Properties

        /// <summary>
        /// Get or set the parent tag of the data (string)
        /// </summary>
        public string strParentTag
        {
            get { return m_ParentStrTag; }
            set { m_ParentStrTag = value; }
        }
        /// <summary>
        /// Get the parent tag of the data (byte)
        /// </summary>
        public byte[] abParentTag
        {
            get { return Converter.HexToByteArray(m_ParentStrTag); }
        }
        /// <summary>
        /// Get or set the tag of the data (string)
        /// </summary>
        public string strTag
        {
            get { return m_strTag; }
            set { m_strTag = value; }
        }
        /// <summary>
        /// Get the tag of the data (byte)
        /// </summary>
        public byte[] abTag
        {
            get { return Converter.HexToByteArray(m_strTag); }
        }
        /// <summary>
        /// Get the length of the data (string)
        /// </summary>
        public string strLength
        {
            // abLength must be set before this is read, since a null array has no Length. The text
            // is the raw length bytes in hex, so { 0x81, 0x90 } gives "8190".
            get { return Converter.ToHexStr(m_abLenBytes, 0, m_abLenBytes.Length); }
        }
        /// <summary>
        /// Get or set the length of the data (byte)
        /// </summary>
        public byte[] abLength
        {
            get { return m_abLenBytes; }
            set { m_abLenBytes = value; }
        }
        /// <summary>
        /// Get the data  (string)
        /// </summary>
        public string strValue
        {
            // abValue must likewise be set before this is read.
            get { return Converter.ToHexStr(m_abMessageValue, 0, m_abMessageValue.Length); }
        }
        /// <summary>
        /// Get or set the data  (byte)
        /// </summary>
        public byte[] abValue
        {
            get { return m_abMessageValue; }
            set { m_abMessageValue = value; }
        }
        #endregion Properties

    }
}
