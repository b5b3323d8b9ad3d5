/*
 * Holds a point type, a point definition string and an integer usage point value as COM-visible
 * properties with no logic of their own.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// The class implements IPosBankCompainPointInfoEntry, so COM clients see it under that
    /// interface and not under a name matching the class.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PosBankPointInformationEntry : IPosBankCompainPointInfoEntry
    {

        private Int32 m_iPointType = 0;
        private String m_strDefinationPoint = String.Empty;
        private Int32 m_iUsagePoint = 0;
        //---------------------------------------
        [ComVisible(true)]
        public Int32 iPointType { get { return m_iPointType; } set { m_iPointType = value; } }

        [ComVisible(true)]
        public String strDefinationPoint { get { return m_strDefinationPoint; } set { m_strDefinationPoint = value; } }

        [ComVisible(true)]
        public Int32 iUsagePoint { get { return m_iUsagePoint; } set { m_iUsagePoint = value; } }
    }
}
