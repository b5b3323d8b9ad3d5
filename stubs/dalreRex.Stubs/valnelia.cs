// Stand-in for the event argument of the valnelia downloader, named by
// src/valnelia/BytesDownloadedEventHandler.cs. Nothing in the program raises it.
using System;

namespace valnelia
{
    public class ByteArgs : EventArgs
    {
    }
}
