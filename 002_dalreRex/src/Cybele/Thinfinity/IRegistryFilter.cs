/*
 * Declares a COM-visible IDispatch contract with a User string, a CfgFile string and an Active
 * flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("4834F840-915B-488B-ADEA-98890A04CEE6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IRegistryFilter
    {
        string User { get; set; }

        string CfgFile { get; set; }

        bool Active { get; set; }
    }
}
