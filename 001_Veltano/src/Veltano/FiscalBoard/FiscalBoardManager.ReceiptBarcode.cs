/*
 * Turns receipt barcode printing on the fiscal board on or off, and holds static state shared by
 * every instance. The method builds a one-field request, sends it over the floppy channel, takes
 * the response code from the reply and parses it into the result.
 */
namespace Veltano.FiscalBoard
{
    using System;
    using System.Threading;
    using System.IO.Ports;
    using System.Collections.Generic;
    using Veltano.DataTypes;

    internal partial class FiscalBoardManager : IDisposable
    {
        public bool bSetPrintReceiptBarcode(bool prm_bOpen)
        {
            // Returns false without contacting the board while the manager is unauthorized.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // The flag goes out as a two-digit string, so true becomes "01" and false becomes
            // "00".
            Dictionary<string, string> xDictionaryLocal = new Dictionary<string, string>
            {
                { Veltano.DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_PRINT_RECEIPT_BARCODE.PRINT_BARCODE.ToString(), string.Format("{0:00}", Convert.ToInt16(prm_bOpen)) }
            };

            Dictionary<string, string> xDictionaryLocalRespond;
            Veltano.Floppy.DataModel.ResponseMessage.RESPONSE_CODE xResponseCode;

            // If the exchange fails, the result comes only from the transport response code, and
            // the reply fields are not read.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_PRINT_RECEIPT_BARCODE, xDictionaryLocal, out xDictionaryLocalRespond, out xResponseCode, Veltano.GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return Veltano.Floppy.DataModel.ResponseMessage.bCommunicationError(xResponseCode);

            // If the reply holds no response-code field, this empty string is what gets passed to
            // Parse.
            string msg_response_code = string.Empty;
            foreach (KeyValuePair<string, string> pair in xDictionaryLocalRespond)
            {
                if (pair.Key == Veltano.DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_PRINT_RECEIPT_BARCODE.RESPONSE_CODE.ToString())
                {
                    msg_response_code = pair.Value;
                }
            }

            return Veltano.Floppy.DataModel.ResponseMessage.Parse(ref msg_response_code);
        }

        /// <summary>
        /// These threads are static, so they are created once when the type initializes and are
        /// shared by all instances.
        /// </summary>
        private static System.Threading.Thread m_xThread = new System.Threading.Thread(CheckTamperSwitch);
        private static System.Threading.Thread m_xThreadSendEcho = new System.Threading.Thread(SendEcho);

        private static bool m_bMeshDetected = false;
        private static bool m_bTamperDetected = false;
        private static bool m_bMeshDetectedOld = false;
        private static bool m_bTamperDetectedOld = false;

        private static Int32 m_iPairingProcessNumber = 0x00;
    }
}
