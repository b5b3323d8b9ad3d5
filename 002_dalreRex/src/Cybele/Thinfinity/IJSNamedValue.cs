/*
 * Extends IJSValue with a settable Name and serves as the base of IJSProperty.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("E492419B-00AC-4A91-9AE9-9A82B07E89AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJSNamedValue : IJSValue
    {
        string Name { get; set; }
    }
}
