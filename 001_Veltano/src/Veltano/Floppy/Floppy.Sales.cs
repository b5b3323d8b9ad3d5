/*
 * Implements the sale-screen operations of Floppy that a COM client calls while a document is
 * open: selling a PLU, voiding items or the last transaction, cancelling the whole receipt and
 * applying amount discounts. Each public method first zeroes its out values. It then stops unless
 * the License instance reports authorization and FloppyKeys reports screen mode 1, recording the
 * reason in DataModel.ResponseMessage.enumResponse. Next it resolves the document type, checks it
 * against an accepted list and hands off to m_xFiscalBoardManager. The manager works in integer
 * hundredths of currency and thousandths of a unit, so amounts are scaled on the way in and
 * divided by 100 on the way out. The department and PLU discount variants read board state first
 * and then reuse bAmountDiscount.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using Veltano.CommonLibrary;
using System.Security.Cryptography.X509Certificates;

using Veltano.FiscalBoard;

namespace Veltano.Floppy
{
    public partial class Floppy : IFloppy
    {
        #region ***** POS methods *****************************************

        /// <summary>
        /// Records one PLU sale on the open document and reports the receipt, Z-report and EJ
        /// numbers, the line value and the running receipt totals in currency units. It returns
        /// false when a precondition fails or the board manager rejects the sale. The three numbers
        /// are passed straight to the manager as out arguments, so after a manager failure they
        /// hold what the manager wrote. The three amounts are converted only on success, so on any
        /// false return they stay zero.
        /// </summary>
        [ComVisible(true)]
        public bool bSalePlu(
            string prm_strDocumentGUID,                                     // Идентификатор фискалния документ.
            DataModel.PluEntry prm_xPluEntry,
            out int prm_out_iReceiptNumber,                                 // Фискален номер на продажбата.
            out int prm_out_iZNumber,                                       // Номер на Z отчет.
            out int prm_out_iEJNo,                                          // Номер на КЛЕН.
            out double prm_out_decTotalPrice,                               // Стойност на продажбата.
            out double prm_out_decReceiptTotalPrice,                        // Сума за плащане по бележката.
            out double prm_out_decReceiptTotalVat)                          // Сума за ДДС по бележката.
        {
            // Every out value is assigned before any check, so each early return hands the COM
            // caller defined zeros instead of leaving a path unassigned.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            // Authorization is tested before the screen mode, so an unlicensed caller gets
            // NEED_TO_AUTHORIZED even when the sale screen is not active.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Mode 1 is the sale screen; any other mode stops the operation before the board
            // manager is called.
            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Unlike the other operations in this region, bSalePlu does not call bGetDocumentType,
            // so the type is never derived from prm_strDocumentGUID; it starts as NONE and becomes
            // FISCAL_RECEIPT just below.
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;

            // За обуна транзакция изискваме типа на документа и неговият идентификатор.				
            if (enDocType == DataModel.ENUM_DOCUMENT_TYPE.NONE)
            {
                // Подразбира се фискален бон.
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
            }

            // Seven types are accepted: the fiscal receipt and six non-fiscal documents (invoice,
            // waybill, advanced, return and the two food-card receipts). Any other value, NONE
            // included, sets INVALID_DOCUMENT_TYPE.
            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            /************ Обработка документ. **************/
            Int64 i64AmountPay;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ReceiptTotalVat;
            // The manager fills the receipt, Z and EJ numbers directly into the caller's out
            // parameters, while the line value and both receipt totals arrive as Int64 hundredths
            // in these locals.
            if (m_xFiscalBoardManager.bSalePlu(prm_strDocumentGUID,
                prm_xPluEntry,
                out prm_out_iReceiptNumber,                 // Фискален номер на продажбата.
                out prm_out_iZNumber,                       // Номер на Z отчет.
                out prm_out_iEJNo,                          // Номер на КЛЕН.
                out i64AmountPay,                           // Стойност на продажбата.
                out i64ReceiptTotalPrice,                   // Сума за плащане по бележката.
                out i64ReceiptTotalVat) == false)           // Сума за ДДС по бележката.
            {
                // No response code is set on this path, so enumResponse keeps whatever value it
                // held when the manager call returned.
                return false;
            }

            // Hundredths become currency units by dividing as double: 1999 becomes 19.99 and -250
            // becomes -2.5.
            prm_out_decTotalPrice = ((double)i64AmountPay) / 100;							// Стойност на продажбата.
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;			// Сума за плащане по бележката.
            prm_out_decReceiptTotalVat = ((double)i64ReceiptTotalVat) / 100;				// Сума за ДДС по бележката.

            return true;
        }

        /// <summary>
        /// Voids the most recent transaction on the document named by prm_strDocumentGUID and
        /// reports the void's value and the updated receipt totals. Unlike bSalePlu, it looks up
        /// the document type and also returns, in prm_out_strDocumentGUID, the resource GUID that
        /// bGetDocumentType produced.
        /// </summary>
        [ComVisible(true)]
        public bool bCancelLastTransaction(
            string prm_strDocumentGUID,                 // Идентификатор фискалния документ.
            out string prm_out_strDocumentGUID,         // Идентификатор на фискалния ресурс.
            out int prm_out_iReceiptNumber,             // Фискален номер на продажбата.
            out int prm_out_iZNumber,                   // Номер на Z отчет.
            out int prm_out_iEJNo,                      // Номер на КЛЕН.
            out double prm_out_decTotalPrice,           // Стойност на сторното.
            out double prm_out_decReceiptTotalPrice,    // Сума за плащане по бележката.
            out double prm_out_decReceiptTotalVat)      // Сума за ДДС по бележката.
        {
            // NONE is the starting type, so a lookup that never assigns a type leaves the value
            // that the accepted-type check rejects.
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enSubDocType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            Int64 i64TotalPrice;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ChangeTotalVat;

            prm_out_strDocumentGUID = String.Empty;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            // The same two gates as bSalePlu, in the same order: license first, then the sale
            // screen.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Определяне типа на документа.
            try
            {
                // The boolean result of bGetDocumentType is not used; only an exception counts as
                // failure, and the catch sets the type to NONE so the check below reports
                // INVALID_DOCUMENT_TYPE.
                this.bGetDocumentType(
                    prm_strDocumentGUID,
                    out enDocType, out enSubDocType, out prm_out_strDocumentGUID);
            }
            catch
            {
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // The same seven accepted types as bSalePlu.
            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            /************ Обработка документ. **************/
            if (m_xFiscalBoardManager.bCancelLastTransaction(
                prm_strDocumentGUID,
                out prm_out_iReceiptNumber,                     // Фискален номер на фискалният документ.
                out prm_out_iZNumber,                           // Номер на Z отчет.
                out prm_out_iEJNo,                              // Номер на КЛЕН.
                out i64TotalPrice,                              // Стойността на сторното.
                out i64ReceiptTotalPrice,                       // Сума за плащане.
                out i64ChangeTotalVat) == false)                // Сума за ДДС.
            {
                // On manager failure the amounts stay zero and prm_out_strDocumentGUID keeps what
                // bGetDocumentType set; this method sets no response code on this path.
                return false;
            }

            // The void's value and the new receipt totals are scaled from hundredths, e.g. 350
            // becomes 3.5.
            prm_out_decTotalPrice = ((double)i64TotalPrice) / 100;
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;
            prm_out_decReceiptTotalVat = ((double)i64ChangeTotalVat) / 100;

            return true;
        }

        /// <summary>
        /// Voids a quantity of goods sold through a department. The department id is passed to the
        /// manager unchanged. The unit price is sent as whole hundredths and the quantity as whole
        /// thousandths, each rounded half away from zero before the int cast: a price of 3.99
        /// becomes 399 and a quantity of 1.25 becomes 1250.
        /// </summary>
        [ComVisible(true)]
        public bool bDepartmentCancel(
           string prm_strDocumentGUID,                  // Идентификатор фискалния документ. 
           out string prm_out_strDocumentGUID,          // Идентификатор на фискалния ресурс.
           int prm_iDepartmentId,                       // Индекс на отдела.
           double prm_decPriceOfOneProduct,             // Единична цена на продукта.
           double prm_decNumberOfProduct,               // Количество от продукта.
           out int prm_out_iReceiptNumber,              // Фискален номер на операцията.
           out int prm_out_iZNumber,                    // Номер на Z-отчет.
           out int prm_out_iEJNo,                       // Номер на КЛЕН.
           out double prm_out_decTotalPrice,            // Стойността на сторното.
           out double prm_out_decReceiptTotalPrice,     // Сума за плащане по бележката.
           out double prm_out_decReceiptTotalVat)       // Сума за ДДС по бележката.
        {
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enSubDocType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            Int64 i64TotalPrice;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ChangeTotalVat;

            // The resource GUID starts empty and is filled only by bGetDocumentType; it is set
            // even when the later manager call fails.
            prm_out_strDocumentGUID = String.Empty;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Определяне типа на транзакцията.
            try
            {
                // As in bCancelLastTransaction, only an exception from bGetDocumentType turns the
                // type into NONE; its return value is not checked.
                this.bGetDocumentType(
                    prm_strDocumentGUID,
                    out enDocType,
                    out enSubDocType,
                    out prm_out_strDocumentGUID);
            }
            catch
            {
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // Only five types are accepted here. Waybill and advanced documents, which the other
            // operations in this region accept, are not in this list and get
            // INVALID_DOCUMENT_TYPE.
            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            /************ Обработка на транзакция. **************/
            if (m_xFiscalBoardManager.bDepartmentCancel(
                prm_strDocumentGUID,
                prm_iDepartmentId,                              // Индекс на отдела.				
                (int)Math.Round(prm_decPriceOfOneProduct * 100, MidpointRounding.AwayFromZero), // Единична цена - стотинки
                (int)Math.Round(prm_decNumberOfProduct * 1000, MidpointRounding.AwayFromZero),  // Количество 3 цифрен формат - тоталайзери - "илю"
                out prm_out_iReceiptNumber,                     // Фискален номер на операцията.
                out prm_out_iZNumber,                           // Номер на Z-отчет.
                out prm_out_iEJNo,                              // Номер на КЛЕН.            
                out i64TotalPrice,                              // Стойността на сторното.
                out i64ReceiptTotalPrice,                       // Сума за плащане по бележката.
                out i64ChangeTotalVat) == false)                // Сума за ДДС по бележката.
            {
                return false;
            }

            // Amounts are converted only after the manager succeeds. Because every false return
            // leaves them at zero, a non-zero total can come only from an accepted void.
            prm_out_decTotalPrice = ((double)i64TotalPrice) / 100;
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;
            prm_out_decReceiptTotalVat = ((double)i64ChangeTotalVat) / 100;

            return true;
        }

        /// <summary>
        /// Voids a quantity of a PLU given by its index. Before the void, bGetPluState is called
        /// for the same id with an empty second argument; if that fails, the method returns false
        /// without reaching bPluCancel. Price and quantity are rounded to hundredths and
        /// thousandths exactly as in bDepartmentCancel.
        /// </summary>
        [ComVisible(true)]
        public bool bPluCancel(
           string prm_strDocumentGUID,                  // Идентификатор фискалния документ. 
           out string prm_out_strDocumentGUID,          // Идентификатор на фискалния ресурс.
           int prm_iPluId,                              // Индекс на артикула.
           double prm_decPriceOfOneProduct,             // Единична цена на продукта.
           double prm_decNumberOfProduct,               // Количество от продукта.
           out int prm_out_iReceiptNumber,              // Фискален номер на операцията.
           out int prm_out_iZNumber,                    // Номер на Z-отчет.
           out int prm_out_iEJNo,                       // Номер на КЛЕН.
           out double prm_out_decTotalPrice,            // Стойността на сторното.
           out double prm_out_decReceiptTotalPrice,     // Сума за плащане по бележката.
           out double prm_out_decReceiptTotalVat)       // Сума за ДДС по бележката.
        {
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enSubDocType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            Int64 i64TotalPrice;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ChangeTotalVat;

            prm_out_strDocumentGUID = String.Empty;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Определяне типа на транзакцията.
            try
            {
                // A thrown exception turns the type into NONE; a lookup that returns false but
                // assigns a valid type is not rejected here.
                this.bGetDocumentType(
                    prm_strDocumentGUID,
                    out enDocType,
                    out enSubDocType,
                    out prm_out_strDocumentGUID);
            }
            catch
            {
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // The full seven-type list, unlike the five-type list in bDepartmentCancel.
            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            /************ Обработка на транзакция. **************/
            if (m_xFiscalBoardManager.bGetPluState(prm_iPluId, "") == false)
            {
                // A failed PLU state read ends the void here with false; the board is not asked to
                // cancel anything and no response code is set in this method.
                return false;
            }

            /************ Обработка на транзакция. **************/
            if (m_xFiscalBoardManager.bPluCancel(
                prm_strDocumentGUID,
                prm_iPluId,                                     // Индекс на плу-то.
                (int)Math.Round(prm_decPriceOfOneProduct * 100, MidpointRounding.AwayFromZero), // Единична цена - стотинки
                (int)Math.Round(prm_decNumberOfProduct * 1000, MidpointRounding.AwayFromZero),  // Количество 3 цифрен формат - тоталайзери - "илю"
                out prm_out_iReceiptNumber,                     // Фискален номер на операцията.
                out prm_out_iZNumber,                           // Номер на Z-отчет.
                out prm_out_iEJNo,                              // Номер на КЛЕН.            
                out i64TotalPrice,                              // Стойността на сторното.
                out i64ReceiptTotalPrice,                       // Сума за плащане по бележката.
                out i64ChangeTotalVat) == false)                // Сума за ДДС по бележката.
            {
                return false;
            }

            prm_out_decTotalPrice = ((double)i64TotalPrice) / 100;
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;
            prm_out_decReceiptTotalVat = ((double)i64ChangeTotalVat) / 100;

            return true;
        }

        /// <summary>
        /// Barcode overload of bPluCancel. It resolves the barcode to a PLU index with
        /// bGetPluIndex, reads that PLU's state and then voids it through the manager using the
        /// resolved index. The same gates, accepted types and price and quantity rounding apply as
        /// in the index overload.
        /// </summary>
        [ComVisible(true)]
        public bool bPluCancel(
          string prm_strDocumentGUID, 					// Идентификатор фискалния документ. 
          out string prm_out_strDocumentGUID,			// Идентификатор на фискалния ресурс.
          string prm_PluBarcode,						// Баркод на артикула.
          double prm_decPriceOfOneProduct,				// Единична цена на продукта.
          double prm_decNumberOfProduct,				// Количество от продукта.
          out int prm_out_iReceiptNumber,				// Фискален номер на операцията.
          out int prm_out_iZNumber,						// Номер на Z-отчет.
          out int prm_out_iEJNo,						// Номер на КЛЕН.
          out double prm_out_decTotalPrice,				// Стойността на сторното.
          out double prm_out_decReceiptTotalPrice,		// Сума за плащане по бележката.
          out double prm_out_decReceiptTotalVat)		// Сума за ДДС по бележката.
        {
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enSubDocType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            Int64 i64TotalPrice;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ChangeTotalVat;

            prm_out_strDocumentGUID = String.Empty;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Определяне типа на транзакцията.
            try
            {
                this.bGetDocumentType(
                    prm_strDocumentGUID,
                    out enDocType,
                    out enSubDocType,
                    out prm_out_strDocumentGUID);
            }
            catch
            {
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            // iPluId is meaningful only after bGetPluIndex succeeds; a failed lookup returns
            // before the index is used.
            int iPluId = 0;

            // Вземане на индекса на продукта.
            if (m_xFiscalBoardManager.bGetPluIndex(prm_PluBarcode, out iPluId) == false)
            {
                // A barcode that cannot be resolved ends the call here, before any PLU state is
                // read or any void is sent.
                return false;
            }

            /************ Обработка на транзакция. **************/
            // Вземане на снимка на плу-то.
            if (m_xFiscalBoardManager.bGetPluState(iPluId, "") == false)
            {
                return false;
            }

            /************ Обработка на транзакция. **************/
            if (m_xFiscalBoardManager.bPluCancel(
                prm_strDocumentGUID,
                iPluId,                                         // Индекс на плу-то.
                (int)Math.Round(prm_decPriceOfOneProduct * 100, MidpointRounding.AwayFromZero), // Единична цена - стотинки
                (int)Math.Round(prm_decNumberOfProduct * 1000, MidpointRounding.AwayFromZero),  // Количество 3 цифрен формат - тоталайзери - "илю"
                out prm_out_iReceiptNumber,                     // Фискален номер на операцията.
                out prm_out_iZNumber,                           // Номер на Z-отчет.
                out prm_out_iEJNo,                              // Номер на КЛЕН.            
                out i64TotalPrice,                              // Стойността на сторното.
                out i64ReceiptTotalPrice,                       // Сума за плащане по бележката.
                out i64ChangeTotalVat) == false)                // Сума за ДДС по бележката.
            {
                return false;
            }

            // Both overloads convert the results the same way, so a caller gets identical out
            // values whichever way the PLU was identified.
            prm_out_decTotalPrice = ((double)i64TotalPrice) / 100;
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;
            prm_out_decReceiptTotalVat = ((double)i64ChangeTotalVat) / 100;

            return true;
        }

        /// <summary>
        /// Cancels the whole open document and reports the resulting receipt totals and numbers.
        /// Unlike the void methods, it has no per-line value out parameter, and the manager returns
        /// only the two receipt totals.
        /// </summary>
        [ComVisible(true)]
        public bool bCancelReceipt(
			string prm_strDocumentGUID,					// Идентификатор фискалния документ.
			out string prm_out_strDocumentGUID,			// Идентификатор на фискалния ресурс.
			out int prm_out_iReceiptNumber,				// Фискален номер на продажбата.
			out int prm_out_iZNumber,					// Номер на Z отчет.
			out int prm_out_iEJNo,						// Номер на КЛЕН.
			out double prm_out_decReceiptTotalPrice,	// Сума за плащане по бележката.
			out double prm_out_decReceiptTotalVat)		// Сума за ДДС по бележката.
        {
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enSubDocType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ChangeTotalVat;

            prm_out_strDocumentGUID = String.Empty;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Определяне типа на документа.
            try
            {
                // The resource GUID goes straight into the caller's out parameter. A thrown
                // exception still leads to INVALID_DOCUMENT_TYPE through the NONE fallback.
                this.bGetDocumentType(
                    prm_strDocumentGUID,
                    out enDocType, out enSubDocType, out prm_out_strDocumentGUID);
            }
            catch
            {
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // The same seven accepted types as the sale and void-by-PLU operations.
            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            /************ Обработка документ. **************/
            if (m_xFiscalBoardManager.bCancelReceipt(
               prm_strDocumentGUID,
                out prm_out_iReceiptNumber,         // Фискален номер на документа.
                out prm_out_iZNumber,               // Номер на Z отчет.
                out prm_out_iEJNo,                  // Номер на КЛЕН.
                out i64ReceiptTotalPrice,           // Сума за плащане по бележката.
                out i64ChangeTotalVat) == false)    // Сума за ДДС по бележката.
            {
                return false;
            }

            // Only the payable total and the VAT total are converted; the three numbers were
            // already written by the manager.
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;			// Сума за плащане по бележката.
            prm_out_decReceiptTotalVat = ((double)i64ChangeTotalVat) / 100;					// Сума за ДДС по бележката.

            return true;
        }

        /// <summary>
        /// Applies an amount discount to the open document. The type is resolved only for
        /// validation; the resource GUID lands in a local and is not returned. The discount is
        /// multiplied by 100, converted to decimal and rounded half away from zero before the int
        /// cast: 0.125 gives 12.5 and then 13, and -0.125 gives -13. The decimal conversion keeps
        /// at most 15 significant digits, which absorbs tiny binary remainders left by the
        /// multiplication.
        /// </summary>
        [ComVisible(true)]
        public bool bAmountDiscount(
			string prm_strDocumentGUID,					// Идентификатор фискалния документ.	
			double prm_decDiscountAmout,				// Отстъпка
			out int prm_out_iReceiptNumber,				// Фискален номер на бона.
			out int prm_out_iZNumber,					// Номер на Z отчет.
			out int prm_out_iEJNo,						// Номер на КЛЕН.
			out double prm_out_decReceiptTotalPrice,	// Сума за плащане по бележката.
			out double prm_out_decReceiptTotalVat)		// Сума за ДДС по бележката.
        {
            DataModel.ENUM_DOCUMENT_TYPE enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enSubDocType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            // strDocumentGUID receives the resource GUID from bGetDocumentType, but nothing after
            // that reads it.
            String strDocumentGUID = String.Empty;
            Int64 i64ReceiptTotalPrice;
            Int64 i64ChangeTotalVat;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Определяне типа на документа.
            try
            {
                this.bGetDocumentType(
                    prm_strDocumentGUID,
                    out enDocType, out enSubDocType, out strDocumentGUID);
            }
            catch
            {
                enDocType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // The same seven accepted types; the department and PLU discount variants inherit this
            // check because they delegate here.
            if ((enDocType != DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8) &&
                (enDocType != DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }

            /************ Обработка документ. **************/
            if (m_xFiscalBoardManager.bAmountDiscount(
                prm_strDocumentGUID,
                (int)Math.Round((decimal)(prm_decDiscountAmout * 100), 0, MidpointRounding.AwayFromZero), // Отстъпка - стотинки
                out prm_out_iReceiptNumber,         // Фискален номер на бона.
                out prm_out_iZNumber,               // Номер на Z отчет.
                out prm_out_iEJNo,                  // Номер на КЛЕН.
                out i64ReceiptTotalPrice,           // Сума за плащане по бележката.
                out i64ChangeTotalVat) == false)    // Сума за ДДС по бележката.
            {
                return false;
            }

            // Receipt totals come back as hundredths, e.g. a payable total of 4550 becomes 45.5.
            prm_out_decReceiptTotalPrice = ((double)i64ReceiptTotalPrice) / 100;			// Сума за плащане по бележката.
            prm_out_decReceiptTotalVat = ((double)i64ChangeTotalVat) / 100;					// Сума за ДДС по бележката.

            return true;
        }

        /// <summary>
        /// Applies an amount discount tied to a department. It reads the department's board state
        /// and then delegates to bAmountDiscount with the same document GUID and amount. The
        /// department id reaches only bGetDepartmentState, because bAmountDiscount has no
        /// department parameter.
        /// </summary>
        [ComVisible(true)]
        public bool bDepartmentAmountDiscount(
            string prm_strDocumentGUID,                 // Идентификатор фискалния документ.
            double prm_decDiscountAmout,                // Отстъпка
            int prm_iDepartmentId,                      // Индекс на отдела.
            out int prm_out_iReceiptNumber,             // Фискален номер на бона.
            out int prm_out_iZNumber,                   // Номер на Z отчет.
            out int prm_out_iEJNo,                      // Номер на КЛЕН.
            out double prm_out_decReceiptTotalPrice,    // Сума за плащане по бележката.
            out double prm_out_decReceiptTotalVat)      // Сума за ДДС по бележката.
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            // These gates run here and run again inside bAmountDiscount; checking them first keeps
            // bGetDepartmentState from being called without authorization or outside the sale
            // screen.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Вземане на снимка на отдела.
            if (m_xFiscalBoardManager.bGetDepartmentState(prm_iDepartmentId) == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // bAmountDiscount zeroes the outs again, repeats both gates and does the document type
            // check. A department discount on an unaccepted document type therefore fails only
            // after the department state has been read.
            return this.bAmountDiscount(
                prm_strDocumentGUID,
                prm_decDiscountAmout,
                out prm_out_iReceiptNumber,
                out prm_out_iZNumber,
                out prm_out_iEJNo,
                out prm_out_decReceiptTotalPrice,
                out prm_out_decReceiptTotalVat);
        }

        /// <summary>
        /// Private index-based PLU discount, not marked ComVisible, so only code inside Floppy can
        /// call it. It reads the PLU state with an empty second argument and then applies the
        /// amount through bAmountDiscount; the PLU id itself is not passed on.
        /// </summary>
        private bool bPluAmountDiscount(
            string prm_strDocumentGUID,                 // Идентификатор фискалния документ.
            double prm_decDiscountAmout,                // Отстъпка
            int prm_iPluId,                             // Индекс на артикула.
            out int prm_out_iReceiptNumber,             // Фискален номер на бона.
            out int prm_out_iZNumber,                   // Номер на Z отчет.
            out int prm_out_iEJNo,                      // Номер на КЛЕН.
            out double prm_out_decReceiptTotalPrice,    // Сума за плащане по бележката.
            out double prm_out_decReceiptTotalVat)      // Сума за ДДС по бележката.
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Вземане на снимка на плу-то.
            if (m_xFiscalBoardManager.bGetPluState(prm_iPluId, "") == false)
            {
                // A failed PLU state read stops the discount before bAmountDiscount runs, so the
                // outs stay at the zeros set above.
                return false;
            }

            // The result and all out values come from bAmountDiscount, including its
            // INVALID_DOCUMENT_TYPE response for an unaccepted document.
            return this.bAmountDiscount(
                prm_strDocumentGUID,
                prm_decDiscountAmout,
                out prm_out_iReceiptNumber,
                out prm_out_iZNumber,
                out prm_out_iEJNo,
                out prm_out_decReceiptTotalPrice,
                out prm_out_decReceiptTotalVat);
        }

        /// <summary>
        /// Private barcode overload of the PLU discount. It resolves the barcode with bGetPluIndex,
        /// reads the state for the index it found and then delegates to bAmountDiscount like the
        /// index overload.
        /// </summary>
        private bool bPluAmountDiscount(
            string prm_strDocumentGUID,                 // Идентификатор фискалния документ.
            double prm_decDiscountAmout,                // Отстъпка
            string prm_PluBarcode,                      // Баркод на артикула.
            out int prm_out_iReceiptNumber,             // Фискален номер на бона.
            out int prm_out_iZNumber,                   // Номер на Z отчет.
            out int prm_out_iEJNo,                      // Номер на КЛЕН.
            out double prm_out_decReceiptTotalPrice,    // Сума за плащане по бележката.
            out double prm_out_decReceiptTotalVat)      // Сума за ДДС по бележката.
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            // iPluId is written only by bGetPluIndex; it is declared before the gates so the
            // lookup below has a target.
            int iPluId = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 1)/* 1-Sale */
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // Вземане на индекса на продукта.
            if (m_xFiscalBoardManager.bGetPluIndex(prm_PluBarcode, out iPluId) == false)
            {
                // An unresolved barcode returns false here, with no state read and no discount
                // applied.
                return false;
            }

            // Вземане на снимка на плу-то.
            if (m_xFiscalBoardManager.bGetPluState(iPluId, "") == false)
            {
                return false;
            }

            // The discount amount goes through the same hundredths rounding in bAmountDiscount;
            // the resolved iPluId is used only for the state read above.
            return this.bAmountDiscount(
                prm_strDocumentGUID,
                prm_decDiscountAmout,
                out prm_out_iReceiptNumber,
                out prm_out_iZNumber,
                out prm_out_iEJNo,
                out prm_out_decReceiptTotalPrice,
                out prm_out_decReceiptTotalVat);
        }

        #endregion
    }
}
