/*
 * COM-visible callback whose Set receives the parent IJSObject and the affected IJSProperty.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("ACFC2953-37F1-479E-B405-D0BB75E156E6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IJSBinding
    {
        void Set(IJSObject Parent, IJSProperty Prop);
    }
}
