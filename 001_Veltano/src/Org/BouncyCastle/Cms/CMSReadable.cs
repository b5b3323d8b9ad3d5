/*
 * Internal, non-public contract for content that is read through the Stream from GetInputStream.
 */
using System.IO;

namespace Org.BouncyCastle.Cms
{
    interface CmsReadable
    {
        Stream GetInputStream();
    }
}
