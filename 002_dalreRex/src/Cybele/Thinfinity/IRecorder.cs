/*
 * Controls recording and playback. Rec takes a label, Play takes a From–To range, and Stop halts;
 * State reports a RecorderState and Tracks lists the recorded IRecTrack entries.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("D89DA2B6-B7BF-4065-80F5-6D78B331C7DD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IRecorder
    {
        string Filename { get; set; }

        int Position { get; }

        int Count { get; }

        RecorderState State { get; }

        long Options { get; set; }

        IRecTracks Tracks { get; }

        void Rec(string Label);

        void Play(int From, int To);

        void Stop();
    }
}
