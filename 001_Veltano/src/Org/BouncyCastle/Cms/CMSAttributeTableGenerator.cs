/*
 * Builds a CMS AttributeTable from a non-generic IDictionary of parameters supplied by the caller.
 */
using System.Collections;

using Org.BouncyCastle.Asn1.Cms;

namespace Org.BouncyCastle.Cms
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface CmsAttributeTableGenerator
    {
        AttributeTable GetAttributes(IDictionary parameters);
    }
}
