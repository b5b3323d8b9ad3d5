/*
 * Declares three attributes, all hidden from COM. TextValueAttribute and ByteValueAttribute carry
 * no data and mark a member only by their presence. DescriptionValueAttribute keeps the string
 * given when it is applied and exposes it read-only.
 */
using System;

namespace Veltano.DataTypes
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TextValueAttribute : System.Attribute
    {
        public TextValueAttribute()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class ByteValueAttribute : System.Attribute
    {
        public ByteValueAttribute()
        {

        }
    }


    [System.Runtime.InteropServices.ComVisible(false)]
    public class DescriptionValueAttribute : System.Attribute
    {
        public DescriptionValueAttribute(string prm_strDescription)
        {

            m_strDescription = prm_strDescription;
        }

        private string m_strDescription;


        public string strDescription { get { return m_strDescription; } }

    }

}
