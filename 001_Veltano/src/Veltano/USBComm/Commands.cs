/*
 * Selects and drives the transport used to exchange framed messages with the fiscal device.
 * xGetInstance reads the configured communication type once and returns either the Ethernet
 * implementation or a lazily created serial singleton, both behind ICommands. The serial class
 * wraps one SerialCommunication for the configured port, which vStartCommunication opens and
 * Dispose releases. The authenticated send runs a retry loop that interprets ACK and NAK control
 * bytes, and on port errors DisposeAndGetNewInstance rebuilds the port object.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;

using Veltano.CommonLibrary;
using static Veltano.DataTypes.Enums;

namespace Veltano.USBComm
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    class Commands : IDisposable, ICommands
    {
        private const int m_iDailyMemoryInfoSize = 8;

        private static Commands m_xGlobalsInstance = null;
        private SerialCommunication m_xSerialCommunication;

        /// <summary>
        /// Cached after the first xGetInstance call, so a later change to the configured
        /// communication type does not switch transports within the same process.
        /// </summary>
        private static string m_str_glbCommunicationType = string.Empty;
        public static ICommands xGetInstance()
        {
            if (m_str_glbCommunicationType == string.Empty) m_str_glbCommunicationType = FloppyKeys.xGetInstance().strFloppyCommunicationType;

            // Only the exact value "ETHERNET" selects TCP; any other value, including an empty
            // one, uses the serial port.
            if (m_str_glbCommunicationType == "ETHERNET")
            {
                return CommandsForEnthernet.xGetInstance();
            }
            else
            {
                if (m_xGlobalsInstance == null) m_xGlobalsInstance = new Commands();
                return m_xGlobalsInstance;
            }
        }

        /// <summary>
        /// The port name is read once here; a later configuration change takes effect only when
        /// DisposeAndGetNewInstance builds a new port object.
        /// </summary>
        public Commands()
        {
            string strPortNo = FloppyKeys.xGetInstance().strFloppyComPort;
            m_xSerialCommunication = new SerialCommunication(strPortNo);            
        }

        /// <summary>
        /// OpenConnection
        /// </summary>
        public void vStartCommunication()
        {
            if (m_xSerialCommunication != null) m_xSerialCommunication.Open();
        }

        public void Dispose()
        {
            if (this.m_xSerialCommunication != null)
            {
                this.m_xSerialCommunication.Dispose();
                this.m_xSerialCommunication = null;
            }
        }

        /// <summary>
        /// Replaces the port object with a new one for the currently configured port, but only when
        /// the configured device brand contains one of the three listed names. For other brands
        /// nothing happens and the old object stays in place. Each branch logs which error led to
        /// the reconnect.
        /// </summary>
        public void DisposeAndGetNewInstance()
        {
            string str_Identify = FloppyKeys.xGetInstance().strFiscalDeviceBrand;
            if ((str_Identify.Contains("FAREX") || str_Identify.Contains("TELESTAR") || str_Identify.Contains("TELEFUNKEN")) && str_Identify != "PROFİLO")
            {
                if (this.m_xSerialCommunication != null)
                {
                    this.m_xSerialCommunication.Dispose();
                    this.m_xSerialCommunication = null;
                    string str_Port = FloppyKeys.xGetInstance().strFloppyComPort;
                    m_xSerialCommunication = new SerialCommunication(str_Port);
                    TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("'UnauthorizedAccessException' hatası alındı. Port dispose edildi, bağlantı yeniden sağlandı."));
                }
                else
                {
                    this.m_xSerialCommunication = null;
                    string str_Port = FloppyKeys.xGetInstance().strFloppyComPort;
                    m_xSerialCommunication = new SerialCommunication(str_Port);
                    TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("'NullException' hatası alındı. Bağlantı yeniden sağlandı."));
                }
            }
        }


        /// <summary>
        /// Each listed error code becomes an exception carrying the code's name; OK and any code
        /// not listed return without throwing.
        /// </summary>
        private void vCheckError(SerialCommunication.ErrorCode error)
        {
            switch (error)
            {
                case SerialCommunication.ErrorCode.OK:
                    //No problem.
                    break;
                case SerialCommunication.ErrorCode.ERROR_TRANSMISSION:
                    throw new Exception("Function: CheckError() / ERROR_TRANSMISSION / ErrorCode: " + error);
                case SerialCommunication.ErrorCode.ERROR_AUTHENTICATION:
                    throw new Exception("Function: CheckError() / ERROR_AUTHENTICATION / ErrorCode: " + error);
                case SerialCommunication.ErrorCode.ERROR_UNKNOWN_CMD:
                    throw new Exception("Function: CheckError() / ERROR_UNKNOWN_CMD / ErrorCode: " + error);
                case SerialCommunication.ErrorCode.ERROR_DATA_BYTES:
                    throw new Exception("Function: CheckError() / ERROR_DATA_BYTES / ErrorCode: " + error);
                case SerialCommunication.ErrorCode.ERROR_ARGUMENT:
                    throw new Exception("Function: CheckError() / ERROR_ARGUMENT / ErrorCode: " + error);
            }
        }

        /// <summary>
        /// Any exception is hidden: the method returns false and prm_baResult is the one-byte
        /// placeholder set above.
        /// </summary>
        public bool bSendData(ref byte[] prm_baMessage, out byte[] prm_baResult)
        {
            bool blnResult = false;
            prm_baResult = new byte[1];
            try
            {
                prm_baResult = m_xSerialCommunication.SendMessage(prm_baMessage, 3);
                blnResult = true;
            }
            catch { }
            return blnResult;
        }


        /// <param name="prm_baMessage">Gönderilecek Mesaj</param>
        /// <param name="prm_baResult">Gönderilen Mesajdan Dönen Sonuç</param>
        /// <returns></returns>
        public bool bSendDataAuthentication(ref byte[] prm_baMessage, out byte[] prm_baResult, int prm_iReadTimeout = 3)
        {
            bool blnResult = false;
            prm_baResult = new byte[1];

            int iNakCounter = 0;
            int iAckCounter = 0;
            DateTime dtStartingTime = DateTime.Now;
            DateTime dtTimeToStop = dtStartingTime.AddSeconds(prm_iReadTimeout);
            try
            {


                // The loop stops after two NAK replies, one empty reply, or once dtTimeToStop
                // passes. prm_iReadTimeout serves both as this deadline in seconds and as the read
                // timeout passed to the port.
                while (iNakCounter < 2 && iAckCounter < 1 && DateTime.Now < dtTimeToStop)
                {

                    try
                    {
                        prm_baResult = this.m_xSerialCommunication.SendMessage(prm_baMessage, prm_iReadTimeout);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // The port is rebuilt and the send tried once more; if that retry throws
                        // too, the outer handlers end the method.
                        DisposeAndGetNewInstance();
                        prm_baResult = this.m_xSerialCommunication.SendMessage(prm_baMessage, prm_iReadTimeout);
                    }

                    // A single-byte reply is a control byte: ACK leads to reading the actual
                    // reply, NAK counts a retry, and any other byte fails the call at once.
                    if (prm_baResult.Length == 1)
                    {

                        if (prm_baResult[0] == (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_ACK)
                        {
                            // A lone ACK means the reply follows as a separate message, so it is
                            // read here and returned as the result.
                            prm_baResult = this.m_xSerialCommunication.ReceiveMessage(prm_iReadTimeout, true);
                            blnResult = true;
                            break;
                        }
                        else if (prm_baResult[0] == (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_NAK)
                        {
                            iNakCounter++;
                            // Waits 275 ms before the next iteration resends the whole message.
                            Thread.Sleep(275);
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (prm_baResult.Length > 1)
                    {
                        // A reply beginning with ACK carries its data in the same message, so the
                        // ACK byte is removed by shifting the rest left one place and shrinking
                        // the array; for example, ACK, 0x10, 0x20 becomes 0x10, 0x20. A multi-byte
                        // reply that does not start with ACK falls through, and the loop sends
                        // again.
                        if (prm_baResult[0] == (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_ACK)
                        {
                            Array.Copy(prm_baResult, 1, prm_baResult, 0, prm_baResult.Length - 1);
                            Array.Resize(ref prm_baResult, prm_baResult.Length - 1);
                            blnResult = true;
                            break;
                        }
                    }
                    else if (prm_baResult.Length == 0)
                    {
                        // An empty reply ends the loop through iAckCounter, and the method returns
                        // false.
                        iAckCounter++;
                        continue;
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Each handled error type rebuilds the port object through
                // DisposeAndGetNewInstance, and the method then returns false.
                DisposeAndGetNewInstance();
            }
            catch (System.IO.IOException)
            {
                DisposeAndGetNewInstance();
            }
            catch (Exception ex)
            {
                DisposeAndGetNewInstance();
            }
            return blnResult;
        }


        /// <param name="prm_baResult">Gönderilen Mesajdan Dönen Sonuç</param>
        /// <returns></returns>
        public bool bReceiveDataAuthentication(out byte[] prm_baResult, int prm_iReadTimeout = 3)
        {
            // Reads one message without sending anything; any exception during the read returns
            // false with the one-byte placeholder in prm_baResult.
            prm_baResult = new byte[1];
            try
            {
                prm_baResult = this.m_xSerialCommunication.ReceiveMessage(prm_iReadTimeout, false);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <param name="prm_baMessage">Gönderilecek Mesaj</param>
        /// <returns></returns>
        public bool bSendDataAuthentication(byte prm_baMessage)
        {
            bool blnResult = false;
            try
            {
                // Sends the single byte without reading any reply; only an exception makes this
                // return false.
                this.m_xSerialCommunication.SendMessage(prm_baMessage);
                blnResult = true;
            }
            catch { }
            return blnResult;
        }
    }
}
