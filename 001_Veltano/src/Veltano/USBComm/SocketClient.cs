using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Veltano.USBComm
{
    /// <summary>
    /// TCP link to the board for CommandsForEnthernet. The connection is opened on first use and
    /// kept for later calls to the same address, so a receive-only call reads the answer to the
    /// request sent before it.
    /// </summary>
    class SocketClient
    {
        /// <summary>How long a call waits for the first byte of an answer, in milliseconds.</summary>
        public int glb_intReciveTimeOut = 1000;

        private TcpClient m_xTcpClient;
        private string m_strIP;
        private int m_iPort;

        /// <summary>Sends the data and returns the bytes that come back, or null when none arrive.</summary>
        public byte[] baSendReceiveData(string prm_strIP, int prm_iPort, byte[] prm_baData)
        {
            NetworkStream xStream = xGetStream(prm_strIP, prm_iPort);
            xStream.Write(prm_baData, 0, prm_baData.Length);
            xStream.Flush();
            return baReceive(xStream);
        }

        /// <summary>Reads what the board sends next, or null when nothing arrives.</summary>
        public byte[] baSendReceiveData(string prm_strIP, int prm_iPort)
        {
            return baReceive(xGetStream(prm_strIP, prm_iPort));
        }

        private NetworkStream xGetStream(string prm_strIP, int prm_iPort)
        {
            if (m_xTcpClient == null || !m_xTcpClient.Connected || m_strIP != prm_strIP || m_iPort != prm_iPort)
            {
                if (m_xTcpClient != null) m_xTcpClient.Close();
                m_xTcpClient = new TcpClient();
                m_xTcpClient.Connect(prm_strIP, prm_iPort);
                m_strIP = prm_strIP;
                m_iPort = prm_iPort;
            }
            return m_xTcpClient.GetStream();
        }

        private byte[] baReceive(NetworkStream prm_xStream)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(glb_intReciveTimeOut);
            while (!prm_xStream.DataAvailable && DateTime.Now < dtEnd)
                Thread.Sleep(10);
            if (!prm_xStream.DataAvailable)
                return null;

            using (MemoryStream xAnswer = new MemoryStream())
            {
                byte[] baBuffer = new byte[4096];
                // Reads until the line stays quiet for 100 ms.
                do
                {
                    while (prm_xStream.DataAvailable)
                    {
                        int iRead = prm_xStream.Read(baBuffer, 0, baBuffer.Length);
                        if (iRead <= 0) break;
                        xAnswer.Write(baBuffer, 0, iRead);
                    }
                    Thread.Sleep(100);
                } while (prm_xStream.DataAvailable);
                return xAnswer.ToArray();
            }
        }
    }
}
