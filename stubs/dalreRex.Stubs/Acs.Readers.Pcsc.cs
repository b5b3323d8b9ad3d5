// Stand-in for the event argument of the ACS PC/SC smart-card reader library, named by
// src/Acs/Readers/Pcsc/TransmitApduDelegate.cs. Nothing in the program raises it.
using System;

namespace Acs.Readers.Pcsc
{
    public class TransmitApduEventArg : EventArgs
    {
    }
}
