/*
 * Asks the fiscal device for its list of bank applications over the floppy communication link and
 * turns the TLV reply into PosBankApplicationNameEntry objects. Nothing is sent unless the manager
 * is authorized; in that case the method returns false with an empty list. A failed exchange is
 * reported through ResponseMessage.bCommunicationError; otherwise the result comes from parsing
 * the response-code tag found in the reply.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
	/// <summary>
	/// Represents a fiscal board communication manager for fiscal device
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	internal partial class FiscalBoardManager : IDisposable
	{
        private const int m_iHundredMultiple = 100;
        private const int m_iThousandMultiple = 1000;
        /// <summary>
        /// Channel that carries each request to the device and returns its parsed TLV response.
        /// </summary>
        private IFloppyCommunication m_iFloppyCommunication;
        private EventHandler gs;

        public bool bPosListOfBanks(out List<PosBankApplicationNameEntry> prm_out_ListApplication)
        {
            // Created before the authorization check, so callers get a non-null list even when
            // false is returned.
            prm_out_ListApplication = new List<PosBankApplicationNameEntry>();
            bool bResult = false;
            if (m_bFiscalBoardManagerIsAuthorized)
            {
                // The banks-list request carries no TLV fields, so an empty list is sent.
                List<TLVDataObject> TLVDataObject_List = new List<TLVDataObject>();
                List<TLVDataObject> ReceiveTlv;
                ResponseMessage.RESPONSE_CODE prm_out_eResponseCode;

                if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(Enums.FLOPPY_MESSAGE_TYPES.POS_BANKS_LIST, TLVDataObject_List, out ReceiveTlv, out prm_out_eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                {
                    // On a failed exchange no entries are added, and the result depends only on
                    // the response code that was returned.
                    return ResponseMessage.bCommunicationError(prm_out_eResponseCode);
                }


                // Stays empty if the reply has no response-code tag, and that empty value is what
                // gets parsed.
                string strResponseCode = string.Empty;
                // With GMP3 version 2 the fields arrive nested under the first top-level object,
                // so iteration moves down to its children.
                if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && ReceiveTlv.First().xChildren.Count > 0) 
                {
                    ReceiveTlv = ReceiveTlv.First().xChildren;
                }
                foreach (TLVDataObject TLV_DATA in ReceiveTlv)
                {

                    if (TLV_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.RESPONSE_CODE))
                    {
                        strResponseCode = TLV_DATA.strValue;
                    }
                    else if (TLV_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.BANK_APPLICATION))
                    {
                        // A bank-application object with no children is skipped and adds no entry.
                        if (TLV_DATA.xChildren.Count > 0)
                        {
                            PosBankApplicationNameEntry xBank = new PosBankApplicationNameEntry();
                            // Each field comes from the first child with the matching tag:
                            // acquirer id and error code are read as decimal text, while version,
                            // merchant and terminal IDs are hex strings turned back into text.
                            xBank.iAcquirerId = int.Parse(TLV_DATA.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.ACQUIRER_ID)).FirstOrDefault().strValue);
                            xBank.byteBankErrorCode = byte.Parse(TLV_DATA.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.BANK_ERROR_CODE)).FirstOrDefault().strValue);
                            xBank.strApplicatinVersion = Converter.strHexStringToStr(TLV_DATA.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.BANK_APPLICATION_VERSION)).FirstOrDefault().strValue);
                            xBank.strMerchantID = Converter.strHexStringToStr(TLV_DATA.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.MERCHANT_ID)).FirstOrDefault().strValue);
                            xBank.strTerminalID = Converter.strHexStringToStr(TLV_DATA.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.TERMINAL_ID)).FirstOrDefault().strValue);
                            prm_out_ListApplication.Add(xBank);
                        }
                    }
                }
                // Entries collected above stay in the out list whatever this parse returns.
                bResult = ResponseMessage.Parse(ref strResponseCode);
            }

            return bResult;
        }


    }
}
