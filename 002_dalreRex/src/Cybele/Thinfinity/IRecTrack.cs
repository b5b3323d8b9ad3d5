/*
 * COM-visible read-only track entry that exposes a Name and an integer Position.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("D4744AE1-70CB-43DD-BEA5-A5310B2E24C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IRecTrack
    {
        string Name { get; }

        int Position { get; }
    }
}
