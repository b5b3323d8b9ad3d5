/*
 * Declares a COM-visible IDispatch event interface whose seven callbacks carry fixed DispIds 101
 * to 107, covering upload, download, resize, close, messages and recorder changes.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("1C5700BC-2317-4062-B614-0A4E286CFE68")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IEvents
    {
        [DispId(101)]
        void OnGetUploadDir(ref string Directory, ref bool Handled);

        /// <summary>
        /// The ref parameters let a handler rewrite the size and the maximize flag for the caller.
        /// </summary>
        [DispId(102)]
        void OnBrowserResize(ref int Width, ref int Height, ref bool ResizeMaximized);

        [DispId(103)]
        void OnClose();

        [DispId(104)]
        void OnReceiveMessage(string Data);

        [DispId(105)]
        void OnDownloadEnd(string Filename);

        [DispId(106)]
        void OnRecorderChanged();

        [DispId(107)]
        void OnUploadEnd(string Filename);
    }
}
