namespace Veltano.USBComm
{
    /// <summary>
    /// This interface represents the commands of a communication object.
    /// </summary>
    interface ICommands
    {
        void Dispose();

        /// <summary>
        /// The interface does not extend IDisposable, so it cannot be used in a using block through
        /// this type.
        /// </summary>
        void DisposeAndGetNewInstance();

        /// <summary>
        /// prm_baMessage is passed by ref, so the callee may replace the caller's array.
        /// </summary>
        bool bSendData(ref byte[] prm_baMessage, out byte[] prm_baResult);

        /// <summary>
        /// Read timeout defaults to 3; this contract does not state the unit.
        /// </summary>
        bool bSendDataAuthentication(ref byte[] prm_baMessage, out byte[] prm_baResult, int prm_iReadTimeout = 3);

        bool bReceiveDataAuthentication(out byte[] prm_baResult, int prm_iReadTimeout = 3);

        bool bSendDataAuthentication(byte prm_bMessage);
    }
}
