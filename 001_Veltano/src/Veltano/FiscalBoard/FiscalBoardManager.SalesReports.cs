/*
 * Sends fiscal memory report requests and receipt or invoice document requests to the fiscal
 * board, and copies the reply fields into out parameters. Every method first zeroes its outputs
 * and returns false unless m_bFiscalBoardManagerIsAuthorized is set. It then builds its request
 * fields, sends them through m_iFloppyCommunication, and returns
 * ResponseMessage.bCommunicationError if the exchange fails. The two report methods exchange TLV
 * lists with nested groups, while the document methods exchange flat key/value dictionaries. Each
 * method's final result comes from ResponseMessage.Parse on the RESPONSE_CODE value found in the
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Veltano.GMP;
using static Veltano.DataTypes.Enums;
using Veltano.DataTypes;
using Veltano.Floppy.DataModel;
using Veltano.CommonLibrary;

namespace Veltano.FiscalBoard
{
	/// <summary>
	/// Fiskal Belleği akış yönetimini sağlar.
	/// </summary>
	internal partial class FiscalBoardManager : IDisposable
	{
		#region bFiscalMemorySalesReport
		/// <summary>
		/// Mali bellek satış raporu alma isteğini oluşturur.
		/// </summary>
		/// <param name="prm_iZ_Number">Z Sayısı</param>
		/// <param name="prm_out_iZNumber"> Düzenlenen Z Raporunun sıra numarası</param>
		/// <param name="prm_out_iReceipt_Number">Fiş numarası</param>
		/// <param name="prm_out_iEJ_No">Elektronik Günlük Sayısı</param>
		/// <param name="prm_xListFiscalMemorySalesEntry">Rapor Bilgisi (Z no'ya göre)</param>
		/// <returns>İşlem sonucu</returns>
		public bool bFiscalMemorySalesReport(int prm_iZ_Number, out int prm_out_iZNumber, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out List<FiscalMemorySalesEntry> prm_xListFiscalMemorySalesEntry)
		{
			// Outputs are set before the authorization check because an out parameter must be
			// assigned on every return path, including the early false return.
			prm_out_iReceipt_Number = 0;
			prm_out_iEJ_No = 0;
			prm_out_iZNumber = 0;

			FiscalMemorySalesEntry xFiscalMemorySalesEntry = new FiscalMemorySalesEntry();
			prm_xListFiscalMemorySalesEntry = new List<FiscalMemorySalesEntry>();

			if (!m_bFiscalBoardManagerIsAuthorized)
			{
				return false;
			}

			#region Build request message

			List<TLVDataObject> xTlvMessage = new List<TLVDataObject>();

			// Zero or a negative number adds no Z_NO field, so the request is sent with an empty
			// field list.
			if (prm_iZ_Number > 0)
			{
				xTlvMessage.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SALES_REPORT, FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SALES_REPORT.Z_NO, string.Format("{0}", prm_iZ_Number));
			}

			#endregion

			List<TLVDataObject> xTLVResponseMessage;
			ResponseMessage.RESPONSE_CODE enumResponseCode;
			// On a transport failure the returned value comes from bCommunicationError, and the
			// out values stay at their defaults.
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SALES_REPORT, xTlvMessage, out xTLVResponseMessage, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);

			// Stays empty if the reply carries no RESPONSE_CODE tag; that empty string is what
			// Parse then receives.
			string strResponseCode = string.Empty;

			#region response parameters. 
			//kullanıcı arayüzü bu bilgileri kullanacak

			if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 &&
				xTLVResponseMessage.Count > 0 &&
				xTLVResponseMessage.First().xChildren.Count > 0)
			{
				// With GMP3 version 2 the fields are nested under the first top-level element, so
				// its children replace the list. Any other top-level elements are then ignored.
				// The unwrap only happens when that first element actually has children.
				xTLVResponseMessage = xTLVResponseMessage.First().xChildren;
			}

			foreach (TLVDataObject xChild in xTLVResponseMessage)
			{
				if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.RESPONSE_CODE.GetStringValue())
				{
					strResponseCode = xChild.strValue;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.Z_NUMBER.GetStringValue())
				{
					prm_out_iZNumber = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.RECEIPT_NUMBER.GetStringValue())
				{
					prm_out_iReceipt_Number = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.EJ_NO.GetStringValue())
				{
					prm_out_iEJ_No = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.FISCAL_MEMORY_SALES_DATA.GetStringValue())
				{
					// A sales data group counts only when it has exactly three children. Groups
					// with any other count are skipped and add nothing to the list.
					if (xChild.xChildren.Count == 3)
					{
						xFiscalMemorySalesEntry = new FiscalMemorySalesEntry();
						decimal dTemp = 0;
						decimal dTax = 0;

						// Each child is found by its tag rather than by position, so the three
						// fields may arrive in any order.
						xFiscalMemorySalesEntry.iSalesNo = int.Parse(xChild.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_DATA.FISCAL_MEMORY_SALES_DATA_SALES_NO.GetStringValue()).FirstOrDefault().strValue);
						dTemp = decimal.Parse(xChild.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_DATA.FISCAL_MEMORY_SALES_DATA_CUMULATIVE_TOTAL_AMOUNT.GetStringValue()).FirstOrDefault().strValue);
						dTax = decimal.Parse(xChild.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_DATA.FISCAL_MEMORY_SALES_DATA_CUMULATIVE_TOTAL_VAT.GetStringValue()).FirstOrDefault().strValue);
						// The device sends whole numbers; dividing by m_iHundredMultiple turns
						// them into the stored amounts.
						xFiscalMemorySalesEntry.dCumulativeSalesTotal = dTemp / m_iHundredMultiple;
						xFiscalMemorySalesEntry.dCumulativeSalesTax = dTax / m_iHundredMultiple;

						// One entry is added per valid sales data group, in the order the groups
						// appear in the reply.
						prm_xListFiscalMemorySalesEntry.Add(xFiscalMemorySalesEntry);
					}
				}
			}

			#endregion

			return ResponseMessage.Parse(ref strResponseCode);
		}
		#endregion

		#region bMonthlyFiscalMemoryReport
		/// <summary>
		/// Revolving First Report Block'u içeren bir rapor alma isteğini oluşturur.
		/// </summary>
		/// <param name="prm_iMonth">Month</param>
		/// <param name="prm_iYear"> Year</param>
		/// <param name="prm_xFiscalMemoryEntry">Rapor Bilgisi (Month,Year'e göre)</param>
		public bool bMonthlyFiscalMemoryReport(int prm_iMonth, int prm_iYear, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry)
		{
			// Always builds the first day of the month at midnight. The constructor runs before
			// the authorization check, so a month outside 1 to 12 throws even when the manager is
			// not authorized.
			DateTime dt = new DateTime(prm_iYear, prm_iMonth, 1);

			prm_xFiscalMemoryEntry = new FiscalMemoryEntry();
			prm_out_xListFiscalMemoryZEntry = new List<FiscalMemoryZEntry>();

			if (!m_bFiscalBoardManagerIsAuthorized)
			{
				return false;
			}

			#region Build request message

			List<TLVDataObject> xTlvMessage = new List<TLVDataObject>();

			// Only year 1 with month 1 gives a value equal to DateTime.MinValue; in that case no
			// REPORT_DATE field is sent.
			if (!dt.Equals(DateTime.MinValue))
			{
				// The yyMMddHHmm format gives ten digits, and the last four are always 0000
				// because the time is midnight. InvariantCulture keeps the digits and calendar
				// independent of the machine's locale.
				xTlvMessage.AddTLVData(FLOPPY_MESSAGE_TYPES.MONTHLY_FISCAL_MEMORY_REPORT, FLOPPY_REQUEST_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REPORT_DATE, dt.ToString("yyMMddHHmm", CultureInfo.InvariantCulture));
			}

			#endregion

			List<TLVDataObject> xTLVResponseMessage;
			ResponseMessage.RESPONSE_CODE enumResponseCode;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.MONTHLY_FISCAL_MEMORY_REPORT, xTlvMessage, out xTLVResponseMessage, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);

			string strResponseCode = string.Empty;

			#region response parameters. 
			//kullanıcı arayüzü bu bilgileri kullanacak

			if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 &&
					xTLVResponseMessage.Count > 0 &&
					xTLVResponseMessage.First().xChildren.Count > 0)
			{
				// Same version 2 unwrap as in the sales report: the first element's children
				// become the field list.
				xTLVResponseMessage = xTLVResponseMessage.First().xChildren;
			}


			foreach (TLVDataObject xChild in xTLVResponseMessage)
			{
				if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.RESPONSE_CODE.GetStringValue())
				{
					strResponseCode = xChild.strValue;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.Z_NUMBER.GetStringValue())
				{
					prm_xFiscalMemoryEntry.iZNo = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.RECEIPT_NUMBER.GetStringValue())
				{
					prm_xFiscalMemoryEntry.iReceiptNo = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.EJ_NO.GetStringValue())
				{
					prm_xFiscalMemoryEntry.iEJNo = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REVOLVING_TOTAL_AMOUNT.GetStringValue())
				{
					double dTemp = 0;
					// TryParse sets dTemp to 0 when the text does not parse, so a bad value is
					// stored as zero instead of throwing. Dividing by 100 shifts two decimal
					// places, for example "12345" becomes 123.45.
					double.TryParse(xChild.strValue, out dTemp);
					prm_xFiscalMemoryEntry.decRevolvingTotalAmount = dTemp / 100.00;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REVOLVING_VAT_AMOUNT.GetStringValue())
				{
					double dTemp = 0;
					double.TryParse(xChild.strValue, out dTemp);
					prm_xFiscalMemoryEntry.decRevolvingVat = dTemp / 100.00;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.TOTAL_AMOUNT.GetStringValue())
				{
					double dTemp = 0;
					double.TryParse(xChild.strValue, out dTemp);
					prm_xFiscalMemoryEntry.decTotalAmount = dTemp / 100.00;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.VAT_AMOUNT.GetStringValue())
				{
					double dTemp = 0;
					double.TryParse(xChild.strValue, out dTemp);
					prm_xFiscalMemoryEntry.decTotalVat = dTemp / 100.00;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.CUMULATIVE_TOTAL_AMOUNT.GetStringValue())
				{
					double dTemp = 0;
					double.TryParse(xChild.strValue, out dTemp);
					prm_xFiscalMemoryEntry.decCumulativeTotalAmount = dTemp / 100.00;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.CUMULATIVE_VAT_AMOUNT.GetStringValue())
				{
					double dTemp = 0;
					double.TryParse(xChild.strValue, out dTemp);
					prm_xFiscalMemoryEntry.decCumulativeTotalVat = dTemp / 100.00;
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REVOLVING_SALES_RECEIPT_COUNT.GetStringValue())
				{
					// Unlike the amounts above, counts and numbers use Convert.ToInt32, which
					// throws on text that is not numeric.
					prm_xFiscalMemoryEntry.iRevolvingSalesReceiptCount = Convert.ToInt32(xChild.strValue);
				}
				else if (xChild.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.FISCAL_MEMORY_Z_DATA.GetStringValue())
				{
					// A Z data group is read only when it has exactly six children; any other
					// shape is skipped.
					if (xChild.xChildren.Count == 6)
					{
						FiscalMemoryZEntry xFiscalMemoryZ = new FiscalMemoryZEntry();
						decimal decTemp = 0;

						// The Z date is kept as the raw text from the device and is not parsed
						// into a DateTime.
						xFiscalMemoryZ.strZDate = xChild.xChildren.Where(xFiscalMemoryZ1 => xFiscalMemoryZ1.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_Z_DATE.GetStringValue()).FirstOrDefault().strValue.ToString();
						xFiscalMemoryZ.iZNumber = int.Parse(xChild.xChildren.Where(xFiscalMemoryZ1 => xFiscalMemoryZ1.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_Z_NUMBER.GetStringValue()).FirstOrDefault().strValue);
						xFiscalMemoryZ.iEjNo = int.Parse(xChild.xChildren.Where(xFiscalMemoryZ1 => xFiscalMemoryZ1.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_EJ_NO.GetStringValue()).FirstOrDefault().strValue);
						decTemp = decimal.Parse(xChild.xChildren.Where(xFiscalMemoryZ1 => xFiscalMemoryZ1.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_TOTAL_AMOUNT.GetStringValue()).FirstOrDefault().strValue);
						decimal decVat = decimal.Parse(xChild.xChildren.Where(xFiscalMemoryZ1 => xFiscalMemoryZ1.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_VAT_AMOUNT.GetStringValue()).FirstOrDefault().strValue);
						xFiscalMemoryZ.iSalesReceiptCount = int.Parse(xChild.xChildren.Where(xFiscalMemoryZ1 => xFiscalMemoryZ1.strTag == FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_SALES_RECEIPT_COUNT.GetStringValue()).FirstOrDefault().strValue);
						// Per-Z amounts are parsed as decimal and scaled by m_iHundredMultiple,
						// while the summary amounts above use double divided by 100.
						xFiscalMemoryZ.decZTotal = decTemp / m_iHundredMultiple;
						xFiscalMemoryZ.decZVat = decVat / m_iHundredMultiple;

						prm_out_xListFiscalMemoryZEntry.Add(xFiscalMemoryZ);
					}
				}
			}

			#endregion

			return ResponseMessage.Parse(ref strResponseCode);
		}
		#endregion

		#region  bStartDocument
		/// <summary>
		/// Fiş veya Fatura belgesine giriş işlemi yapar.
		/// </summary>
		public bool bStartDocument(
			ENUM_DOCUMENT_TYPE prm_enumDocumentType,
			ENUM_SUB_DOCUMENT_TYPE prm_enumSubDocumentType,
			string prm_strTCKN, string prm_strVKN,
			string prm_strInvoiceSerialCode, string prm_strInvoiceSerialNumber, string prm_strInvoiceDate,
			string prm_strCompanyName, string prm_strTelephoneNo,
			decimal prm_dComissionPrice, decimal prm_dInvoicePrice,
			out string prm_out_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo)
		{
			prm_out_strDocumentGUID = string.Empty;
			prm_out_iReceiptNumber = 0;
			prm_out_iZNumber = 0;
			prm_out_iEJNo = 0;

			if (!m_bFiscalBoardManagerIsAuthorized)
			{
				return false;
			}

			#region Build request message

			// Each key is the enum member's name, so every field can be added only once per
			// request.
			Dictionary<string, string> xRequestFields = new Dictionary<string, string>();

			// Document type and subtype are always sent, as their integer enum values.
			xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.DOCUMENT_TYPE.ToString(), string.Format("{0}", (int)prm_enumDocumentType));
			xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.SUB_DOCUMENT_TYPE.ToString(), string.Format("{0}", (int)prm_enumSubDocumentType));

			// Each optional text field is sent only when it is non-empty; an empty string leaves
			// the field out of the request.
			if (prm_strTCKN.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.NATIONAL_ID_NUMBER.ToString(), string.Format("{0}", prm_strTCKN));

			if (prm_strVKN.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.TAX_ID_NUMBER.ToString(), string.Format("{0}", prm_strVKN));

			if (prm_strInvoiceSerialCode.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_SERIAL_CODE.ToString(), string.Format("{0}", prm_strInvoiceSerialCode));

			if (prm_strInvoiceSerialNumber.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_SERIAL_NUMBER.ToString(), string.Format("{0}", prm_strInvoiceSerialNumber));

			if (prm_strInvoiceDate.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_DATE_TIME.ToString(), string.Format("{0}", prm_strInvoiceDate));

			if (prm_strCompanyName.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_COMPANY_NAME.ToString(), string.Format("{0}", prm_strCompanyName));

			if (prm_strTelephoneNo.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_TELEPHONE_NUMBER.ToString(), string.Format("{0}", prm_strTelephoneNo));

			// Prices are sent only when greater than zero. The cast to long drops any fraction, so
			// 12.99 is sent as "12".
			if (prm_dComissionPrice > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_COMISSION_PRICE.ToString(), string.Format("{0}", (long)prm_dComissionPrice));

			if (prm_dInvoicePrice > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_START_DOCUMENT.INVOICE_TOTAL_PRICE.ToString(), string.Format("{0}", (long)prm_dInvoicePrice));

			#endregion

			Dictionary<string, string> xResponseFields;
			ResponseMessage.RESPONSE_CODE enumResponseCode;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.START_DOCUMENT, xRequestFields, out xResponseFields, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);

			string strResponseCode = string.Empty;

			foreach (KeyValuePair<string, string> xResposePair in xResponseFields)
			{
				if (xResposePair.Key == FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.DOCUMENT_GUID.ToString())
				{
					// The GUID arrives as a hex string and is passed through
					// Converter.strHexStringToStr before it is returned. The caller passes this
					// converted value to bChangeDocumentType.
					prm_out_strDocumentGUID = Converter.strHexStringToStr(xResposePair.Value);
				}
				else if (xResposePair.Key == FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.Z_NUMBER.ToString())
				{
					// int.Parse throws on text that is not numeric, so a malformed number in the
					// reply ends the call with an exception.
					prm_out_iZNumber = int.Parse(xResposePair.Value);
				}
				else if (xResposePair.Key == FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.RECEIPT_NUMBER.ToString())
				{
					prm_out_iReceiptNumber = int.Parse(xResposePair.Value);
				}
				else if (xResposePair.Key == FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.EJ_NO.ToString())
				{
					prm_out_iEJNo = int.Parse(xResposePair.Value);
				}
				else if (xResposePair.Key == FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.RESPONSE_CODE.ToString())
				{
					strResponseCode = xResposePair.Value;
				}
			}

			return ResponseMessage.Parse(ref strResponseCode);
		}
		#endregion

		#region bChangeDocumentType
		/// <summary>
		/// Changes the type or subtype of a document already opened by bStartDocument, which is
		/// identified by its GUID. The GUID is sent exactly as given, and the optional invoice and
		/// ID fields follow the same non-empty rule as bStartDocument. Only the response code is
		/// read from the reply, so the three out numbers stay at zero whatever the device returns.
		/// </summary>
		public bool bChangeDocumentType(
			ENUM_DOCUMENT_TYPE prm_enumDocumentType,
			ENUM_SUB_DOCUMENT_TYPE prm_enumSubDocumentType,
			string prm_strInvoiceSerialCode, string prm_strInvoiceSerialNumber,
			string prm_strTCKN, string prm_strVKN,
			string prm_strDocumentGUID,
			out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo)
		{
			prm_out_iReceiptNumber = 0;
			prm_out_iZNumber = 0;
			prm_out_iEJNo = 0;

			if (!m_bFiscalBoardManagerIsAuthorized)
				return false;

			#region Build request message

			Dictionary<string, string> xRequestFields = new Dictionary<string, string>();

			// DOCUMENT_GUID is always added, so an empty GUID is sent as an empty value rather
			// than left out.
			xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
			xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.DOCUMENT_TYPE.ToString(), string.Format("{0}", (int)prm_enumDocumentType));
			xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.SUB_DOCUMENT_TYPE.ToString(), string.Format("{0}", (int)prm_enumSubDocumentType));

			if (prm_strInvoiceSerialCode.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.INVOICE_SERIAL_CODE.ToString(), string.Format("{0}", prm_strInvoiceSerialCode));

			if (prm_strInvoiceSerialNumber.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.INVOICE_SERIAL_NUMBER.ToString(), string.Format("{0}", prm_strInvoiceSerialNumber));

			if (prm_strTCKN.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.NATIONAL_ID_NUMBER.ToString(), string.Format("{0}", prm_strTCKN));

			if (prm_strVKN.Length > 0)
				xRequestFields.Add(FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.TAX_ID_NUMBER.ToString(), string.Format("{0}", prm_strVKN));

			#endregion

			Dictionary<string, string> xResponseFields;
			ResponseMessage.RESPONSE_CODE enumResponseCode;
			if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CHANGE_DOCUMENT_TYPE, xRequestFields, out xResponseFields, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
				return ResponseMessage.bCommunicationError(enumResponseCode);

			string strResponseCode = string.Empty;

			foreach (KeyValuePair<string, string> xResposePair in xResponseFields)
			{
				if (xResposePair.Key == FLOPPY_RESPONSE_FIELDS_CHANGE_DOCUMENT_TYPE.RESPONSE_CODE.ToString())
				{
					strResponseCode = xResposePair.Value;
				}
			}

			// The result depends only on the response code; an empty code is passed to Parse as it
			// is.
			return ResponseMessage.Parse(ref strResponseCode);
		}
		#endregion
	}
}
