/*
 * Sends a POS payment request for a receipt to the fiscal board and maps the reply into a
 * PosResponseMessageEntry. bPaymentRequest first turns its parameters into a tagged TLV list,
 * using fixed-width or hex formats for some fields. It hands the list to m_iFloppyCommunication,
 * which exchanges it with the device and returns the reply as TLV objects. The reply tags are
 * matched one by one into the out entry, and the response code is checked last. The call depends
 * on the shared m_bFiscalBoardManagerIsAuthorized flag being set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.Floppy.DataModel;

using Veltano.DataTypes;
using Veltano.GMP;
using Veltano.CommonLibrary;

namespace Veltano.FiscalBoard
{
	partial class FiscalBoardManager : IDisposable
	{
		/// <summary>
		/// Returns true only when the exchange succeeds and ResponseMessage.Parse accepts the
		/// device's response code; a communication failure returns the result of
		/// ResponseMessage.bCommunicationError instead. Fields found in the reply are written to
		/// out_xPosResponseMessageEntry, and fields that are absent keep the entry's defaults.
		/// </summary>
		public bool bPaymentRequest(
					int prm_iZNumber, 
					int prm_iReceiptNumber, 
					int prm_iEJNumber, 
					int prm_iTotalPrice,
					byte prm_byteTransactionType,
					int prm_iAcquirerID,
					int prm_iIssuerID,
					string prm_strOtorizationCode,
					string prm_strReferanceNumber,
					DateTime prm_xDataTimeTransaction,
					string prm_strMerchantID,
					string prm_strTerminalID,
					int prm_iDecimalPoint,
					byte prm_byteInstallmentNumber,
					int prm_iCurrencyCode,
					int prm_iBatchNo,
					int prm_iStanNo,
					out PosResponseMessageEntry out_xPosResponseMessageEntry
			)
		{
			//Response Tags
			int
				iZNumber = 0, //Kaydedilmiş elektronik gün sonu numarası
				iReceiptNumber = 0,//Fatura No alanı
				iEJNo = 0,//Elektronik Gün Sonu numarası
				iAcquirerID = 0,//alıcı banka id
				iIssuerID = 0,//bankayı temsil eden numara
				iBatchNo = 0,
				iStanNo = 0,
				iInstallmentNumber = 0,//Taksit Sayısı
				iCurrencyCode = 0, //İşlem Para Birimi Kodu
				iDecimalPoint = 0; //Ondalık basamak sayısı
			// Holds the parsed payment amount, which is copied to lTotalPrice; it is 64-bit so
			// large amounts from the reply still parse.
			long
				lEJNumber = 0;//Ödeme tutarı
			byte
				bytePosem = 0,//PosEm numarası.
				byteTransactionType = 0,//kredi kartı işlem bilgisi
				byteCardType = 0,//Kredi kartı tipi
				byteErrorCode = 0,//Pos'dan alınan Hata kodu
				bytePosQueryInformation = 0;//BankQueryInformation kodu
			string
				strTransactionDate = string.Empty,//Kredi Kartı işlem tarihi
				strTransactionTime = string.Empty;//Kredi Kartı işlem saati


			//Request Tags
			strTransactionDate = prm_xDataTimeTransaction.Date.ToString("yyMMdd");
			// Each part is padded to two digits, so 9:05:03 becomes "090503"; the date above uses
			// the same two-digit-per-part yyMMdd form.
			strTransactionTime = prm_xDataTimeTransaction.Hour.ToString("00") + prm_xDataTimeTransaction.Minute.ToString("00") + prm_xDataTimeTransaction.Second.ToString("00");

			// The entry is created before the authorization check, so the caller gets a non-null
			// object even when the method returns false early.
			out_xPosResponseMessageEntry = new PosResponseMessageEntry();

			// An unauthorized manager sends nothing to the device and reports failure.
			if (false == m_bFiscalBoardManagerIsAuthorized)
			{
				return false;
			}
			
			bool bResult;
			// Fields are added in a fixed order and all use POS_PAYMENT_REQUEST as the message
			// type, the same type passed to the send call below.
			List<TLVDataObject> xTLVDataObjectList = new List<TLVDataObject>();

			/**********************************************/
			/********CHECK CREATING REQUEST DATAS**********/
			/**********************************************/
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.Z_NUMBER,
				prm_iZNumber.ToString());

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.RECEIPT_NUMBER,
				prm_iReceiptNumber.ToString());

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.EJ_NUMBER,
				prm_iEJNumber.ToString());

			// The amount is zero-padded to eight digits, so 1250 is sent as "00001250"; a value
			// with more than eight digits is not cut.
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.PAYMENT_AMOUNT,
				string.Format("{0:00000000}", prm_iTotalPrice));

			// The transaction type is sent as uppercase hex without padding, so 10 becomes "A" and
			// 26 becomes "1A".
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TYPE,
				string.Format("{0:X}", prm_byteTransactionType));

			// The acquirer ID is padded to four digits, so 62 is sent as "0062".
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.BANK_ACQUIRER_ID,
				string.Format("{0:0000}", prm_iAcquirerID));

			// Unlike the acquirer ID, the issuer ID is sent unpadded, with its plain decimal
			// digits.
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.ISSUER_ID,
				prm_iIssuerID.ToString());

			// The authorization code and reference number are passed through as given, with no
			// formatting.
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.OTORIZATION_CODE,
				prm_strOtorizationCode);

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.REFERANCE_NUMBER,
				prm_strReferanceNumber);

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_DATE,
				strTransactionDate);

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TIME,
				strTransactionTime);

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.MERCHANT_ID,
				prm_strMerchantID.ToString());

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TERMINAL_ID,
				prm_strTerminalID.ToString());

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.DECIMAL_POINT,
				prm_iDecimalPoint.ToString());

			// The installment count is a byte, so its decimal text is in the range "0" to "255".
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER,
				prm_byteInstallmentNumber.ToString());

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.CURRENCY_CODE,
				prm_iCurrencyCode.ToString());
				
			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.BATCH_NO,
				prm_iBatchNo.ToString());

			xTLVDataObjectList.AddTLVData(
				Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
				Enums.FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.STAN_NO,
				prm_iStanNo.ToString());

			/**********************************************/
			/***********SENDING REQUEST MESSAGE**************/
			/**********************************************/
			List<TLVDataObject> xTLVDataObjectList_Response;
			// This is set by the send call and read only when that call fails.
			ResponseMessage.RESPONSE_CODE iComErrorCode;
			// The send call builds and parses messages with the floppy parser type; on success the
			// reply arrives as a flat list of top-level TLV objects.
			if (false == m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(
									Enums.FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST,
									xTLVDataObjectList,
									out xTLVDataObjectList_Response,
									out iComErrorCode, 
									TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
			{
				// The out entry stays empty in this branch, so callers must rely on the return
				// value and not on the entry's fields.
				bResult = ResponseMessage.bCommunicationError(iComErrorCode);
			}
			else
			{
				// The response code is only collected inside the loop and checked after it, so its
				// tag may appear anywhere in the reply.
				string strResponseCode = string.Empty;

				// With GMP3 version 2 the reply fields are nested under one outer object, and they
				// are unwrapped here so the loop below sees them at the top level. First() expects
				// the reply list to hold at least one object.
				if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2)
				{
					// If the outer object has no children, the original list is kept and its
					// top-level objects are matched directly.
					if (xTLVDataObjectList_Response.First().xChildren.Count > 0)
					{
						xTLVDataObjectList_Response = xTLVDataObjectList_Response.First().xChildren;
					}
				}

				// Tags are matched in an if-else chain, so each item fills at most one field, and
				// tags not listed are skipped without error.
				foreach (TLVDataObject xItem in xTLVDataObjectList_Response)
				{
					if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.Z_NUMBER))
					{
						// TryParse leaves the value at 0 when the text is not a valid number, so a
						// malformed numeric field is stored as 0 and does not cause a failure.
						int.TryParse(xItem.strValue, out iZNumber);
						out_xPosResponseMessageEntry.iZNumber = iZNumber;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RECEIPT_NUMBER))
					{
						int.TryParse(xItem.strValue, out iReceiptNumber);
						out_xPosResponseMessageEntry.iReceiptNumber = iReceiptNumber;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.EJ_NUMBER))
					{
						int.TryParse(xItem.strValue, out iEJNo);
						out_xPosResponseMessageEntry.iEJNo = iEJNo;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RESPONSE_CODE))
					{
						strResponseCode = xItem.strValue;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.OTORIZATION_CODE))
					{
						// Text fields such as this one go through Converter.strHexStringToStr
						// before they are stored, while numeric fields are parsed straight from
						// the tag value.
						out_xPosResponseMessageEntry.strAuthorizationCode = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POS_RESPONSE_CODE))
					{
						out_xPosResponseMessageEntry.strAnswerCode = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.PAYMENT_AMOUNT))
					{
						// The amount is parsed as 64-bit decimal text; for example "00001250"
						// gives 1250.
						Int64.TryParse(xItem.strValue, out lEJNumber);
						out_xPosResponseMessageEntry.lTotalPrice = lEJNumber;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POSEM_ID))
					{
						// Byte fields parse decimal text, so a value above 255 or a hex form such
						// as "1A" stores 0. This differs from the hex format used for the
						// request's transaction type.
						byte.TryParse(xItem.strValue, out bytePosem);
						out_xPosResponseMessageEntry.bytePosem = bytePosem;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TYPE))
					{
						byte.TryParse(xItem.strValue, out byteTransactionType);
						out_xPosResponseMessageEntry.byteTransactionType = byteTransactionType;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BANK_ACQUIRER_ID))
					{
						int.TryParse(xItem.strValue, out iAcquirerID);
						out_xPosResponseMessageEntry.iAcquirerID = iAcquirerID;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.ISSUER_ID))
					{
						int.TryParse(xItem.strValue, out iIssuerID);
						out_xPosResponseMessageEntry.iIssuerID = iIssuerID;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.MERCHANT_ID))
					{
						out_xPosResponseMessageEntry.strMerchantID = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TERMINAL_ID))
					{
						out_xPosResponseMessageEntry.strTerminalID = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BATCH_NO))
					{
						int.TryParse(xItem.strValue, out iBatchNo);
						out_xPosResponseMessageEntry.iBatchNo = iBatchNo;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.STAN_NO))
					{
						int.TryParse(xItem.strValue, out iStanNo);
						out_xPosResponseMessageEntry.iStanNo = iStanNo;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_DATE))
					{
						// The reply's date and time overwrite the local request strings, which are
						// not sent again after this point.
						strTransactionDate = xItem.strValue;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TIME))
					{
						strTransactionTime = xItem.strValue;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CARD_NO))
					{
						out_xPosResponseMessageEntry.strCardNumber = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.REFERANCE_NUMBER))
					{
						out_xPosResponseMessageEntry.strReferanceNo = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CARD_TYPE))
					{
						byte.TryParse(xItem.strValue, out byteCardType);
						out_xPosResponseMessageEntry.byteCardType = byteCardType;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RESPONSE_MESSAGE))
					{
						out_xPosResponseMessageEntry.strResponseMessage = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POS_ERROR_CODE))
					{
						byte.TryParse(xItem.strValue, out byteErrorCode);
						out_xPosResponseMessageEntry.byteErrorCode = byteErrorCode;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER))
					{
						int.TryParse(xItem.strValue, out iInstallmentNumber);
						out_xPosResponseMessageEntry.iInstallmentNumber = iInstallmentNumber;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CURRENCY_CODE))
					{
						int.TryParse(xItem.strValue, out iCurrencyCode);
						out_xPosResponseMessageEntry.iCurrencyCode = iCurrencyCode;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.DECIMAL_POINT))
					{
						int.TryParse(xItem.strValue, out iDecimalPoint);
						out_xPosResponseMessageEntry.iDecimalPoint = iDecimalPoint;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.INFORMATION_OF_POINTS) ||
						xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.INFORMATION_OF_POINTS))
					{
						// Tags from both the payment and the bank-query field sets are accepted
						// here. Each matching group with children adds one entry, so repeated
						// groups build up in the list.
						if (xItem.xChildren.Count > 0)
						{
							PosBankPointInformationEntry xPosBankPointInformationEntry = new PosBankPointInformationEntry();

							// Unlike the TryParse fields, these children use int.Parse on the
							// first child with the matching tag, so each child tag must be present
							// with a numeric value.
							xPosBankPointInformationEntry.iPointType = int.Parse(xItem.xChildren.Where(
								xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.
								TYPE_OF_POINT)).FirstOrDefault().strValue);
							xPosBankPointInformationEntry.iUsagePoint = int.Parse(xItem.xChildren.Where(
								 xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								 StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.
								 USAGE_POINT)).FirstOrDefault().strValue);
							// The point description is the only child that is passed through the
							// hex-string converter.
							xPosBankPointInformationEntry.strDefinationPoint = Converter.strHexStringToStr(xItem.xChildren.Where(
								 xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								 StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.
								 DEFINATION_POINT)).FirstOrDefault().strValue);

							out_xPosResponseMessageEntry.xListPosBankCampaignPointInfoEntry.Add(xPosBankPointInformationEntry);
						}
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.DISCOUNT_INFORMATION))
					{
						// Discount groups are handled the same way as points: each non-empty group
						// adds one entry, and every child tag it looks up must be present.
						if (xItem.xChildren.Count > 0)
						{
							PosInformationOfDiscountEntry xPosInformationOfDiscountEntry = new PosInformationOfDiscountEntry();

							xPosInformationOfDiscountEntry.iDiscountType = int.Parse(xItem.xChildren.Where(
								xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.
								TYPE_OF_DISCOUNT)).FirstOrDefault().strValue);
							xPosInformationOfDiscountEntry.iUsageDiscount = int.Parse(xItem.xChildren.Where(
								 xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								 StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.
								 USAGE_DISCOUNT)).FirstOrDefault().strValue);
							xPosInformationOfDiscountEntry.strDiscountDefination = Converter.strHexStringToStr(xItem.xChildren.Where(
								 xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								 StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.
								 DEFINATION_DISCOUNT)).FirstOrDefault().strValue);

							out_xPosResponseMessageEntry.xListPosInformationOfDiscountEntry.Add(xPosInformationOfDiscountEntry);
						}
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CONNECTLESS_ID))
					{
						// The contactless ID is stored exactly as received, without the hex-string
						// conversion used by the other text fields.
						out_xPosResponseMessageEntry.strConnectlessID = xItem.strValue;
					}

					//Query Information Check
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.BANK_QUERY_INFO))
					{
						// The bank-query tags below come from a separate field set, and this set
						// may be present in the same reply as the payment fields.
						byte.TryParse(xItem.strValue, out bytePosQueryInformation);
						out_xPosResponseMessageEntry.bytePosQueryInformation = bytePosQueryInformation;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.CARD_PREFIX))
					{
						out_xPosResponseMessageEntry.strCardPrefix = Converter.strHexStringToStr(xItem.strValue);
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.BANK_ACQUIRER_ID))
					{
						// This writes the same acquirer field as the payment branch, so whichever
						// tag comes later in the reply sets the final value. The same holds for
						// the issuer ID below.
						int.TryParse(xItem.strValue, out iAcquirerID);
						out_xPosResponseMessageEntry.iAcquirerID = iAcquirerID;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.ISSUER_ID))
					{
						int.TryParse(xItem.strValue, out iIssuerID);
						out_xPosResponseMessageEntry.iIssuerID = iIssuerID;
					}
					else if (xItem.strTag == StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.TRANSACTION_TYPE_LIST))
					{
						// Each transaction-type group adds one entry. The value is parsed with
						// byte.Parse, so it must be decimal text from 0 to 255.
						if (xItem.xChildren.Count > 0)
						{
							PosTransactionTypeEntry xPosTransactionTypeEntry = new PosTransactionTypeEntry();

							xPosTransactionTypeEntry.byteValue = byte.Parse(xItem.xChildren.Where(
								xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
										StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO_ITEM_DATA.
										TRANSACTION_TYPE_VALUE)).FirstOrDefault().strValue);
							xPosTransactionTypeEntry.strTransactionTypeName = Converter.strHexStringToStr(xItem.xChildren.Where(
								xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag ==
								StringEnum.GetStringValue(Enums.FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO_ITEM_DATA.
								TRANSACTION_TYPE_NAME)).FirstOrDefault().strValue);

							out_xPosResponseMessageEntry.xListPosTransactionTypeEntry.Add(xPosTransactionTypeEntry);
						}
					}
				}

				// The result comes from the collected response code. If no response-code tag was
				// present, the empty string is passed in.
				bResult = ResponseMessage.Parse(ref strResponseCode);
			}

			// The value returned is either the communication-error verdict or the verdict on the
			// response code; it never depends on which other reply fields were filled.
			return bResult;
		}

	}

}
