/*
 * Holds one value tagged by DataType, readable and writable as a RawValue object or through the
 * string, int, bool, float and JSON accessors.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("6DE2E6A0-3C3A-47DC-9A93-928135EDAC90")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJSValue
    {
        IJSDataType DataType { get; set; }

        object RawValue { get; set; }

        string AsString { get; set; }

        int AsInt { get; set; }

        bool AsBool { get; set; }

        float AsFloat { get; set; }

        string AsJSON { get; set; }
    }
}
