/*
 * Read-only indexed collection of IRecTrack entries with a Count. The indexer's parameter is typed
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("AB45B615-9309-471E-A455-3FE93F88E674")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IRecTracks
    {
        IRecTrack this[object Index] { get; }

        int Count { get; }
    }
}
