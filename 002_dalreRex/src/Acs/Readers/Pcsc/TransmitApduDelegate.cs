/*
 * Declares the handler signature for APDU transmission events raised by a sender.
 */
namespace Acs.Readers.Pcsc
{
    public delegate void TransmitApduDelegate(object sender, TransmitApduEventArg e);
}
