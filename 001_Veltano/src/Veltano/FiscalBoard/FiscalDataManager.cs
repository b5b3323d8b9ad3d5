/*
 * Keeps one FiscalData object in memory, loaded from a binary file when constructed, and lets
 * callers read and write its public properties by name through reflection. Each successful set
 * rewrites the whole object to that file.
 */
using System;
using System.Data;
using System.Reflection;
using Veltano.CommonLibrary;


namespace Veltano.FiscalBoard
{
    class FiscalDataManager
    {
        private FiscalData m_xFiscalData = null;
        private String m_strFiscalDataFileName = "floppy.fiscaldata.sim.dat";

        //--------------------------------------------------------------------------------
        public FiscalDataManager()
        {
            try
            {
                // Any exception, such as a missing or unreadable file, falls through to a fresh
                // FiscalData, so the manager never holds null.
                m_xFiscalData = BinarySerialization.ReadFromBinaryFile<FiscalData>(m_strFiscalDataFileName);
            }
            catch
            {
                m_xFiscalData = new FiscalData();
            }
        }
        //--------------------------------------------------------------------------------
        ~FiscalDataManager()
        {
        }

        //--------------------------------------------------------------------------------
        public void vSetFiledValue( string prm_strFiledName, string prm_strFieldValue )
        {
            PropertyInfo[] xPropertyInfos = m_xFiscalData.GetType().GetProperties();
  
            for( int i=0; i<xPropertyInfos.Length; i++ )
            {
                PropertyInfo xPropertyInfo = xPropertyInfos[i];

                if( xPropertyInfo.Name == prm_strFiledName )
                {
                    // The name match is case-sensitive. The string is converted to the property's
                    // type, so "12" suits an int property, while non-numeric text throws before
                    // anything is saved. Unknown names change nothing.
                    xPropertyInfo.SetValue( m_xFiscalData, System.Convert.ChangeType(prm_strFieldValue, xPropertyInfo.PropertyType), null );
                    
                    BinarySerialization.WriteToBinaryFile<FiscalData>( m_strFiscalDataFileName, m_xFiscalData, false );
                    
                    return;
                }
            }
        }
        //--------------------------------------------------------------------------------
        public String strGetFiledValue( string prm_strFiledName )
        {
            PropertyInfo[] xPropertyInfos = m_xFiscalData.GetType().GetProperties();

            for (int i = 0; i < xPropertyInfos.Length; i++)
            {
                PropertyInfo xPropertyInfo = xPropertyInfos[i];

                if (xPropertyInfo.Name == prm_strFiledName)
                {
                    // The cast throws for non-string properties.
                    return (String)xPropertyInfo.GetValue(m_xFiscalData, null );
                }
            }
          
            // No property matched the name.
            return null;
        }
    }
}
