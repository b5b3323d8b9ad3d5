/*
 * Stores a document's state, type, subtype and GUID string for COM callers, and each property
 * wraps its field directly with no validation or conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// COM callers reach this class only through IDocumentEntry, because ClassInterfaceType.None
    /// suppresses the generated class interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DocumentEntry : IDocumentEntry
    {
        private Int32 m_iDocumentState = 0;
        private Int32 m_iDocumentType = 0;
        private Int32 m_iDocumentSubType = 0;
        /// <summary>
        /// The GUID is kept as a string rather than System.Guid and starts empty; nothing here
        /// checks its format.
        /// </summary>
        private String m_strDocumentGUID = String.Empty;
        //--------------------------------------------------
        [ComVisible(true)]
        public Int32 iDocumentState { get { return m_iDocumentState; } set { m_iDocumentState = value; } }
        [ComVisible(true)]
        public Int32 iDocumentType { get { return m_iDocumentType; } set { m_iDocumentType = value; } }
        [ComVisible(true)]
        public Int32 iDocumentSubType { get { return m_iDocumentSubType; } set { m_iDocumentSubType = value; } }
        [ComVisible(true)]
        public String strDocumentGUID { get { return m_strDocumentGUID; } set { m_strDocumentGUID = value; } }
    }
}
