using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Simulator cases for the bank POS inside the board. A payment request is approved for the
    /// amount it was sent, numbered with the next STAN in the current batch, applied to the open
    /// receipt and kept in "PosTransactions" until that bank's end of day, which answers their
    /// count and total and opens the next batch. A cancellation (type 48) voids the transaction
    /// with the batch and STAN it names; a refund (type 80) counts against the day's total.
    /// </summary>
    partial class FloppyCommunicationSim
    {
        private const int m_iPosCancellation = 48;
        private const int m_iPosRefund = 80;

        /// <summary>The open batch number of the bank POS, 1 before the first end of day.</summary>
        private int prop_iPosBatchNo
        {
            get { return Math.Max(1, (int)lParseField(strGetFiledValue("PosBatchNo"))); }
            set { vSetFiledValue("PosBatchNo", string.Format("{0}", value)); }
        }

        /// <summary>One POS transaction of the open batch: acquirer|batch|STAN|amount|type|voided.</summary>
        private class PosTransaction
        {
            public long lAcquirerId, lBatchNo, lStanNo, lAmount, lType;
            public bool bVoided;
            public override string ToString() { return string.Join("|", lAcquirerId, lBatchNo, lStanNo, lAmount, lType, bVoided ? 1 : 0); }
        }

        private List<PosTransaction> xPosTransactions
        {
            get
            {
                return (strGetFiledValue("PosTransactions") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Split('|'))
                    .Select(x => new PosTransaction { lAcquirerId = lParseField(x[0]), lBatchNo = lParseField(x[1]), lStanNo = lParseField(x[2]), lAmount = lParseField(x[3]), lType = lParseField(x[4]), bVoided = x[5] == "1" })
                    .ToList();
            }
            set { vSetFiledValue("PosTransactions", string.Join("\n", value)); }
        }

        /// <summary>Known banks, one line each: acquirer|merchant|terminal|application version.</summary>
        private List<string[]> xPosBanks
        {
            get { return (strGetFiledValue("PosBanks") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split('|')).ToList(); }
            set { vSetFiledValue("PosBanks", string.Join("\n", value.Select(x => string.Join("|", x)))); }
        }

        /// <summary>Adds the bank, or updates the parts given (null keeps the saved one).</summary>
        private void vSavePosBank(long prm_lAcquirerId, string prm_strMerchantId, string prm_strTerminalId, string prm_strVersion)
        {
            List<string[]> xBanks = xPosBanks;
            string[] xBank = xBanks.FirstOrDefault(x => lParseField(x[0]) == prm_lAcquirerId);
            if (xBank == null)
            {
                xBank = new[] { string.Format("{0}", prm_lAcquirerId), string.Empty, string.Empty, string.Empty };
                xBanks.Add(xBank);
            }
            xBank[1] = prm_strMerchantId ?? xBank[1];
            xBank[2] = prm_strTerminalId ?? xBank[2];
            xBank[3] = prm_strVersion ?? xBank[3];
            xPosBanks = xBanks;
        }

        private void vAddPosNumbers(List<TLVDataObject> prm_xFields, Enum prm_eZNumber, Enum prm_eReceiptNumber, Enum prm_eEJNumber)
        {
            prm_xFields.Add(xTLV(prm_eZNumber, prop_iZNumber));
            prm_xFields.Add(xTLV(prm_eReceiptNumber, prop_iReceiptNumber));
            prm_xFields.Add(xTLV(prm_eEJNumber, prop_iEJNo));
        }

        private List<TLVDataObject> xPosBanksList()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.RESPONSE_CODE, "0000") };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.EJ_NUMBER);
            foreach (string[] xBank in xPosBanks)
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.BANK_APPLICATION,
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.ACQUIRER_ID, lParseField(xBank[0])),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.BANK_ERROR_CODE, 0),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.MERCHANT_ID, xBank[1]),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.TERMINAL_ID, xBank[2]),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST.BANK_APPLICATION_VERSION, xBank[3])));
            return xFields;
        }

        /// <summary>
        /// Which bank would take a transaction of this type and amount: the last bank used, else
        /// the first known one. With no known bank yet the answer names none.
        /// </summary>
        private List<TLVDataObject> xBankQueryInfo(List<TLVDataObject> prm_xRequest)
        {
            Dictionary<string, string> xRequest = xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO));
            string[] xBank = xPosBanks.FirstOrDefault(x => x[0] == strGetFiledValue("PosLastAcquirerId")) ?? xPosBanks.FirstOrDefault();

            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RESPONSE_CODE, "0000") };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.EJ_NUMBER);
            if (xBank != null)
            {
                xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BANK_ACQUIRER_ID, lParseField(xBank[0])));
                xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.PAYMENT_AMOUNT, lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.TOTAL_PRICE))));
                xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER, lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO.INSTALLMENT_NUMBER))));
            }
            return xFields;
        }

        /// <summary>Registers the bank with its protocol version.</summary>
        private List<TLVDataObject> xPosConfiguration(List<TLVDataObject> prm_xRequest)
        {
            Dictionary<string, string> xRequest = xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION));
            vSavePosBank(lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION.BANK_ACQUIRER_ID)), null, null, strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION.ECR_PROTOCOL_VERSION));
            vSetFiledValue("PosLastErrorCode", "00");

            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.RESPONSE_CODE, "0000"), xTLV(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.POS_ERROR_CODE, 0) };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.EJ_NUMBER);
            return xFields;
        }

        /// <summary>A maintenance run on a known bank; an unknown bank is answered "0012".</summary>
        private List<TLVDataObject> xPosStartMaintenance(List<TLVDataObject> prm_xRequest)
        {
            long lAcquirerId = lParseField(strRequestField(xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_POS_START_MAINTANCE)), FLOPPY_REQUEST_FIELDS_POS_START_MAINTANCE.BANK_ACQUIRER_ID));
            bool bKnown = xPosBanks.Any(x => lParseField(x[0]) == lAcquirerId);
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.RESPONSE_CODE, bKnown ? "0000" : "0012") };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.EJ_NUMBER);
            return xFields;
        }

        /// <summary>
        /// Closes the batch of one bank (acquirer 0: of every bank): answers the count and net
        /// total of its transactions, drops them and opens the next batch.
        /// </summary>
        private List<TLVDataObject> xPosEndOfDay(List<TLVDataObject> prm_xRequest)
        {
            long lAcquirerId = lParseField(strRequestField(xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_POS_START_END_OF_DAY)), FLOPPY_REQUEST_FIELDS_POS_START_END_OF_DAY.BANK_ACQUIRER_ID));
            List<PosTransaction> xTransactions = xPosTransactions;
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.RESPONSE_CODE, "0000") };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.EJ_NUMBER);

            foreach (string[] xBank in xPosBanks.Where(x => lAcquirerId == 0 || lParseField(x[0]) == lAcquirerId))
            {
                List<PosTransaction> xBankTransactions = xTransactions.Where(x => x.lAcquirerId == lParseField(xBank[0]) && !x.bVoided).ToList();
                long lTotal = xBankTransactions.Sum(x => x.lType == m_iPosRefund ? -x.lAmount : x.lAmount);
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.END_OF_DAY_INFO,
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.ACQUIRER_ID, lParseField(xBank[0])),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.MERCHANT_ID, xBank[1]),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.TERMINAL_ID, xBank[2]),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.BANK_ERROR_CODE, 0),
                    // The manager reads the transaction count as text.
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.NUMBER_OF_TRANSACTION, xBankTransactions.Count, true),
                    xTLV(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.TOTAL_PRICE_POS, Math.Max(0, lTotal))));
                xTransactions.RemoveAll(x => x.lAcquirerId == lParseField(xBank[0]));
            }
            xPosTransactions = xTransactions;
            prop_iPosBatchNo = prop_iPosBatchNo + 1;
            return xFields;
        }

        /// <summary>
        /// Approves the amount sent (a cancellation: the amount of the transaction it voids) and
        /// records it; a cancellation naming no open transaction is refused with "0012".
        /// </summary>
        private List<TLVDataObject> xPosPaymentRequest(List<TLVDataObject> prm_xRequest)
        {
            Dictionary<string, string> xRequest = xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST));
            long lAcquirerId = lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.BANK_ACQUIRER_ID));
            long lAmount = lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.PAYMENT_AMOUNT));
            // The manager sends the type as hex digits ("30" for 48).
            long lType = Convert.ToInt64("0" + strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TYPE), 16);
            string strMerchantId = strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.MERCHANT_ID);
            string strTerminalId = strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TERMINAL_ID);

            List<PosTransaction> xTransactions = xPosTransactions;
            bool bApproved = true;
            if (lType == m_iPosCancellation)
            {
                PosTransaction xVoided = xTransactions.FirstOrDefault(x => x.lAcquirerId == lAcquirerId && !x.bVoided
                    && x.lBatchNo == lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.BATCH_NO))
                    && x.lStanNo == lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.STAN_NO)));
                bApproved = xVoided != null;
                if (bApproved)
                {
                    xVoided.bVoided = true;
                    lAmount = xVoided.lAmount;
                }
            }

            long lStanNo = lParseField(strGetFiledValue("PosLastStanNo"));
            if (bApproved)
            {
                lStanNo++;
                xTransactions.Add(new PosTransaction { lAcquirerId = lAcquirerId, lBatchNo = prop_iPosBatchNo, lStanNo = lStanNo, lAmount = lAmount, lType = lType, bVoided = lType == m_iPosCancellation });
                xPosTransactions = xTransactions;
                vSavePosBank(lAcquirerId, strMerchantId.Length > 0 ? strMerchantId : null, strTerminalId.Length > 0 ? strTerminalId : null, null);

                if (lType != m_iPosCancellation && lType != m_iPosRefund && prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
                    prop_lReceiptTotalPayment += lAmount;

                vSetFiledValue("PosLastStanNo", string.Format("{0}", lStanNo));
                vSetFiledValue("PosLastAcquirerId", string.Format("{0}", lAcquirerId));
                vSetFiledValue("PosLastIssuerId", string.Format("{0}", lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.ISSUER_ID))));
                vSetFiledValue("PosLastInstallments", string.Format("{0}", lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER))));
                vSetFiledValue("PosLastReferenceNo", strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.REFERANCE_NUMBER));
                vSetFiledValue("PosLastApprovalCode", string.Format("{0:000000}", lStanNo));
            }
            vSetFiledValue("PosLastErrorCode", bApproved ? "00" : "12");

            List<TLVDataObject> xFields = new List<TLVDataObject>
            {
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RESPONSE_CODE, bApproved ? "0000" : "0012"),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.POS_RESPONSE_CODE, bApproved ? "00" : "12"),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.PAYMENT_AMOUNT, bApproved ? lAmount : 0),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TYPE, lType),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BANK_ACQUIRER_ID, lAcquirerId),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.ISSUER_ID, lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.ISSUER_ID))),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.MERCHANT_ID, strMerchantId),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TERMINAL_ID, strTerminalId),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.BATCH_NO, prop_iPosBatchNo),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.STAN_NO, lStanNo),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_DATE, strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_DATE)),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TIME, strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.TRANSACTION_TIME)),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.REFERANCE_NUMBER, strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.REFERANCE_NUMBER)),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER, lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.INSTALLMENT_NUMBER))),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.CURRENCY_CODE, lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.CURRENCY_CODE))),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.DECIMAL_POINT, lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST.DECIMAL_POINT))),
            };
            if (bApproved)
                xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.OTORIZATION_CODE, strGetFiledValue("PosLastApprovalCode")));
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST.EJ_NUMBER);
            return xFields;
        }

        /// <summary>The last approved POS transaction and the totals of the open receipt.</summary>
        private List<TLVDataObject> xPosGetResponseMessage()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject>
            {
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RESPONSE_CODE, "0000"),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_TOTAL_PRICE, prop_lReceiptTotalPrice),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_TOTAL_VAT, prop_lReceiptTotalVat),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_TOTAL_BALANCE, Math.Max(0, prop_lReceiptTotalPrice - prop_lReceiptTotalPayment)),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_ISSUER, lParseField(strGetFiledValue("PosLastIssuerId"))),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.CREDIT_CARD_ACQUIRER, lParseField(strGetFiledValue("PosLastAcquirerId"))),
                // The manager reads these two as text.
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.APPROVAL_CODE, strGetFiledValue("PosLastApprovalCode") ?? string.Empty, true),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.UTN_REFERENCE_NO, strGetFiledValue("PosLastReferenceNo") ?? string.Empty, true),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.INSTALLMENTS, lParseField(strGetFiledValue("PosLastInstallments"))),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.BATCH_NUMBER, prop_iPosBatchNo),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.STAN_SEQUENCE_NO, lParseField(strGetFiledValue("PosLastStanNo"))),
            };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE.EJ_NUMBER);
            return xFields;
        }

        /// <summary>The POS error code of the last POS operation ("00" = none).</summary>
        private List<TLVDataObject> xPosOtherTransactionsMessage()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject>
            {
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.RESPONSE_CODE, "0000"),
                xTLV(FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.POS_ERROR_CODE, strGetFiledValue("PosLastErrorCode") ?? "00"),
            };
            vAddPosNumbers(xFields, FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.Z_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.RECEIPT_NUMBER, FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE.EJ_NUMBER);
            return xFields;
        }
    }
}
