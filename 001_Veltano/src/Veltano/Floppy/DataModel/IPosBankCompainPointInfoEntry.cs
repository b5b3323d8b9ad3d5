/*
 * COM-visible campaign point record: integer point type, strDefinationPoint text and an integer
 * usage point.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosBankCompainPointInfoEntry
    {
        int iPointType { get; set; }

        string strDefinationPoint { get; set; }

        int iUsagePoint { get; set; }
    }
}
