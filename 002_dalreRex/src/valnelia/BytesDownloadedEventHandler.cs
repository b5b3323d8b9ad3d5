/*
 * Delegate for a bytes-downloaded notification carrying a ByteArgs value.
 */
namespace valnelia
{
    public delegate void BytesDownloadedEventHandler(ByteArgs e);
}
