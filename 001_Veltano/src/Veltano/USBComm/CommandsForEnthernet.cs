/*
 * Implements the ICommands exchange over TCP, opening a new SocketClient for each call to the
 * configured address and port. The authenticated send loop interprets ACK and NAK control bytes
 * much as the serial version does. It can also read a follow-up reply without resending, and it
 * accepts a multi-byte reply that lacks a leading ACK. The other calls send one byte through a
 * fresh socket and either return or discard the reply.
 */
using System;
using System.ComponentModel;

using Veltano.CommonLibrary;
using static Veltano.DataTypes.Enums;

namespace Veltano.USBComm
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    class CommandsForEnthernet : IDisposable, ICommands
    {
        private const int m_iDailyMemoryInfoSize = 8;

        private static CommandsForEnthernet m_xGlobalsInstance = null;

        public static CommandsForEnthernet xGetInstance()
        {
            if (m_xGlobalsInstance == null)
                m_xGlobalsInstance = new CommandsForEnthernet();
            return m_xGlobalsInstance;
        }

        /// <summary>
        /// When true, each sent message and each received reply is written to the trace log as hex.
        /// </summary>
        bool bPRINT_DATA = true;

        string m_strTcpIP = string.Empty;
        /// <summary>
        /// Overwritten from configuration in the constructor and again at the start of each
        /// bSendDataAuthentication call.
        /// </summary>
        int m_iTcpPort = 8888;

        /// <summary>
        /// Convert.ToInt32 throws if the configured port text is not a number, so a bad setting
        /// fails when the singleton is first created.
        /// </summary>
        public CommandsForEnthernet()
        {            
            m_strTcpIP = FloppyKeys.xGetInstance().strFloppyTcpIP;
            m_iTcpPort = Convert.ToInt32(FloppyKeys.xGetInstance().strFloppyTcpPort);
        }
        

        public void Dispose()
        {            
            
        }

        public void DisposeAndGetNewInstance()
        {
            
        }


        public bool bSendData(ref byte[] prm_baMessage, out byte[] prm_baResult)
        {
            bool blnResult = false;
            prm_baResult = new byte[1];

            return blnResult;
        }

        /// <summary>
        /// Reloads the address and port on every call, so configuration changes take effect without
        /// a new instance. The loop ends after two NAKs, one empty reply, or once prm_iReadTimeout
        /// seconds have passed; unlike the serial version, there is no pause between NAK retries.
        /// </summary>
        public bool bSendDataAuthentication(ref byte[] prm_baMessage, out byte[] prm_baResult, int prm_iReadTimeout = 3)
        {
            bool blnResult = false;
            prm_baResult = new byte[0];
            bool recivedACK = false;
            m_strTcpIP = FloppyKeys.xGetInstance().strFloppyTcpIP;
            m_iTcpPort = Convert.ToInt32(FloppyKeys.xGetInstance().strFloppyTcpPort);

            int iNakCounter = 0;
            int iAckCounter = 0;
            DateTime dtStartingTime = DateTime.Now;
            DateTime dtTimeToStop = dtStartingTime.AddSeconds(prm_iReadTimeout);

            SocketClient xSocket = new SocketClient();
            while (iNakCounter < 2 && iAckCounter < 1 && DateTime.Now < dtTimeToStop)
            {                

                byte[] recivedData;

                try
                {
                    // The message is sent on each iteration until an ACK without usable data
                    // arrives. After that, recivedACK switches the loop to reading only, so the
                    // message is not sent again.
                    if (!recivedACK)
                    {
                        // Timeouts of 50 or more set the socket's receive timeout to 3000; shorter
                        // ones keep the SocketClient default.
                        if (prm_iReadTimeout >= 50) xSocket.glb_intReciveTimeOut = 3000;
                        recivedData = xSocket.baSendReceiveData(m_strTcpIP, m_iTcpPort, prm_baMessage);
                        if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Sended 1 Message Length: {0} =>> {1}", prm_baMessage.Length, BitConverter.ToString(prm_baMessage)));
                        blnResult = false;
                    }
                    else
                    {
                        recivedData = xSocket.baSendReceiveData(m_strTcpIP, m_iTcpPort);
                    }
                    

                }
                catch (UnauthorizedAccessException)
                {
                    // Only UnauthorizedAccessException is retried, resending with a freshly read
                    // address and port; any other exception from the socket leaves this method.
                    DisposeAndGetNewInstance();
                    if (prm_iReadTimeout >= 50) xSocket.glb_intReciveTimeOut = 3000;
                    recivedData = xSocket.baSendReceiveData(FloppyKeys.xGetInstance().strFloppyTcpIP, Convert.ToInt32(FloppyKeys.xGetInstance().strFloppyTcpPort), prm_baMessage);
                    if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Sended 3 Message Length: {0} =>> {1}", prm_baMessage.Length, BitConverter.ToString(prm_baMessage)));

                }

                // A null reply counts toward neither limit, so only the deadline ends a run of
                // null replies.
                if (recivedData == null)
                    continue;

                if (recivedData.Length == 1)
                {

                    if (recivedData[0] == (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_ACK)
                    {
                    
                        if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("ACK Alındı!"));
                        // After a lone ACK a follow-up read is made. More than 3 bytes is accepted
                        // as the result, while anything shorter switches the loop to read-only
                        // mode for the next iteration.
                        recivedData = xSocket.baSendReceiveData(m_strTcpIP, m_iTcpPort);

                        if (recivedData != null && recivedData.Length > 3)
                        {
                            Array.Resize(ref prm_baResult, recivedData.Length );
                            Array.Copy(recivedData, 0, prm_baResult, 0, recivedData.Length);
                            if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Response Length: {0} =>> {1}", prm_baResult.Length, BitConverter.ToString(prm_baResult)));
                            blnResult = true;
                            break;
                        }
                        else
                        {
                            recivedACK = true;
                            continue;
                        }
                    }
                    else if (recivedData[0] == (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_NAK)
                    {
                        
                        iNakCounter++;
                        if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("NAK Alındı!"));
                        continue;
                    }
                    else
                    {
                        // Any other single byte fails the call immediately.
                        return false;
                    }
                }
                else if (recivedData.Length > 1)
                {
                    // A multi-byte reply starting with ACK has the ACK removed, so ACK, 0x10, 0x20
                    // becomes 0x10, 0x20; any other multi-byte reply is returned whole.
                    if (recivedData[0] == (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_ACK)
                    {
                        
                        if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("ACK Alındı!"));
                        Array.Resize(ref prm_baResult, recivedData.Length-1);
                        Array.Copy(recivedData, 1, prm_baResult, 0, recivedData.Length - 1);
                        if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Response Length: {0} =>> {1}", prm_baResult.Length, BitConverter.ToString(prm_baResult)));
                        blnResult = true;
                        break;
                    }                    
                    else
                    {
                        Array.Resize(ref prm_baResult, recivedData.Length);
                        Array.Copy(recivedData, 0, prm_baResult, 0, recivedData.Length);
                        if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Response Length: {0} =>> {1}", prm_baResult.Length, BitConverter.ToString(prm_baResult)));
                        blnResult = true;
                        break;

                    }
                }
                else if (prm_baResult.Length == 0)
                {
                    // prm_baResult stays the empty array it started as until a reply is copied
                    // into it, so an empty reply reaches this branch and ends the loop.
                    iAckCounter++;
                    continue;
                }

                
                
            }


            return blnResult;
        }

        /// <summary>
        /// Sends a single ACK byte and returns the reply to it as the received message; a null
        /// reply or any exception gives false.
        /// </summary>
        public bool bReceiveDataAuthentication(out byte[] prm_baResult, int prm_iReadTimeout = 3)
        {
            prm_baResult = new byte[1];
            byte[] test = new byte[1];
            test[0] = (Byte)FE_MAIN_COMMAND_CODES.TAG_CONTROL_CHAR_ACK;
            try
            {
                SocketClient xSocket = new SocketClient();
                prm_baResult = xSocket.baSendReceiveData(FloppyKeys.xGetInstance().strFloppyTcpIP, Convert.ToInt32(FloppyKeys.xGetInstance().strFloppyTcpPort), test);
                if (prm_baResult == null)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends one byte on a new connection and discards the reply; it returns false only when an
        /// exception is thrown.
        /// </summary>
        public bool bSendDataAuthentication(byte prm_bMessage)
        {
            bool blnResult = false;

            byte[] bBytes = new byte[1];
            bBytes[0] = prm_bMessage;

            try
            {
                SocketClient xSocket = new SocketClient();
                byte[] result = xSocket.baSendReceiveData(FloppyKeys.xGetInstance().strFloppyTcpIP, Convert.ToInt32(FloppyKeys.xGetInstance().strFloppyTcpPort), bBytes);
                if (bPRINT_DATA) TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Sended 2 Message Length: {0} =>> {1}", bBytes.Length, BitConverter.ToString(bBytes)));

                blnResult = true;
            }
            catch { }
            return blnResult;
        }
    }
}
