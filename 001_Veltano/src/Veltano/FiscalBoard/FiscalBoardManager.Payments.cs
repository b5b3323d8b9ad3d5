/*
 * Sends receipt commands for an open document to the fiscal board over the floppy channel and
 * unpacks each reply: percent discount or surcharge, subtotal, and payment. Each public method
 * first clears its out values and returns false when the manager is not authorized. It then builds
 * a request, sends it through m_iFloppyCommunication, and copies recognized reply fields into its
 * out parameters. A transport failure is passed to ResponseMessage.bCommunicationError, while a
 * delivered reply is judged by its response code string through ResponseMessage.Parse. bPaymentOld
 * sends a flat string dictionary, whereas bPayment builds a TLV tree with one nested group per
 * order entry and matches reply tags by GetStringValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;


using Veltano.DataTypes;
using Veltano.CommonLibrary;
using Veltano.GMP;


using Veltano.Floppy;
using Veltano.Floppy.DataModel; 

namespace Veltano.FiscalBoard
{
  internal partial class FiscalBoardManager : IDisposable
  {
    #region Public Functions

    /// <summary>
    /// The sign of prm_iPercentage decides the operation, and only its magnitude is sent; one
    /// result amount comes back whichever field the reply uses.
    /// </summary>
    public bool bPercentDiscountOrSurcharge(string prm_strDocumentGUID, int prm_iPercentage, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lDiscountOrSurchargeAmount, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
    {
      // Every out value is set before the authorization check, so a caller gets defined numbers
      // even on an early false or when the reply omits a field.
      prm_out_iReceiptNumber = 0;
      prm_out_iZNumber = 0;
      prm_out_iEJNo = 0;
      prm_out_lDiscountOrSurchargeAmount = 0;
      prm_out_lReceiptTotalPrice = 0;
      prm_out_lReceiptTotalVat = 0;

      if (!this.m_bFiscalBoardManagerIsAuthorized)
        return false;

      // Request keys are the enum member names produced by ToString, so the dictionary carries
      // names rather than numeric tags.
      Dictionary<string, string> l_myFloppyFields = new Dictionary<string, string>();
      l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
      // A negative value becomes DISCOUNTPERCENTAGE and zero or positive becomes
      // SURCHARGEPERCENTAGE, zero-padded to four digits: -15 gives discount "0015", 0 gives
      // surcharge "0000". The format pads but does not cut, so 12345 is sent as five digits.
      if (prm_iPercentage < 0)
        l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.DISCOUNTPERCENTAGE.ToString(), String.Format("{0:0000}", Math.Abs(prm_iPercentage)));
      else
        l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.SURCHARGEPERCENTAGE.ToString(), String.Format("{0:0000}", Math.Abs(prm_iPercentage)));

      Dictionary<string, string> l_myResult;
      ResponseMessage.RESPONSE_CODE l_myResponseCode;

      // When the exchange itself fails, the transport response code decides the result and the out
      // values stay at their defaults.
      if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(Enums.FLOPPY_MESSAGE_TYPES.PERCENT_DISCOUNT_OR_SURCHARGE, l_myFloppyFields, out l_myResult, out l_myResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
        return ResponseMessage.bCommunicationError(l_myResponseCode);
      
      // Stays empty if the reply has no RESPONSE_CODE field, and that empty string is then what
      // Parse receives.
      string l_strResponseCode = string.Empty;

      // Keys that match none of the branches are skipped. A value that does not parse makes
      // TryParse store 0 in its out parameter.
      foreach (KeyValuePair<string, string> l_myField in l_myResult)
      {
        if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.Z_NUMBER.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iZNumber);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RECEIPT_NUMBER.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iReceiptNumber);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.EJ_NO.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iEJNo);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.SURCHARGE_AMOUNT.ToString())
        {
          // Surcharge and discount amounts share one out parameter; if a reply carried both, the
          // one enumerated later would be kept.
          long.TryParse(l_myField.Value, out prm_out_lDiscountOrSurchargeAmount);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.DISCOUNT_AMOUNT.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lDiscountOrSurchargeAmount);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RECEIPT_TOTAL_PRICE.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptTotalPrice);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RECEIPT_TOTAL_VAT.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptTotalVat);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RESPONSE_CODE.ToString())
        {
          l_strResponseCode = l_myField.Value;
        }
      }

      // The method's result is the device's response code as judged by Parse, not whether the
      // numeric fields parsed.
      return ResponseMessage.Parse(ref l_strResponseCode);
    }

    /// <summary>
    /// Follows the same request, send and unpack steps as the percentage method, but sends only the
    /// document GUID and reads back receipt number, Z number, EJ number and totals.
    /// </summary>
    public bool bSubtotal(string prm_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
    {
      prm_out_iReceiptNumber = 0;
      prm_out_iZNumber = 0;
      prm_out_iEJNo = 0;
      prm_out_lReceiptTotalPrice = 0;
      prm_out_lReceiptTotalVat = 0;

      if (!this.m_bFiscalBoardManagerIsAuthorized)
        return false;

      Dictionary<string, string> l_myFloppyFields = new Dictionary<string, string>();
      l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_SUB_TOTAL.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);

      Dictionary<string, string> l_myResult;
      ResponseMessage.RESPONSE_CODE l_myResponseCode;

      // As in the other methods, a failed exchange returns bCommunicationError's verdict before
      // any reply field is read.
      if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(Enums.FLOPPY_MESSAGE_TYPES.SUB_TOTAL, l_myFloppyFields, out l_myResult, out l_myResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
        return ResponseMessage.bCommunicationError(l_myResponseCode);

      string l_strResponseCode = string.Empty;

      foreach (KeyValuePair<string, string> l_myField in l_myResult)
      {
        if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.Z_NUMBER.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iZNumber);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RECEIPT_NUMBER.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iReceiptNumber);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.EJ_NO.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iEJNo);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RECEIPT_TOTAL_PRICE.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptTotalPrice);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RECEIPT_TOTAL_VAT.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptTotalVat);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RESPONSE_CODE.ToString())
        {
          l_strResponseCode = l_myField.Value;
        }
      }

      return ResponseMessage.Parse(ref l_strResponseCode);
    }

    /// <summary>
    /// Dictionary-based payment request with no order entries; otherwise it carries the same fields
    /// as bPayment.
    /// </summary>
    public bool bPaymentOld(string prm_strDocumentGUID, ENUM_PAYMENT_TYPE prm_enumPaymentType, int prm_iPaymentAmount, int prm_iCurrencyIndex, int prm_iInstallmentCount, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat, out long prm_out_lReceiptRemainingPayment)
    {
      prm_out_iReceiptNumber = 0;
      prm_out_iZNumber = 0;
      prm_out_iEJNo = 0;
      prm_out_lReceiptTotalPrice = 0;
      prm_out_lReceiptTotalVat = 0;
      // The remaining payment starts at -1 rather than 0, so a reply without RECEIPT_TOTAL_BALANCE
      // can be told apart from a reported zero balance (a field that fails to parse still becomes
      // 0).
      prm_out_lReceiptRemainingPayment = -1;

      if (!this.m_bFiscalBoardManagerIsAuthorized)
        return false;

      Dictionary<string, string> l_myFloppyFields = new Dictionary<string, string>();
      l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
      // Payment type is sent as its enum number in two digits, for example 3 as "03", and the
      // amount in eight digits, so 1250 becomes "00001250". Installments are sent unpadded.
      l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PAYMENT_TYPE.ToString(), String.Format("{0:00}", (int)prm_enumPaymentType));
      l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PAYMENT_AMOUNT.ToString(), String.Format("{0:00000000}", prm_iPaymentAmount));
      l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.INSTALLMENTS.ToString(), String.Format("{0}", prm_iInstallmentCount));

      // A currency index is included only for foreign-currency payments; for every other type
      // prm_iCurrencyIndex is ignored.
      if (prm_enumPaymentType == ENUM_PAYMENT_TYPE.FOREIGN_CURRENCY)
        l_myFloppyFields.Add(Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.CURRENCY_INDEX.ToString(), String.Format("{0}", prm_iCurrencyIndex));

      Dictionary<string, string> l_myResult;

      ResponseMessage.RESPONSE_CODE l_myResponseCode;
      
      if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, l_myFloppyFields, out l_myResult, out l_myResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
        return ResponseMessage.bCommunicationError(l_myResponseCode);

      string l_strResponseCode = string.Empty;

      foreach (KeyValuePair<string, string> l_myField in l_myResult)
      {
        if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.Z_NUMBER.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iZNumber);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_NUMBER.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iReceiptNumber);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.EJ_NO.ToString())
        {
          int.TryParse(l_myField.Value, out prm_out_iEJNo);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_PRICE.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptTotalPrice);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_VAT.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptTotalVat);
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RESPONSE_CODE.ToString())
        {
          l_strResponseCode = l_myField.Value;
        }
        else if (l_myField.Key == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_BALANCE.ToString())
        {
          long.TryParse(l_myField.Value, out prm_out_lReceiptRemainingPayment);
        }
      }

      return ResponseMessage.Parse(ref l_strResponseCode);
    }


    /// <summary>
    /// TLV form of the payment request, which also lists the order entries the payment covers;
    /// prm_xListOrderEntry must not be null, because the foreach over it would throw.
    /// </summary>
    public bool bPayment(string prm_strDocumentGUID, ENUM_PAYMENT_TYPE prm_enumPaymentType, int prm_iPaymentAmount, int prm_iCurrencyIndex, int prm_iInstallmentCount, List<OrderEntry> prm_xListOrderEntry , out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat, out long prm_out_lReceiptRemainingPayment)
    {
      prm_out_iReceiptNumber = 0;
      prm_out_iZNumber = 0;
      prm_out_iEJNo = 0;
      prm_out_lReceiptTotalPrice = 0;
      prm_out_lReceiptTotalVat = 0;
      prm_out_lReceiptRemainingPayment = -1;

      if (!this.m_bFiscalBoardManagerIsAuthorized)
        return false;

      // Objects are sent in the order they are added: the document GUID, then one group per order
      // entry, then type, amount, installments and an optional currency index.
      List<TLVDataObject> l_xListTLVDataObject = new List<TLVDataObject>();
      l_xListTLVDataObject.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.DOCUMENT_GUID, prm_strDocumentGUID);


      foreach (OrderEntry l_xOrderEntry in prm_xListOrderEntry)
      {
        // The group is added with an empty value, and Last() then refers to that new group so its
        // children can be attached. The children list has to be created before AddTLVData is
        // called on it.
        l_xListTLVDataObject.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.ORDER_PROCESS_GROUP, "");
        l_xListTLVDataObject.Last().xChildren = new List<TLVDataObject>();
        // Each group holds the sub-order index and process number, each padded to four digits:
        // index 3 with process 12 gives "0003" and "0012". An empty list adds no groups.
        l_xListTLVDataObject.Last().xChildren.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT_ORDER_PROCESS_GROUP.SUB_ORDER_INDEX, String.Format("{0:0000}", l_xOrderEntry.iOrderIndex));
        l_xListTLVDataObject.Last().xChildren.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT_ORDER_PROCESS_GROUP.SUB_ORDER_PROCESS_NUMBER, String.Format("{0:0000}", l_xOrderEntry.iOrderProcessNumber));
      }


      // Same formats as the dictionary version: two-digit type, eight-digit amount, unpadded
      // installment count.
      l_xListTLVDataObject.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PAYMENT_TYPE, String.Format("{0:00}", (int)prm_enumPaymentType));
      l_xListTLVDataObject.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PAYMENT_AMOUNT, String.Format("{0:00000000}", prm_iPaymentAmount));
      l_xListTLVDataObject.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.INSTALLMENTS, String.Format("{0}", prm_iInstallmentCount));

      // The currency index is again added only for foreign currency, and it is placed last in the
      // list.
      if (prm_enumPaymentType == ENUM_PAYMENT_TYPE.FOREIGN_CURRENCY)
        l_xListTLVDataObject.AddTLVData(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.CURRENCY_INDEX, String.Format("{0}", prm_iCurrencyIndex));

      List<TLVDataObject> l_xResponseListTLVData;
      ResponseMessage.RESPONSE_CODE l_myResponseCode;

      // Uses the TLV exchange rather than the dictionary one, so the reply arrives as a list of
      // tagged objects that may be nested.
      if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(Enums.FLOPPY_MESSAGE_TYPES.PAYMENT, l_xListTLVDataObject, out l_xResponseListTLVData, out l_myResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
        return ResponseMessage.bCommunicationError(l_myResponseCode);

      string l_strResponseCode = string.Empty;
      // When FloppyKeys reports GMP3 version 2 and the first reply object has children, the fields
      // are nested under it, so the scan below switches to those children. Otherwise the top-level
      // list is scanned as received.
      if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && l_xResponseListTLVData.First().xChildren.Count > 0)
      {
        l_xResponseListTLVData = l_xResponseListTLVData.First().xChildren;
      }

      foreach (TLVDataObject l_xTLVDataObject in l_xResponseListTLVData)
      {
        // Reply tags are compared with GetStringValue of each enum member, unlike the dictionary
        // methods, which compare ToString names.
        if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.Z_NUMBER.GetStringValue())
        {
          int.TryParse(l_xTLVDataObject.strValue, out prm_out_iZNumber);
        }
        else if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_NUMBER.GetStringValue())
        {
          int.TryParse(l_xTLVDataObject.strValue, out prm_out_iReceiptNumber);
        }
        else if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.EJ_NO.GetStringValue())
        {
          int.TryParse(l_xTLVDataObject.strValue, out prm_out_iEJNo);
        }
        else if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_PRICE.GetStringValue())
        {
          long.TryParse(l_xTLVDataObject.strValue, out prm_out_lReceiptTotalPrice);
        }
        else if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_VAT.GetStringValue())
        {
          long.TryParse(l_xTLVDataObject.strValue, out prm_out_lReceiptTotalVat);
        }
        else if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RESPONSE_CODE.GetStringValue())
        {
          // The response code is kept for the final Parse; the other branches only fill out values
          // and never end the loop early.
          l_strResponseCode = l_xTLVDataObject.strValue;
        }
        else if (l_xTLVDataObject.strTag == Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_BALANCE.GetStringValue())
        {
          // An overpaid (negative) balance has a sign, so it comes as text rather than as digits.
          if (!long.TryParse(l_xTLVDataObject.strValue, out prm_out_lReceiptRemainingPayment))
            long.TryParse(Converter.strHexStringToStr(l_xTLVDataObject.strValue), out prm_out_lReceiptRemainingPayment);
        }
      }

      // As in the other methods, success depends on the device response code, and out values
      // already filled are kept even when this returns false.
      return ResponseMessage.Parse(ref l_strResponseCode);
    }
    #endregion
  }
}
