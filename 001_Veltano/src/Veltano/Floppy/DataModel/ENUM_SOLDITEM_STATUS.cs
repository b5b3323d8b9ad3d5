namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// This enum holds the solditem status on document to check whether all the sold items are completed or not.
    /// </summary>
    public enum ENUM_SOLDITEM_STATUS
    {
        /// <summary>
        /// Values are implicit 0 to 2, so a zero-initialised status reads as ORDER.
        /// </summary>
        ORDER,//Mal/Hizmet/Nakit Girişi Yapıldı
        SOLD,
        COMPLETED//İlgili aşama da bitti
    }
}
