/*
 * Content that can write itself to a Stream and return its content object.
 */
using System.IO;

namespace Org.BouncyCastle.Cms
{
	[System.Runtime.InteropServices.ComVisible(false)]
    public interface CmsProcessable
    {
        void Write(Stream outStream);
        
        object GetContent();
    }
}
