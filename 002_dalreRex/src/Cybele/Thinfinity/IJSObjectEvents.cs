/*
 * COM-visible event interface: DispId 101 reports a method execution and 102 a property change,
 * each passing the sending IJSObject.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("A3D640E8-CD18-4196-A1A2-C87C82B0F88B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IJSObjectEvents
    {
        [DispId(101)]
        void OnExecuteMethod(IJSObject Sender, IJSMethod Method);

        [DispId(102)]
        void OnPropertyChange(IJSObject Sender, IJSProperty Prop);
    }
}
