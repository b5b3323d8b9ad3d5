/*
 * Declares a COM-visible IDispatch contract with a User string, a CfgFile string and an Active
 * flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("3FE99D2F-0CFC-43D1-B762-0C7C15EB872E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IFileSystemFilter
    {
        string User { get; set; }

        string CfgFile { get; set; }

        bool Active { get; set; }
    }
}
