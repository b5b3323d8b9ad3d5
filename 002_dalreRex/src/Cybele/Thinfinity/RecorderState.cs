/*
 * States reported by IRecorder.State: Inactive, Recording or Playing.
 */
namespace Cybele.Thinfinity
{
    public enum RecorderState
    {
        Inactive,
        Recording,
        Playing
    }
}
