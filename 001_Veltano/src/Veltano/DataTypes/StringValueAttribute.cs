/*
 * Defines an attribute that holds one string, set once in its constructor and read back through
 * strValue; designers and IntelliSense are told to hide it.
 */
using System;

namespace Veltano.DataTypes
{
    [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    class StringValueAttribute : System.Attribute
    {
        public StringValueAttribute(string prm_strValue)
        {
            m_strValue = prm_strValue;
        }

        private string m_strValue;


        public string strValue { get { return m_strValue; } }


    }
}
