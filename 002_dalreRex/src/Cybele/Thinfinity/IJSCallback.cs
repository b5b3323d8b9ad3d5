/*
 * COM-visible callback whose Callback method receives the parent IJSObject and an IJSMethod.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("ADD570A0-491A-4E40-8120-57B4D1245FD3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IJSCallback
    {
        void Callback(IJSObject Parent, IJSMethod Method);
    }
}
