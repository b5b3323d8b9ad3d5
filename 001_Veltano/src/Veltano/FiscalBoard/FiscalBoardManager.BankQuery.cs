/*
 * Sends a bank response query request to the fiscal board as a list of TLV (tag-length-value)
 * objects and turns the TLV reply into a PosResponseMessageEntry for the caller. The method first
 * checks the class-wide authorization flag m_bFiscalBoardManagerIsAuthorized. It then builds the
 * request from the transaction type, installment count, price and optional point and discount
 * entries, and sends it through the shared m_iFloppyCommunication channel. Next it unwraps the
 * reply, sends each tag to the matching output field, and joins the separate date and time tags
 * into one DateTime. The boolean result comes either from ResponseMessage.bCommunicationError when
 * the exchange itself fails, or from ResponseMessage.Parse on the device's response code.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

#endregion

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Returns false straight away when the manager is not authorized, and returns the helper
        /// results described below otherwise. The out entry is always assigned, even on early
        /// return, so callers can read it without checking first. Both list parameters must be
        /// non-null because they are enumerated directly; an empty list adds nothing to the
        /// request. Scalar fields of the out entry are set only for tags present in the reply; the
        /// point, discount and transaction type lists on the entry gain one item for each matching
        /// reply node.
        /// </summary>
        public bool bBankQueryOfInformation(Byte prm_byteTransactionType,
            Byte prm_byteInsatallment,
            Int64 prm_lPrice,
            List<PosBankPointInformationEntry> prm_xListPosBankPointInformationEntry,
            List<PosInformationOfDiscountEntry> prm_xListPosInformationOfDiscountEntry,
            out PosResponseMessageEntry out_xPosResponseMessageEntry)
        {
            // The locals declared here act as TryParse targets or as holders for values that are
            // assembled after the loop. Each one starts at zero or empty, and a scalar field of
            // the entry is written only when its tag actually arrives.
            String strMerchantID = String.Empty;
            String strTerminalID = String.Empty;
            Int64 lTotalPrice = 0;
            Byte bytePosem = 0;
            Byte byteTransactionType = 0;
            Int32 iAcquirerID = 0;
            Int32 iIssuerID = 0;
            String strMaskedCardNo = String.Empty;
            String strReferenceNo = String.Empty;
            int iBatchNo = 0;
            int iStanNo = 0;
            string strConnectlessID = String.Empty;
            string strAuthorizationCode = String.Empty;
            byte byteCardType = 0;
            string strResponseMessage = String.Empty;
            int iInstallmentNumber = 0;
            byte byteErrorCode = 0;
            int iCurrencyCode = 0;
            int iDecimalPoint = 0;

            List<PosBankPointInformationEntry> xListPosBankPointInformationEntry = new List<PosBankPointInformationEntry>();
            List<PosInformationOfDiscountEntry> xListPosInformationOfDiscountEntry = new List<PosInformationOfDiscountEntry>();

            String strCardPrefix = String.Empty;
            Byte bytePosQueryInformation = 0;
            int iZNumber = 0;
            int iReceiptNumber = 0;
            int iEJNo = 0;
            string strTransactionDate = String.Empty;
            string strTransactionTime = String.Empty;

            // Created before the authorization check so the out parameter is definitely assigned
            // on every return path, including the unauthorized early exit.
            out_xPosResponseMessageEntry = new PosResponseMessageEntry();

            // No request is built or sent while unauthorized; the caller gets false and an empty
            // entry.
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // query data
            List<TLVDataObject> xTLVList_req = new List<TLVDataObject>();

            // Every request field is sent as text. A transaction type byte of 3 becomes the value
            // "3". All three top-level fields are added before any nested entries, so they come
            // first in the request.
            xTLVList_req.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                        FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.TRANSACTION_TYPE, prm_byteTransactionType.ToString()
                        );

            // Sends the installment count as a decimal string; a value of 0 is still sent, not
            // left out.
            xTLVList_req.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                        FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.INSTALLMENT_NUMBER, prm_byteInsatallment.ToString()
                        );

            // The price is passed as an integer and converted as is; no decimal point or scaling
            // is applied here. For example, 1250 is sent as "1250".
            xTLVList_req.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                        FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.TOTAL_PRICE, prm_lPrice.ToString()
                        );


            // Each point entry becomes one POINT_INFORMATION node with an empty value. Its data is
            // carried in two child nodes, so two entries produce two sibling nodes of this tag.
            foreach (PosBankPointInformationEntry xEntry in prm_xListPosBankPointInformationEntry)
            {
                xTLVList_req.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                            FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.POINT_INFORMATION, ""
                            );

                // Last() is the node added just above. A fresh child list is set on it so the
                // following AddTLVData calls nest under that node and not at top level.
                xTLVList_req.Last().xChildren = new List<TLVDataObject>();

                // The point type and usage are written with string.Format, giving plain decimal
                // text. A usage of 500 becomes "500".
                xTLVList_req.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                            FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.TYPE_OF_POINT, string.Format("{0}", xEntry.iPointType)
                            );

                xTLVList_req.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                            FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.USAGE_POINT, string.Format("{0}", xEntry.iUsagePoint)
                            );
            }

            // Discount entries follow the same pattern as points: a DISCOUNT_INFORMATION node with
            // an empty value and two children. These nodes always come after all point nodes in
            // the request.
            foreach (PosInformationOfDiscountEntry xEntry in prm_xListPosInformationOfDiscountEntry)
            {
                xTLVList_req.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                            FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.DISCOUNT_INFORMATION, ""
                            );

                // As in the point loop, this must run right after adding the parent so that Last()
                // still refers to the discount node just added.
                xTLVList_req.Last().xChildren = new List<TLVDataObject>();

                // The discount type and usage are written as children of the discount node, using
                // the child tags shown, in the same order as the point children.
                xTLVList_req.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                            FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.TYPE_OF_POINT, string.Format("{0}", xEntry.iDiscountType)
                            );

                xTLVList_req.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO,
                            FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.USAGE_POINT, string.Format("{0}", xEntry.iUsageDiscount)
                            );

            }

            // Filled by the communication call: the reply tree and a response code describing the
            // outcome of the exchange.
            List<TLVDataObject> xTLVList;
            ResponseMessage.RESPONSE_CODE eRESPONSE_CODE;

            // Sends the request and waits for the parsed TLV reply using the floppy parser. If the
            // exchange fails, the response is not examined and the method returns whatever
            // bCommunicationError reports for the code received.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(
                FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO, xTLVList_req, out xTLVList, out eRESPONSE_CODE, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eRESPONSE_CODE);

            #region data process

            // Stays empty if the reply has no RESPONSE_CODE tag. In that case an empty string is
            // what reaches ResponseMessage.Parse at the end.
            String strRESPONSE_CODE = String.Empty;

            // The reply may arrive wrapped in one outer node. First() needs the list to hold at
            // least one element. When that first node has children, they are treated as the real
            // field list.
            if (xTLVList.First().xChildren.Count > 0)
            {
                // After this reassignment, any top-level siblings of the first node are no longer
                // looked at. Only the children of the first node are dispatched.
                xTLVList = xTLVList.First().xChildren;
            }

            // Each node is matched against the known tags in a fixed order, and the first match
            // wins. Unknown tags are ignored. A scalar tag that appears twice leaves the later
            // value in the entry, while list-type tags add one item each time.
            foreach (TLVDataObject xRESPONSE_CODE_DATA in xTLVList)
            {
                // ZNo
                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.Z_NUMBER.GetStringValue())
                {
                    // TryParse sets the target to 0 when the text is not a valid Int32, so a
                    // malformed Z number is stored as 0 and no exception is raised. The same holds
                    // for every TryParse branch below.
                    Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iZNumber);

                    out_xPosResponseMessageEntry.iZNumber = iZNumber;
                }
                else // Fiş No
                 if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RECEIPT_NUMBER.GetStringValue())
                {
                    // Receipt numbers follow the same rule: "42" is stored as 42, while an empty
                    // or non-numeric value is stored as 0.
                    Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iReceiptNumber);

                    out_xPosResponseMessageEntry.iReceiptNumber = iReceiptNumber;
                }
                // EJ No
                else
                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.EJ_NUMBER.GetStringValue())
                    {
                        Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iEJNo);

                        out_xPosResponseMessageEntry.iEJNo = iEJNo;
                    }
                // Response Code
                    else
                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RESPONSE_CODE.GetStringValue())
                        {
                            // Only kept in a local here. It is interpreted once, after every tag
                            // has been processed, by ResponseMessage.Parse.
                            strRESPONSE_CODE = xRESPONSE_CODE_DATA.strValue;
                        }
                        // Authorization Code
                        else
                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.OTORIZATION_CODE.GetStringValue())
                            {
                                out_xPosResponseMessageEntry.strAuthorizationCode = xRESPONSE_CODE_DATA.strValue;
                            }
                            // POS Return Code (answer code)
                            else
                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POS_RESPONSE_CODE.GetStringValue())
                                {
                                    out_xPosResponseMessageEntry.strAnswerCode = xRESPONSE_CODE_DATA.strValue;
                                }
                                // total price
                                else
                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.PAYMENT_AMOUNT.GetStringValue())
                                    {
                                        // Parsed as Int64 to match the request price. The value is
                                        // stored unscaled; any decimal placement is carried
                                        // separately by the DECIMAL_POINT tag.
                                        Int64.TryParse(xRESPONSE_CODE_DATA.strValue, out lTotalPrice);

                                        out_xPosResponseMessageEntry.lTotalPrice = lTotalPrice;
                                    }
                                    else
                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POSEM_ID.GetStringValue())
                                        {
                                            // Byte.TryParse accepts only 0 to 255, so a value such
                                            // as "300" fails and the field is stored as 0.
                                            Byte.TryParse(xRESPONSE_CODE_DATA.strValue, out bytePosem);

                                            out_xPosResponseMessageEntry.bytePosem = bytePosem;
                                        }
                                        else
                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TYPE.GetStringValue())
                                            {
                                                // The transaction type echoed in the reply
                                                // overwrites the entry field; it is not compared
                                                // with the requested type.
                                                Byte.TryParse(xRESPONSE_CODE_DATA.strValue, out byteTransactionType);

                                                out_xPosResponseMessageEntry.byteTransactionType = byteTransactionType;
                                            }
                                            else
                                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BANK_ACQUIRER_ID.GetStringValue())
                                                {
                                                    // The acquirer ID can also arrive under the bank
                                                    // query info tag handled further down. Both write
                                                    // the same entry field, so whichever node comes
                                                    // later in the reply wins.
                                                    Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iAcquirerID);

                                                    out_xPosResponseMessageEntry.iAcquirerID = iAcquirerID;
                                                }
                                                else
                                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.ISSUER_ID.GetStringValue())
                                                    {
                                                        Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iIssuerID);

                                                        out_xPosResponseMessageEntry.iIssuerID = iIssuerID;
                                                    }
                                                    else
                                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.MERCHANT_ID.GetStringValue())
                                                        {
                                                            out_xPosResponseMessageEntry.strMerchantID = xRESPONSE_CODE_DATA.strValue;
                                                        }
                                                        else
                                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TERMINAL_ID.GetStringValue())
                                                            {
                                                                out_xPosResponseMessageEntry.strTerminalID = xRESPONSE_CODE_DATA.strValue;
                                                            }
                                                            else
                                                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BATCH_NO.GetStringValue())
                                                                {
                                                                    // Batch and STAN numbers are parsed as Int32. Values
                                                                    // that do not fit, or are not numeric, are stored as
                                                                    // 0.
                                                                    Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iBatchNo);

                                                                    out_xPosResponseMessageEntry.iBatchNo = iBatchNo;
                                                                }
                                                                else
                                                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.STAN_NO.GetStringValue())
                                                                    {
                                                                        Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iStanNo);

                                                                        out_xPosResponseMessageEntry.iStanNo = iStanNo;
                                                                    }
                                                                    else
                                                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_DATE.GetStringValue())
                                                                        {
                                                                            // The date and time arrive as separate tags in any
                                                                            // order. They are held in locals until the loop ends
                                                                            // so they can be joined into one DateTime.
                                                                            strTransactionDate = xRESPONSE_CODE_DATA.strValue;
                                                                        }
                                                                        else
                                                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TIME.GetStringValue())
                                                                            {
                                                                                strTransactionTime = xRESPONSE_CODE_DATA.strValue;
                                                                            }
                                                                            else
                                                                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CARD_NO.GetStringValue())
                                                                                {
                                                                                    // The card number is stored exactly as received,
                                                                                    // with no formatting or masking applied here.
                                                                                    out_xPosResponseMessageEntry.strCardNumber = xRESPONSE_CODE_DATA.strValue;

                                                                                }
                                                                                else
                                                                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.REFERANCE_NUMBER.GetStringValue())
                                                                                    {
                                                                                        out_xPosResponseMessageEntry.strReferanceNo = xRESPONSE_CODE_DATA.strValue;
                                                                                    }
                                                                                    else
                                                                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CARD_TYPE.GetStringValue())
                                                                                        {
                                                                                            // The card type uses the same byte range rule as the
                                                                                            // other byte fields: anything outside 0 to 255 or
                                                                                            // non-numeric becomes 0.
                                                                                            Byte.TryParse(xRESPONSE_CODE_DATA.strValue, out byteCardType);

                                                                                            out_xPosResponseMessageEntry.byteCardType = byteCardType;
                                                                                        }
                                                                                        // Response Message
                                                                                        else
                                                                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RESPONSE_MESSAGE.GetStringValue())
                                                                                            {
                                                                                                out_xPosResponseMessageEntry.strResponseMessage = xRESPONSE_CODE_DATA.strValue;
                                                                                            }
                                                                                            else
                                                                                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POS_ERROR_CODE.GetStringValue())
                                                                                                {
                                                                                                    // The POS error code is stored as a byte alongside
                                                                                                    // the textual response message, and neither one
                                                                                                    // changes the method's return value.
                                                                                                    Byte.TryParse(xRESPONSE_CODE_DATA.strValue, out byteErrorCode);

                                                                                                    out_xPosResponseMessageEntry.byteErrorCode = byteErrorCode;
                                                                                                }
                                                                                                else
                                                                                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER.GetStringValue())
                                                                                                    {
                                                                                                        Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iInstallmentNumber);

                                                                                                        out_xPosResponseMessageEntry.iInstallmentNumber = iInstallmentNumber;
                                                                                                    }
                                                                                                    else
                                                                                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CURRENCY_CODE.GetStringValue())
                                                                                                        {
                                                                                                            Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iCurrencyCode);

                                                                                                            out_xPosResponseMessageEntry.iCurrencyCode = iCurrencyCode;
                                                                                                        }
                                                                                                        else
                                                                                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.DECIMAL_POINT.GetStringValue())
                                                                                                            {
                                                                                                                Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iDecimalPoint);

                                                                                                                out_xPosResponseMessageEntry.iDecimalPoint = iDecimalPoint;
                                                                                                            }
                                                                                                            // Point Information
                                                                                                            else
                                                                                                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.INFORMATION_OF_POINTS.GetStringValue() ||
                                                                                                                    xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.INFORMATION_OF_POINTS.GetStringValue())
                                                                                                                {
                                                                                                                    // Point nodes with no children are skipped
                                                                                                                    // completely. Only nodes that carry sub-fields add
                                                                                                                    // an item to the point list.
                                                                                                                    if (xRESPONSE_CODE_DATA.xChildren.Count > 0)
                                                                                                                    {
                                                                                                                        PosBankPointInformationEntry xPosBankPointInformationEntry = new PosBankPointInformationEntry();

                                                                                                                        // Unlike the TryParse branches, this uses int.Parse
                                                                                                                        // on the first child with the point type tag. If
                                                                                                                        // that child is missing, FirstOrDefault yields null
                                                                                                                        // and reading strValue throws. A non-numeric value
                                                                                                                        // makes int.Parse throw. Either exception leaves the
                                                                                                                        // method.
                                                                                                                        xPosBankPointInformationEntry.iPointType = int.Parse(xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                            xChild.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.TYPE_OF_POINT.GetStringValue()).FirstOrDefault().strValue);

                                                                                                                        // The usage amount follows the same strict rule as
                                                                                                                        // the point type: its child must be present and
                                                                                                                        // numeric, for example "150" gives 150.
                                                                                                                        xPosBankPointInformationEntry.iUsagePoint = int.Parse(xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                            xChild.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.USAGE_POINT.GetStringValue()).FirstOrDefault().strValue);

                                                                                                                        // The point description is copied as text, but its
                                                                                                                        // child tag must still be present, or reading
                                                                                                                        // strValue on the null result throws.
                                                                                                                        xPosBankPointInformationEntry.strDefinationPoint =
                                                                                                                            xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                            xChild.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.DEFINATION_POINT.GetStringValue()).FirstOrDefault().strValue;

                                                                                                                        // Both the payment request tag and the bank query
                                                                                                                        // info tag for point information feed this single
                                                                                                                        // list, one item per node that has children.
                                                                                                                        out_xPosResponseMessageEntry.xListPosBankCampaignPointInfoEntry.Add(xPosBankPointInformationEntry);
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                    // Discount information
                                                                                                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.DISCOUNT_INFORMATION.GetStringValue())
                                                                                                                    {
                                                                                                                        // Discount nodes are handled like point nodes:
                                                                                                                        // without children, nothing is added.
                                                                                                                        if (xRESPONSE_CODE_DATA.xChildren.Count > 0)
                                                                                                                        {
                                                                                                                            PosInformationOfDiscountEntry xPosInformationOfDiscountEntry = new PosInformationOfDiscountEntry();

                                                                                                                            // The discount type and usage must both be present
                                                                                                                            // and numeric, because int.Parse and the
                                                                                                                            // FirstOrDefault dereference throw on a missing or
                                                                                                                            // malformed child.
                                                                                                                            xPosInformationOfDiscountEntry.iDiscountType = int.Parse(xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                                xChild.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.TYPE_OF_DISCOUNT.GetStringValue()).FirstOrDefault().strValue);

                                                                                                                            xPosInformationOfDiscountEntry.iUsageDiscount = int.Parse(xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                                xChild.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.USAGE_DISCOUNT.GetStringValue()).FirstOrDefault().strValue);

                                                                                                                            xPosInformationOfDiscountEntry.strDiscountDefination =
                                                                                                                                xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                                xChild.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA.DEFINATION_DISCOUNT.GetStringValue()).FirstOrDefault().strValue;

                                                                                                                            // One discount item is added per discount node, in
                                                                                                                            // the order the nodes appear in the reply.
                                                                                                                            out_xPosResponseMessageEntry.xListPosInformationOfDiscountEntry.Add(xPosInformationOfDiscountEntry);
                                                                                                                        }
                                                                                                                    }
                                                                                                                    // Connectless ID
                                                                                                                    else
                                                                                                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CONNECTLESS_ID.GetStringValue())
                                                                                                                        {
                                                                                                                            out_xPosResponseMessageEntry.strConnectlessID = xRESPONSE_CODE_DATA.strValue;
                                                                                                                        }
                                                                                                                        // Query Information
                                                                                                                        else
                                                                                                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.BANK_QUERY_INFO.GetStringValue())
                                                                                                                            {
                                                                                                                                // The query information flag is a single byte. A
                                                                                                                                // value outside the byte range or a non-numeric
                                                                                                                                // value stores 0.
                                                                                                                                Byte.TryParse(xRESPONSE_CODE_DATA.strValue, out bytePosQueryInformation);

                                                                                                                                out_xPosResponseMessageEntry.bytePosQueryInformation = bytePosQueryInformation;
                                                                                                                            }
                                                                                                                            // Card Prefix
                                                                                                                            else
                                                                                                                                if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.CARD_PREFIX.GetStringValue())
                                                                                                                                {
                                                                                                                                    out_xPosResponseMessageEntry.strCardPrefix = xRESPONSE_CODE_DATA.strValue;
                                                                                                                                }
                                                                                                                                // Acquirer ID
                                                                                                                                else
                                                                                                                                    if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.BANK_ACQUIRER_ID.GetStringValue())
                                                                                                                                    {
                                                                                                                                        // Same target field as the payment request acquirer
                                                                                                                                        // tag above; the later of the two in the reply
                                                                                                                                        // decides the stored value.
                                                                                                                                        Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iAcquirerID);

                                                                                                                                        out_xPosResponseMessageEntry.iAcquirerID = iAcquirerID;
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.ISSUER_ID.GetStringValue())
                                                                                                                                        {
                                                                                                                                            Int32.TryParse(xRESPONSE_CODE_DATA.strValue, out iIssuerID);

                                                                                                                                            out_xPosResponseMessageEntry.iIssuerID = iIssuerID;
                                                                                                                                        }
                                                                                                                                        // Get Transaction Type Information
                                                                                                                                        else
                                                                                                                                            if (xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO.TRANSACTION_TYPE_LIST.GetStringValue())
                                                                                                                                            {
                                                                                                                                                // Each transaction type node with children adds one
                                                                                                                                                // PosTransactionTypeEntry, so a reply listing four
                                                                                                                                                // types yields four items in reply order.
                                                                                                                                                if (xRESPONSE_CODE_DATA.xChildren.Count > 0)
                                                                                                                                                {
                                                                                                                                                    PosTransactionTypeEntry xPosTransactionTypeEntry = new PosTransactionTypeEntry();

                                                                                                                                                    // byte.Parse throws on a missing child, a
                                                                                                                                                    // non-numeric value or anything above 255. Such a
                                                                                                                                                    // node ends the method with an exception, not a
                                                                                                                                                    // stored 0.
                                                                                                                                                    xPosTransactionTypeEntry.byteValue = byte.Parse(xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                                                        xChild.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO_ITEM_DATA.TRANSACTION_TYPE_VALUE.GetStringValue()).FirstOrDefault().strValue);

                                                                                                                                                    // The display name is copied as is, but its child
                                                                                                                                                    // must exist or reading strValue on the null result
                                                                                                                                                    // throws.
                                                                                                                                                    xPosTransactionTypeEntry.strTransactionTypeName = xRESPONSE_CODE_DATA.xChildren.Where(xChild =>
                                                                                                                                                        xChild.strTag == FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO_ITEM_DATA.TRANSACTION_TYPE_NAME.GetStringValue()).FirstOrDefault().strValue;

                                                                                                                                                    // Items are only ever added to this list, never
                                                                                                                                                    // replaced, so duplicates in the reply remain
                                                                                                                                                    // duplicates here.
                                                                                                                                                    out_xPosResponseMessageEntry.xListPosTransactionTypeEntry.Add(xPosTransactionTypeEntry);
                                                                                                                                                }
                                                                                                                                            }
            }

            // Built from the two locals captured in the loop, once every tag has been seen.
            DateTime xTransactionDateTime;
            // The format expects an 8-digit day-month-year date directly followed by a 6-digit
            // 24-hour time, 14 characters in total. If either tag was missing or in a different
            // layout, parsing fails and the entry's date field is left unassigned, without an
            // error.
            if (DateTime.TryParseExact(strTransactionDate + strTransactionTime, "ddMMyyyyHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out xTransactionDateTime))
                out_xPosResponseMessageEntry.xTransactionDateTime = xTransactionDateTime;

            // The final result comes from the device's response code string, which is empty when
            // the tag was absent. All fields parsed above are already on the out entry, whatever
            // this returns.
            return ResponseMessage.Parse(ref strRESPONSE_CODE);

            #endregion
        }
    }
}
