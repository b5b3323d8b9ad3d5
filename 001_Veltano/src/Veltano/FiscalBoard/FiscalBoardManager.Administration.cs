/*
 * Runs request and response exchanges with a fiscal board over the floppy communication channel:
 * fetching POS payment results, other-transaction results, test messages, and control commands for
 * integrity, hardware info, hardware tests and printer tests. Each public method first resets its
 * out parameters, then returns false unless m_bFiscalBoardManagerIsAuthorized is set, then sends
 * one message through m_iFloppyCommunication and scans the returned fields. The two POS methods
 * use the TLV-list variant and match TLVDataObject tags against StringEnum values. The other
 * methods use the dictionary variant and match keys against enum names. A transport failure
 * returns through ResponseMessage.bCommunicationError; otherwise the collected response code
 * string goes to ResponseMessage.Parse, whose result becomes the return value, so fields decoded
 * before a failing code stay in the out parameters.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

using Veltano.GMP;
using Veltano.Floppy.DataModel;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    partial class FiscalBoardManager : IDisposable
    {
        #region POS get response message methods
		/// <summary>
		/// Collects the payment outcome of a receipt: totals, card data, bank references, error
		/// text and any point-information entries. It returns the ResponseMessage.Parse verdict on
		/// the RESPONSE_CODE tag, so callers must check the bool before trusting the out values.
		/// </summary>
		public bool bPosGetResponseMessage(out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out double prm_out_decReceiptRemainingPayment, out string prm_out_strCreditCardNumber, out int prm_out_iCreditCardIssuer, out int prm_out_iCreditCardAcquirer, out string prm_out_strApprovalCode, out int prm_out_iInstallmentsCount, out int prm_out_iBatchNumber, out int prm_out_iSTANSequenceNumber, out string prm_out_strUTNReferenceNo, out string prm_out_strCreditCardArcode, out string prm_out_strCreditCardErrorMessage, out int prm_out_iCreditCardDiscountAmount, out List<PosBankPointInformationEntry> prm_out_xPosBankPointInformationEntry)
		{
			// Every out parameter gets a default before the authorization check, so every return
			// path, including the early false, leaves the caller with zeros, empty strings and an
			// empty list.
			prm_out_decReceiptTotalPrice = 0;
			prm_out_decReceiptTotalVat = 0;
			prm_out_decReceiptRemainingPayment = 0;
			prm_out_iCreditCardAcquirer = 0;
			prm_out_iCreditCardIssuer = 0;
			prm_out_strApprovalCode = string.Empty;
			prm_out_strCreditCardNumber = string.Empty;
			prm_out_iInstallmentsCount = 0;
			prm_out_iBatchNumber = 0;
			prm_out_iSTANSequenceNumber = 0;
			prm_out_strUTNReferenceNo = string.Empty;
			prm_out_strCreditCardArcode = string.Empty;
			prm_out_strCreditCardErrorMessage = string.Empty;
			prm_out_iCreditCardDiscountAmount = 0;
			prm_out_xPosBankPointInformationEntry = new List<PosBankPointInformationEntry>();
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			// The request carries no fields; the message type alone selects the operation.
			List<TLVDataObject> xRequestTLVList = new List<TLVDataObject>();

			List<TLVDataObject> xRespContainerList = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			// If transport fails, the result comes from bCommunicationError, and the out values
			// stay at their defaults.
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.POS_GET_RESPONSE_MESSAGE, xRequestTLVList, out xRespContainerList, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			// With GMP3 version 2, the fields sit as children of the first top-level object, so
			// the loop descends one level. Otherwise, or when that object has no children, the
			// top-level list is scanned as is. First() needs at least one top-level object.
			if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xRespContainerList.First().xChildren.Count > 0)
			{
				xRespContainerList = xRespContainerList.First().xChildren;
			}

			// Tags are compared one by one per object. A scalar tag that appears twice overwrites
			// the earlier value, and a tag matching none of the cases is ignored.
			foreach (TLVDataObject xTLVDataObject in xRespContainerList)
			{
				if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_TOTAL_PRICE))
				{
					// double.TryParse uses the current culture. A value it cannot parse sets the
					// output to 0 rather than keeping an earlier value, so "12.50" gives 12.5 but
					// "abc" gives 0.
					double.TryParse(xTLVDataObject.strValue, out prm_out_decReceiptTotalPrice);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_TOTAL_VAT))
				{
					double.TryParse(xTLVDataObject.strValue, out prm_out_decReceiptTotalVat);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RESPONSE_CODE))
				{
					strResponseCode = xTLVDataObject.strValue;
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_TOTAL_BALANCE))
				{
					double.TryParse(xTLVDataObject.strValue, out prm_out_decReceiptRemainingPayment);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_NUMBER))
				{
					// Text fields such as the card number go through Converter.strHexStringToStr,
					// while numeric fields are parsed straight from strValue.
					prm_out_strCreditCardNumber = Converter.strHexStringToStr(xTLVDataObject.strValue);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_ISSUER))
				{
					// int.TryParse yields 0 for non-numeric or out-of-range input, for example "7"
					// gives 7 and "x" gives 0, so 0 cannot be told apart from a missing field.
					int.TryParse(xTLVDataObject.strValue, out prm_out_iCreditCardIssuer);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_ACQUIRER))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iCreditCardAcquirer);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.APPROVAL_CODE))
				{
					prm_out_strApprovalCode = Converter.strHexStringToStr(xTLVDataObject.strValue);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.INSTALLMENTS))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iInstallmentsCount);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.BATCH_NUMBER))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iBatchNumber);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.STAN_SEQUENCE_NO))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iSTANSequenceNumber);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.UTN_REFERENCE_NO))
				{
					prm_out_strUTNReferenceNo = Converter.strHexStringToStr(xTLVDataObject.strValue);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_ARCODE))
				{
					prm_out_strCreditCardArcode = Converter.strHexStringToStr(xTLVDataObject.strValue);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_ERROR_MESSAGE))
				{
					prm_out_strCreditCardErrorMessage = Converter.strHexStringToStr(xTLVDataObject.strValue);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_DISCOUNT_AMOUNT))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iCreditCardDiscountAmount);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.POINT_INFORMATION))
				{
					// Each POINT_INFORMATION object with children adds one entry. Unlike the
					// scalar fields, repeated tags accumulate in the list instead of overwriting.
					if (xTLVDataObject.xChildren.Count > 0)
					{
						PosBankPointInformationEntry xPosBankPointInformationEntry = new PosBankPointInformationEntry();
						// The TYPE_OF_POINT, USAGE_POINT and DEFINATION_POINT children must all be
						// present, and the first two must be numeric. A missing child leaves
						// FirstOrDefault returning null, and int.Parse rejects non-numeric text,
						// so either case throws here rather than defaulting to 0.
						xPosBankPointInformationEntry.iPointType = int.Parse(xTLVDataObject.xChildren.FirstOrDefault(xChild => xChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.TYPE_OF_POINT)).strValue);
						xPosBankPointInformationEntry.iUsagePoint = int.Parse(xTLVDataObject.xChildren.FirstOrDefault(xChild => xChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.USAGE_POINT)).strValue);
						xPosBankPointInformationEntry.strDefinationPoint = Converter.strHexStringToStr(xTLVDataObject.xChildren.FirstOrDefault(xChild => xChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.DEFINATION_POINT)).strValue);
						prm_out_xPosBankPointInformationEntry.Add(xPosBankPointInformationEntry);
					}
				}
			}

			// strResponseCode stays string.Empty when no RESPONSE_CODE tag arrived, and that value
			// is what Parse then judges.
			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
		}
        #endregion

        #region Other transaction response message methods
		/// <summary>
		/// Returns the Z number, receipt number and EJ number of a non-sale POS transaction, plus
		/// the raw POS error code. The outcome comes from Parse on the RESPONSE_CODE tag.
		/// </summary>
		public bool bPosOtherTransactionsMessage(out string prm_out_strResponseErrorCodeMessage, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNo)
		{
			// Defaults are set first so the unauthorized early return still assigns every out
			// parameter.
			prm_out_strResponseErrorCodeMessage = string.Empty;
			prm_out_iZNumber = 0;
			prm_out_iReceiptNumber = 0;
			prm_out_iEJNo = 0;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			List<TLVDataObject> xRequestTLVList = new List<TLVDataObject>();

			List<TLVDataObject> xRespContainerList = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.POS_OTHER_TRANSACTIONS_MESSAGE, xRequestTLVList, out xRespContainerList, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			// Unlike bPosGetResponseMessage, this descends into the first object's children
			// whenever it has any, with no version check.
			if (xRespContainerList.First().xChildren.Count > 0)
			{
				xRespContainerList = xRespContainerList.First().xChildren;
			}

			foreach (TLVDataObject xTLVDataObject in xRespContainerList)
			{
				if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.Z_NUMBER))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iZNumber);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.RECEIPT_NUMBER))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iReceiptNumber);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.EJ_NUMBER))
				{
					int.TryParse(xTLVDataObject.strValue, out prm_out_iEJNo);
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.RESPONSE_CODE))
				{
					strResponseCode = xTLVDataObject.strValue;
				}
				else if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.POS_ERROR_CODE))
				{
					// The POS error code is stored exactly as received, without hex-to-text
					// conversion.
					prm_out_strResponseErrorCodeMessage = xTLVDataObject.strValue;
				}
			}

			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
		}
        #endregion

		#region Test data request methods
		/* TEST_MESSAGE_REQUEST_FIELD_NO	VALUE	TLV DETAIL			DESCRIPTIO     */
		/* 01					00		MESSAGE_ID			CORRUPT THE DM		   */
		public bool bTestCorruptDM()
		{
            // Sends a TEST_MESSAGE with MESSAGE_ID "00". Any response content is discarded: the
            // method returns true whenever transport succeeds and false only when unauthorized or
            // on a communication error.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			Dictionary<string, string> xDictionaryControlPrinterTest = new Dictionary<string, string>();
			// Dictionary keys are the enum member names from ToString, not StringEnum values as in
			// the TLV methods above.
			xDictionaryControlPrinterTest.Add(FLOPPY_REQUEST_FIELDS_TEST_MESSAGE.MESSAGE_ID.ToString(), "00");

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.TEST_MESSAGE, xDictionaryControlPrinterTest, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);


			// No response code is parsed here, so a board-side rejection still yields true.
			return true;
		}
		/* TEST_MESSAGE_REQUEST_FIELD_NO	VALUE	TLV DETAIL			DESCRIPTIO     */
		/* 01					01		MESSAGE_ID			DELETE THE DM		   */
		public bool bTestDeleteDM()
		{
            // Same flow as bTestCorruptDM, but MESSAGE_ID "01" selects the delete test. Again only
            // transport success is reported.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			Dictionary<string, string> xDictionaryControlPrinterTest = new Dictionary<string, string>();
			xDictionaryControlPrinterTest.Add(FLOPPY_REQUEST_FIELDS_TEST_MESSAGE.MESSAGE_ID.ToString(), "01");

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.TEST_MESSAGE, xDictionaryControlPrinterTest, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);

			return true;
		}
		#endregion

		#region ///////////////// ADMINISTRATION /////////////////////
		/* SWITCH_NO_MODE_REQUEST_FIELD_NO	VALUE	TLV DETAIL			DESCRIPTIO     */
		/* 00					object		MESSAGE_ID			HEADER                    */
		/* 01					object		RESPONSE_CODE			HEADER                    */
		public bool bSwitchNoMode()
		{
            // Sends an empty ADMINISTRATION_SWITCH_NO_MODE request. The result rests solely on the
            // RESPONSE_CODE key of the reply.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			Dictionary<string, string> xDictionarySwitchNoMode = new Dictionary<string, string>();

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.ADMINISTRATION_SWITCH_NO_MODE, xDictionarySwitchNoMode, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			// Only the RESPONSE_CODE key is read; any other keys in the reply are ignored.
			foreach (KeyValuePair<string, string> xKeyValuePair in xRespContainerDict)
			{
				if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_ADMINISTRATION_SWITCH_NO_MODE.RESPONSE_CODE.ToString())
				{
					strResponseCode = xKeyValuePair.Value;
				}
			}

			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
		}
		/* CHECK_DATA_INTEGRITY_REQUEST_FIELD_NO	VALUE	TLV DETAIL			DESCRIPTION	     */
		/* 01					Object		RESPONSE_CODE			HEADER                    */
		public bool bCheckIntegrity(out ENUM_INTEGRITY_FAILED_MODULE_NAME prm_out_enumDataIntegrityFailedModuleName)
		{
            // The out value is set to NONE before anything else and is never reassigned later, so
            // callers always receive NONE whatever the board reports.
            prm_out_enumDataIntegrityFailedModuleName = ENUM_INTEGRITY_FAILED_MODULE_NAME.NONE;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			Dictionary<string, string> xDictionaryControlCheckDataIntegrity = new Dictionary<string, string>();
			// The request's MODULE_NAME field carries the enum name of the value just assigned,
			// that is the text of NONE.
			xDictionaryControlCheckDataIntegrity.Add(FLOPPY_REQUEST_FIELDS_CONTROL_CHECK_DATA_INTEGRITY.MODULE_NAME.ToString(), prm_out_enumDataIntegrityFailedModuleName.ToString());

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CONTROL_CHECK_DATA_INTEGRITY, xDictionaryControlCheckDataIntegrity, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			foreach (KeyValuePair<string, string> xKeyValuePair in xRespContainerDict)
			{
				if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_CHECK_DATA_INTEGRITY.RESPONSE_CODE.ToString())
				{
					strResponseCode = xKeyValuePair.Value;
				}
			}
			// Success or failure of the integrity check is known only through the parsed response
			// code.
			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
		}

		/// <summary>
		/// Sends the PC POS brand, model and serial number to the board and reads back the fiscal
		/// printer brand and model plus the board, fiscal memory and EJ serial numbers.
		/// </summary>
		public bool bGetHardwareInformation(string prm_strPcPosBrand, string prm_strPcPosModel, string prm_strPcPosSerialNumber, out string prm_strFiscalPrinterBrand, out string prm_strFiscalPrinterModel, out string prm_out_strFiscalBoardSerialNumber, out string prm_out_strFiscalMemorySerialNumber, out string prm_out_strEjSerialNumber)
		{
			// Defaults come first so every out parameter is assigned on the unauthorized path as
			// well.
			prm_strFiscalPrinterBrand = string.Empty;
			prm_strFiscalPrinterModel = string.Empty;
			prm_out_strFiscalBoardSerialNumber = string.Empty;
			prm_out_strFiscalMemorySerialNumber = string.Empty;
            prm_out_strEjSerialNumber = string.Empty;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			Dictionary<string, string> xDictionaryControlHardwareInfo = new Dictionary<string, string>();
			xDictionaryControlHardwareInfo.Add(FLOPPY_REQUEST_FIELDS_CONTROL_HARDWARE_INFO.PC_POS_BRAND.ToString(), prm_strPcPosBrand);
			xDictionaryControlHardwareInfo.Add(FLOPPY_REQUEST_FIELDS_CONTROL_HARDWARE_INFO.PC_POS_MODEL.ToString(), prm_strPcPosModel);
			// The serial number goes under the PC_POS_SERIAL_MODEL key. The three keys are
			// distinct, so the Add calls cannot collide.
			xDictionaryControlHardwareInfo.Add(FLOPPY_REQUEST_FIELDS_CONTROL_HARDWARE_INFO.PC_POS_SERIAL_MODEL.ToString(), prm_strPcPosSerialNumber);

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CONTROL_HARDWARE_INFO, xDictionaryControlHardwareInfo, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			// Response values are copied verbatim, with no hex conversion, unlike the version
			// strings in bGetHardwareTest.
			foreach (KeyValuePair<string, string> xKeyValuePair in xRespContainerDict)
			{
				if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.RESPONSE_CODE.ToString())
				{
					strResponseCode = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_PRINTER_BRAND.ToString())
				{
					prm_strFiscalPrinterBrand = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_PRINTER_MODEL.ToString())
				{
					prm_strFiscalPrinterModel = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_BOARD_SERIAL_MODEL.ToString())
				{
					prm_out_strFiscalBoardSerialNumber = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_MEMORY_SERIAL_MODEL.ToString())
				{
					prm_out_strFiscalMemorySerialNumber = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.ELECTRONIC_JOURNAL_SERIAL_MODEL.ToString())
				{
					prm_out_strEjSerialNumber = xKeyValuePair.Value;
				}
			}

			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
		}

		/// <summary>
		/// Fills a HardwareTestEntry from one CONTROL_HARDWARE_TEST reply. The entry is created
		/// before the authorization check, so callers always receive a non-null object whose fields
		/// keep their defaults for any key the board omits.
		/// </summary>
		public bool bGetHardwareTest(out HardwareTestEntry prm_out_xHardwareTestEntry)
        {
			prm_out_xHardwareTestEntry = new HardwareTestEntry();
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			Dictionary<string, string> xDictionaryControlHardwareTest = new Dictionary<string, string>();

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			// The request dictionary is empty; the message type alone triggers the test.
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CONTROL_HARDWARE_TEST, xDictionaryControlHardwareTest, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			foreach (KeyValuePair<string, string> xKeyValuePair in xRespContainerDict)
			{
				if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.RESPONSE_CODE.ToString())
				{
					strResponseCode = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.FLASH_STATUS.ToString())
				{
					// Only the exact string "01" counts as true. "00", "1", "001" or any other
					// text gives false, as does a missing key through the object's default.
					prm_out_xHardwareTestEntry.bFlashStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.DDR_RAM_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bDDRRamStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.SRAM_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bSRamStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.ETHERNET_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bEthernetStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.SMARTCARD_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bSmartCardStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.SDCARD_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bSDCardStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.EJ_VERSION.ToString())
				{
					// The EJ and FM version values arrive hex-encoded and are converted to text,
					// while the status flags are compared as raw strings.
					prm_out_xHardwareTestEntry.strEJVersion = Converter.strHexStringToStr(xKeyValuePair.Value);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.FM_VERSION.ToString())
				{
					prm_out_xHardwareTestEntry.strFMVersion = Converter.strHexStringToStr(xKeyValuePair.Value);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.BACKUP_BATTERY_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bBackupBatteryStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.PRINTER_STATUS.ToString())
				{
					// Printer status is kept as the raw string rather than reduced to a bool, so
					// values other than "01" keep their meaning for the caller.
					prm_out_xHardwareTestEntry.strPrinterStatus = xKeyValuePair.Value;
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.MESH_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bMeshStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
				else if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.TAMPER_STATUS.ToString())
				{
					prm_out_xHardwareTestEntry.bTamperStatus = (xKeyValuePair.Value == "01" ? true : false);
				}
			}

			// Even if every status flag reads false, the return value reflects only the parsed
			// response code.
			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
		}
		/* CONTROL_PRINTER_TEST_REQUEST_FIELD_NO	VALUE	TLV DETAIL			DESCRIPTION	     */
		/* 01					object		RESPONSE_CODE			HEADER                    */
		public bool bPrinterTest()
		{
            // Sends an empty CONTROL_PRINTER_TEST request and returns the parsed RESPONSE_CODE
            // verdict. The result of the test itself is not read from any other field.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

			#region Send message and receive response
			Dictionary<string, string> xDictionaryControlHardwareInfo = new Dictionary<string, string>();

			Dictionary<string, string> xRespContainerDict = null;
			ResponseMessage.RESPONSE_CODE enumResponseCode = ResponseMessage.RESPONSE_CODE.BROKEN_PIPE;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CONTROL_PRINTER_TEST, xDictionaryControlHardwareInfo, out xRespContainerDict, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);
			#endregion

			#region Parse response message
			string strResponseCode = string.Empty;
			foreach (KeyValuePair<string, string> xKeyValuePair in xRespContainerDict)
			{
				if (xKeyValuePair.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_PRINTER_TEST.RESPONSE_CODE.ToString())
				{
					strResponseCode = xKeyValuePair.Value;
				}
			}

			// If the reply lacks a RESPONSE_CODE key, Parse receives string.Empty.
			return ResponseMessage.Parse(ref strResponseCode);
			#endregion
        }
		#endregion
	}
}
