/*
 * Exchanges bytes with a device over one serial port in two ways. The raw methods, SendMessage and
 * ReceiveMessage(int, bool), poll the port and gather bytes until a whole frame has been seen, a
 * single NAK arrives or a deadline passes. The framed methods, ReceiveMessage(Command) and
 * enumReceiveErrorSequence, wait for a 0xFE start token followed by a command byte, then read a
 * two-byte length, the payload and a CRC8; any 0xFE inside them is sent doubled. Every public
 * method calls Open first on the one shared SerialPort, and for some device brands closes it again
 * after the exchange. All waits poll BytesToRead with short sleeps against DateTime.Now deadlines
 * instead of using blocking reads.
 */
using System;

namespace Veltano.USBComm
{
    /// <summary>
    /// Keeps the class out of designer property grids and IntelliSense member lists.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    class SerialCommunication : IDisposable
    {
        //#####################################################################
        // CONSTANTS

        /// <summary>Received when the data package begins to send</summary>
        const byte m_byteStartToken = 0xFE;
        /// <summary>Can be returned instead of a command</summary>
        const byte m_byteCommandError = 0xFF;
        /// <summary>Size (in bytes) of the field which contains data length</summary>
        const int m_iDataLengthSize = 2;
        /// <summary>Size (in bytes) of the field which contains error code</summary>
        const int m_iErrorCodeLength = 1;
        /// <summary>DEFINE(!) The time out for all sending and receiving actions</summary>
        const int m_iTimeOutMilliseconds = 5000;


        /// <summary>
        /// Command byte that ReceiveMessage(Command) expects right after the 0xFE start token.
        /// </summary>
        public enum Command : byte
        {
            GET_DAILY_MEMORY_INFO = 0xD0,
            DOWNLOAD_DAILY_MEMORY_PAGE = 0xD1,
        }

        /// <summary>
        /// Values of the single error byte read by enumReceiveErrorSequence. The cast there is
        /// unchecked, so a byte outside this list is returned as an unnamed value.
        /// </summary>
        public enum ErrorCode : byte
        {
            OK = 0,
            ERROR_TRANSMISSION = 1,
            ERROR_AUTHENTICATION = 2,
            ERROR_UNKNOWN_CMD = 3,
            ERROR_DATA_BYTES = 4,
            ERROR_ARGUMENT = 5,
        }

        /// <summary>
        /// The one port that every method shares. Dispose closes it but keeps the reference, which
        /// is why Open can reopen it later.
        /// </summary>
        private System.IO.Ports.SerialPort m_xSerialPort;

        /// <summary>Opens the board's serial port (the ini's FiscalModuleComPort), 8N1 at the port's default speed.</summary>
        public SerialCommunication(string prm_strPortName)
        {
            // The timeouts are set before Open. They apply only to blocking SerialPort calls.
            // ReadByte here polls BytesToRead and reads only once a byte is waiting. An exception
            // from Open passes out of the constructor.
            m_xSerialPort = new System.IO.Ports.SerialPort(prm_strPortName);
            m_xSerialPort.ReadTimeout = m_iTimeOutMilliseconds;
            m_xSerialPort.WriteTimeout = m_iTimeOutMilliseconds;
            m_xSerialPort.Open();
        }

        public void Open()
        {
            if (m_xSerialPort.IsOpen == false)
                m_xSerialPort.Open();
        }

        #region IDisposable Members

        /// <summary>Closes the port; the next Open, or any send or receive, opens it again.</summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Exceptions from Close are swallowed, so Dispose never throws. Calling it when the port
        /// is already closed does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_xSerialPort != null)
                {
                    try
                    {
                        if (m_xSerialPort.IsOpen == true)
                            m_xSerialPort.Close();
                    }
                    catch {}
                }
            }
        }

        private byte ReadByte()
        {
            // The deadline is two seconds after the first poll and does not use
            // m_iTimeOutMilliseconds. Each wait for a byte restarts it, so a slow but steady
            // sender never times out here.
            DateTime startTime = DateTime.Now;
            DateTime timeoutTimeMaximum = startTime.AddSeconds(2);

            do
            {
                if (m_xSerialPort.BytesToRead > 0)
                {
                    return (byte)m_xSerialPort.ReadByte();
                }
                System.Threading.Thread.Sleep(10);

            } while (DateTime.Now < timeoutTimeMaximum);

            // If you are here -> TIME OUT
            throw new TimeoutException();
        }

        /// <summary>
        /// Reads byte. Expects, that data go in packages and each package must begin with two bytes:
        /// 1. Start token 0xFE
        /// 2. Start token 0xFE - in case when byte should be 0xFE, it is duplicated
        /// </summary>
        /// <returns>Read byte</returns>
        private byte byteGetNextDataByte()
        {
            // A lone 0xFE is never returned, because the byte after it must also be 0xFE. For
            // example, FE FE yields one 0xFE, while FE 12 throws OUT_OF_SYNC. Both buffers are
            // flushed before that throw, so the next exchange starts clean.
            byte byteReadResult= this.ReadByte();
            if(byteReadResult == m_byteStartToken)
            {
                byteReadResult= this.ReadByte();
                if(byteReadResult!= m_byteStartToken)
                { //Comunication is out of sync. Probably serial port data was unexpected.
                    this.ClearReadBuffer();
                    this.ClearWriteBuffer();
                    throw new Exception("Function: GetByte() OUT_OF_SYNC" );
                } 
            }

            return byteReadResult;
        }

        private void ClearReadBuffer()
        {
            if(m_xSerialPort.IsOpen == false) return;
            // DiscardInBuffer is repeated while bytes are still reported, because new bytes can
            // arrive between the discard and the check.
            while(m_xSerialPort.BytesToRead!= 0)
            {
                m_xSerialPort.DiscardInBuffer();
            }
        }

        private void ClearWriteBuffer()
        {
            if(m_xSerialPort.IsOpen == false) return;
            m_xSerialPort.DiscardOutBuffer();
            if(m_xSerialPort.BytesToWrite== 0) return; // DiscardOutBuffer() may hang when size is 0
            if(m_xSerialPort.BytesToWrite > 0) m_xSerialPort.DiscardOutBuffer();
        }
        
        /// <summary>
        /// Sends one request and collects the reply until a complete frame or a single NAK byte
        /// arrives. If nothing arrives within three seconds, or the whole read_timeout passes, it
        /// returns whatever it has, which may be an empty array. It never throws on timeout.
        /// </summary>
        public byte[] SendMessage(byte[] data, int read_timeout = 3)
        {
            byte[] ret_data_no_ACK_CTRL_1 = new byte[0];

            DateTime start_time = DateTime.Now;

            this.Open();

            // Both buffers are flushed before writing, so leftovers from an earlier exchange can't
            // be taken as part of this reply.
            this.ClearWriteBuffer();
            this.ClearReadBuffer();
            m_xSerialPort.Write(data, 0, data.Length);
            System.Threading.Thread.Sleep(50);


            DateTime bytes_to_wrote_sending_start_time = DateTime.Now;
            DateTime bytes_to_wrote_sending_end_time   = bytes_to_wrote_sending_start_time.AddSeconds(5);
            bool bytes_to_wrote_send_to_port_ok = true;

            // Waits at most five seconds for the driver to drain the request. If bytes are still
            // queued after that, the read loop below is skipped and an empty array is returned.
            while (m_xSerialPort.BytesToWrite > 0)
            {
                System.Threading.Thread.Sleep(50);

                if (DateTime.Now > bytes_to_wrote_sending_end_time)
                { bytes_to_wrote_send_to_port_ok = false; break; }
            }

            start_time = DateTime.Now;

            DateTime end_time = DateTime.Now;

            // read_time_out caps the whole collection at read_timeout seconds. max_end_time is a
            // separate three-second limit that applies only while nothing has been received.
            DateTime read_time_out = end_time.AddSeconds(read_timeout);

            end_time = DateTime.Now;
            DateTime max_end_time = end_time.AddSeconds(3);

            DateTime read_response_time_out = DateTime.Now;

            bool received_ = false;

            while (DateTime.Now < read_time_out && bytes_to_wrote_send_to_port_ok)
            {
                System.Threading.Thread.Sleep(10);

                // Gives up early only on silence. Once any byte has arrived, only read_time_out or
                // a complete frame ends the loop.
                if (max_end_time < DateTime.Now && ret_data_no_ACK_CTRL_1.Length == 0)
                {
                    break;
                }

                if (m_xSerialPort.BytesToRead > 0)
                {
                    int bytes_count = m_xSerialPort.BytesToRead;

                    if (!received_)
                    {
                        // In this method the array is still empty here, so the resize has no
                        // effect.
                        Array.Resize<byte>(ref ret_data_no_ACK_CTRL_1, 0);
                    }

                    byte[] tmp_bytes = new byte[bytes_count];

                    Array.Resize<byte>(ref tmp_bytes, bytes_count);

                    received_ = true;

                    end_time = DateTime.Now;

                    read_response_time_out = end_time.AddMilliseconds(500);

                    m_xSerialPort.Read(tmp_bytes, 0, tmp_bytes.Length);

                    // Appends the new chunk at the end. For example, 4 bytes held plus 3 new ones
                    // gives length 7, and the copy starts at index 4.
                    Array.Resize<byte>(ref ret_data_no_ACK_CTRL_1, ret_data_no_ACK_CTRL_1.Length + tmp_bytes.Length);

                    Array.Copy(tmp_bytes, 0, ret_data_no_ACK_CTRL_1, ret_data_no_ACK_CTRL_1.Length - tmp_bytes.Length, tmp_bytes.Length);

                    if (ret_data_no_ACK_CTRL_1.Length > 5)
                    {
                        // The frame length is read big-endian from bytes 2 and 3. For example,
                        // 0x00 0x10 gives 16. Under VERSION2 the frame counts as complete at 16 +
                        // 7 = 23 bytes, and under VERSION3 at 22. For any other version no
                        // overhead is added.
                        int packet_length = ret_data_no_ACK_CTRL_1[2] * 256 + ret_data_no_ACK_CTRL_1[3];
                        int total_packet_length = packet_length; 
                        if (Veltano.CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == (int)Veltano.Floppy.DataModel.ENUM_GMP3_VERSION.VERSION2)
                            total_packet_length += 7;
                        else if (Veltano.CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == (int)Veltano.Floppy.DataModel.ENUM_GMP3_VERSION.VERSION3)
                            total_packet_length += 6; 
                        

                         // NOT: response paketlerinde <2 bytes-length-1 byte cmd ctrl> regular sirasi ile fazladan 7 bytes veri gonderiyor,len>255 icin <3 bytes-length-
                         // NOT: request paketlerinde <3 bytes terminal_id-2 byte length-1 byte-command ctrl> regular sirasi ile fazladan 6 bytes veri gonderiyor, len>255 icin <4 bytes-length->

                        if ( (ret_data_no_ACK_CTRL_1[0] == 0x06) && (ret_data_no_ACK_CTRL_1[1] == 0x02) && (ret_data_no_ACK_CTRL_1[ret_data_no_ACK_CTRL_1.Length - 1] == 0x03) && (ret_data_no_ACK_CTRL_1.Length == ( total_packet_length)) ) { break; }
                    }
                    else
                    {
                         // With five bytes or fewer, only a reply made of the single byte 0x15
                         // ends the loop early.
                         if (ret_data_no_ACK_CTRL_1.Length == 1 && ret_data_no_ACK_CTRL_1[0] == 0x15) { break; }
                    }

                }
            }

            // For the brands listed here the port is closed after every exchange, and the next
            // call reopens it through Open. The one brand compared with == must match exactly,
            // including its dotted capital I. The others match as substrings.
            string brand_ = CommonLibrary.FloppyKeys.xGetInstance().strFiscalDeviceBrand;
            if (brand_.Contains("FAREX") || brand_.Contains("TELESTAR") || brand_ == "PROFİLO" || brand_.Contains("TELEFUNKEN"))
                this.Dispose();

            return ret_data_no_ACK_CTRL_1;
        }

        /// <summary>
        /// Writes a single byte and returns true once the driver's output queue is empty. The wait
        /// has no time limit, and the input buffer is not touched, so a pending reply stays
        /// readable.
        /// </summary>
        public bool SendMessage(byte data)
        {
            
            byte[] buffer = new byte[1] {data};

            this.Open();

            this.ClearWriteBuffer();

            m_xSerialPort.Write(buffer, 0, buffer.Length);

            while (m_xSerialPort.BytesToWrite > 0)
            {
                System.Threading.Thread.Sleep(10);
            }

            string brand_ = CommonLibrary.FloppyKeys.xGetInstance().strFiscalDeviceBrand;
            if (brand_.Contains("FAREX") || brand_.Contains("TELESTAR") || brand_ == "PROFİLO" || brand_.Contains("TELEFUNKEN"))
                this.Dispose();

            return true;
        }

        /// <summary>
        /// Only listens, without sending. It clears pending input first, then gathers bytes until a
        /// complete frame arrives or read_timeout seconds pass. It has no early exit on silence.
        /// With prm_bCheckForACK it expects the same 0x06 0x02 framing as SendMessage. Without it,
        /// the frame starts directly with 0x02.
        /// </summary>
        public byte[] ReceiveMessage(int read_timeout = 3, bool prm_bCheckForACK = true)
        {
            // Starts as one zero byte. If nothing arrives, that one-byte array is returned, not an
            // empty one.
            byte[] ret_data_no_ACK_CTRL_1 = new byte[1];

            this.Open();
            
            this.ClearReadBuffer();

            DateTime start_time = DateTime.Now;

            DateTime end_time = start_time.AddSeconds(read_timeout);

            DateTime read_response_time_out = DateTime.Now;

            bool received_ = false;

            while (DateTime.Now < end_time)
            {
                System.Threading.Thread.Sleep(10);

                if (m_xSerialPort.BytesToRead > 0)
                {
                    int bytes_count = m_xSerialPort.BytesToRead;

                    if (!received_)
                    {
                        // Drops the placeholder byte before the first real data is appended.
                        Array.Resize<byte>(ref ret_data_no_ACK_CTRL_1, 0);
                    }

                    byte[] tmp_bytes = new byte[bytes_count];

                    Array.Resize<byte>(ref tmp_bytes, bytes_count);

                    received_ = true;

                    start_time = DateTime.Now;

                    read_response_time_out = start_time.AddMilliseconds(500);

                    m_xSerialPort.Read(tmp_bytes, 0, tmp_bytes.Length);

                    Array.Resize<byte>(ref ret_data_no_ACK_CTRL_1, ret_data_no_ACK_CTRL_1.Length + tmp_bytes.Length);

                    Array.Copy(tmp_bytes, 0, ret_data_no_ACK_CTRL_1, ret_data_no_ACK_CTRL_1.Length - tmp_bytes.Length, tmp_bytes.Length);

                    if (prm_bCheckForACK)
                    {
                        if (ret_data_no_ACK_CTRL_1.Length > 5)
                        {
                            int packet_length = ret_data_no_ACK_CTRL_1[2] * 256 + ret_data_no_ACK_CTRL_1[3];
                            int total_packet_length = packet_length; 
                            if (Veltano.CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == (int)Veltano.Floppy.DataModel.ENUM_GMP3_VERSION.VERSION2)
                                total_packet_length += 7; 
                            else if (Veltano.CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == (int)Veltano.Floppy.DataModel.ENUM_GMP3_VERSION.VERSION3)
                                total_packet_length += 6; 
                            
 
                            // NOT: response paketlerinde <2 bytes-length-1 byte cmd ctrl> regular sirasi ile fazladan 7 bytes veri gonderiyor,len>255 icin <3 bytes-length->
                            // NOT: request paketlerinde <3 bytes terminal_id-2 byte length-1 byte-command ctrl> regular sirasi ile fazladan 6 bytes veri gonderiyor,len>255 icin <4 bytes-length->

                            if ( ret_data_no_ACK_CTRL_1[0] == 0x06 && ret_data_no_ACK_CTRL_1[1] == 0x02 && ret_data_no_ACK_CTRL_1[ret_data_no_ACK_CTRL_1.Length - 1] == 0x03 && ret_data_no_ACK_CTRL_1.Length == total_packet_length)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (ret_data_no_ACK_CTRL_1.Length == 1 && ret_data_no_ACK_CTRL_1[0] == 0x15)
                            {
                                break; // nack received
                            }
                        }
                    }
                    else
                    {
                        if (ret_data_no_ACK_CTRL_1.Length > 4)
                        {
                            // Without the leading 0x06 the length field moves to bytes 1 and 2,
                            // and the overhead is one byte less. For example, 0x00 0x0A gives 10,
                            // so the frame is complete at 16 bytes under VERSION2 or 15 under
                            // VERSION3.
                            int packet_length = ret_data_no_ACK_CTRL_1[1] * 256 + ret_data_no_ACK_CTRL_1[2];
                            int total_packet_length = packet_length; 
                            if (Veltano.CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == (int)Veltano.Floppy.DataModel.ENUM_GMP3_VERSION.VERSION2)
                                total_packet_length += 6; 
                            else if (Veltano.CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == (int)Veltano.Floppy.DataModel.ENUM_GMP3_VERSION.VERSION3)
                                total_packet_length += 5; 

                            if (ret_data_no_ACK_CTRL_1[0] == 0x02 && ret_data_no_ACK_CTRL_1[ret_data_no_ACK_CTRL_1.Length - 1] == 0x03 && ret_data_no_ACK_CTRL_1.Length == total_packet_length)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            string brand_ = CommonLibrary.FloppyKeys.xGetInstance().strFiscalDeviceBrand;
            if (brand_.Contains("FAREX") || brand_.Contains("TELESTAR") || brand_ == "PROFİLO" || brand_.Contains("TELEFUNKEN"))
                this.Dispose();

            return ret_data_no_ACK_CTRL_1;
        }

        #endregion

        /// <summary>
        /// Gets data from serial port according to GMP3 v.2.0.
        /// </summary>
        /// <param name="prm_byteCommand">Expected communication source</param>
        private void GetStartCmd(byte prm_byteCommand)
        {
            //Set the timeout
            DateTime xStartTime = DateTime.Now;
            // This deadline bounds the whole search. Each ReadByte can still throw
            // TimeoutException after two seconds of silence, and that exception passes out of this
            // method in place of the sync error.
            DateTime xEndTime = xStartTime.AddMilliseconds(m_iTimeOutMilliseconds);

            //Search for 2 bytes start sequence, to start receiving
            do
            {
                byte byteReceived = this.ReadByte();
                if( byteReceived == m_byteStartToken)
                {   
                    byteReceived = this.ReadByte();
                    // The byte after 0xFE is used up whether or not it matches. If it doesn't
                    // match, the search continues from the next byte.
                    if( byteReceived == prm_byteCommand) return;
                }
            } while (DateTime.Now < xEndTime);

            throw new Exception("Function: GetStartCmd() / Sync Time out ");

        }

        /// <summary>
        /// Gets data from serial port according to GMP3 v.2.0.
        /// </summary>
        private ErrorCode enumReceiveErrorSequence()
        {
            // The CRC starts at zero and is built over the command byte, the two length bytes and
            // the error code, in that order. It uses the unescaped values, so a doubled 0xFE
            // counts once.
            byte byteCrc = 0;
            int iDataLength = 0;
            byte[] szReceivedData = new byte[m_iDataLengthSize];
            byte byteErrorCode = (byte)ErrorCode.OK;

            //Initialize the port
            this.Open();

            //Search for 2 bytes start sequence, to start recieving
            GetStartCmd(m_byteCommandError);

            //Read message size
            Crc8.Calculate(m_byteCommandError, ref byteCrc);
            for (int i= 0; i< m_iDataLengthSize; i++)
            {
                szReceivedData[i] = this.byteGetNextDataByte();
                Crc8.Calculate(szReceivedData[i], ref byteCrc);
            }
            // An error frame must declare exactly one data byte. Any other length throws before
            // the code byte is read.
            iDataLength = DataConvertor.ConvertByteArray2Data(szReceivedData);
            //Check the length
            if (iDataLength != m_iErrorCodeLength) throw new Exception("Function: ReceiveErrorSequence() / Received wrong command length (" + iDataLength + "/" + m_iErrorCodeLength + ")");

            //Read the error code
            byteErrorCode = this.byteGetNextDataByte();
            Crc8.Calculate(byteErrorCode, ref byteCrc);

            //Read the CRC and verify the result
            byte byteReceivedCrc = this.byteGetNextDataByte();
            // The last byte must equal the running CRC. A mismatch throws with both values in the
            // message.
            if (byteReceivedCrc != byteCrc) throw new Exception("Function: ReceiveErrorSequence() / Wrong CRC (" + byteReceivedCrc + "/" + byteCrc + ")");

            return (ErrorCode)byteErrorCode;
        }

        /// <summary>
        /// Waits for the frame 0xFE, excpeted_cmd, then reads a two-byte length, that many payload
        /// bytes and a CRC, and returns the payload. Frames with other command bytes are skipped
        /// while searching. A zero length gives an empty array, but the CRC is still read and
        /// checked.
        /// </summary>
        public byte[] ReceiveMessage(Command excpeted_cmd)
        {
            byte byteCrc = 0;
            byte CRC = 0xFF;
            int iDataLength = 0;
            byte[] szReceivedData = new byte[m_iDataLengthSize];

            //Initialize the port
            this.Open();

            //Search for 2 bytes start sequence, to start recieving
            GetStartCmd((byte)excpeted_cmd);

            // The CRC covers the command byte, the length bytes and the payload, all after
            // unescaping. The same order is repeated below for each part.
            Crc8.Calculate((byte)excpeted_cmd, ref byteCrc);

            //Read message size
            for (int i = 0; i < m_iDataLengthSize; i++)
            {
                szReceivedData[i] = this.byteGetNextDataByte();
                Crc8.Calculate(szReceivedData[i], ref byteCrc);
            }
            iDataLength = DataConvertor.ConvertByteArray2Data(szReceivedData);

            //Read data
            byte[] szData = new byte[iDataLength];
            for (int i = 0; i < iDataLength; i++)
            {
                szData[i] = this.byteGetNextDataByte();
                Crc8.Calculate(szData[i], ref byteCrc);
            }

            //Read the CRC and verify the result
            CRC = this.byteGetNextDataByte();
            // A CRC mismatch throws before the brand check below, so in that case the port is left
            // open.
            if (CRC != byteCrc) throw new Exception("Function: ReceiveMessage() / Wrong CRC (" + CRC + "/" + byteCrc + ")");

            string brand_ = CommonLibrary.FloppyKeys.xGetInstance().strFiscalDeviceBrand;
            if (brand_.Contains("FAREX") || brand_.Contains("TELESTAR") || brand_ == "PROFİLO" || brand_.Contains("TELEFUNKEN"))
                this.Dispose(); 
            
            return szData;
        }       
    }
}
