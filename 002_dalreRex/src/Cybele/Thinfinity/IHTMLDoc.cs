/*
 * Declares an IDispatch document interface. Most calls take a url and filename pair,
 * CreateComponent takes markup and a window handle, and GetSafeUrl turns a minutes value into a
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("A5A7F58C-D83C-4C89-872E-0C51A9B5D3B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDoc
    {
        void CreateSessionURL(string url, string filename);

        void CreateComponent(string Id, string Html, IntPtr ReplaceWnd);

        string GetSafeUrl(string filename, int minutes);

        void LoadScript(string url, string filename);

        void ImportHTML(string url, string filename);
    }
}
