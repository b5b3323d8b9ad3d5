using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Veltano.DataTypes;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Simulator cases for the TLV message types whose request or answer holds repeated groups
    /// (a list of items, departments, documents or Z reports). The flat field map of the DICT
    /// switch keeps one value per name, so these cases read and write the TLVs themselves;
    /// bSendRequestAndReceiveResponseTLV wraps their fields like any other answer.
    /// </summary>
    partial class FloppyCommunicationSim
    {
        /// <summary>
        /// Answers the list-shaped message types. Returns false for any other type, which then
        /// goes through the DICT switch.
        /// </summary>
        private bool bSendListRequest(FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_xRequest, out List<TLVDataObject> prm_xFields, out bool prm_bStatus)
        {
            prm_bStatus = true;
            switch (prm_enumMessageType)
            {
                case FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE:
                    prm_xFields = xBatchItemSale(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU:
                    prm_xFields = xSetBatchPlu(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS:
                    prm_xFields = xSetAllDepartments(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_ALL_VATS:
                    prm_xFields = xSetAllVats(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES:
                    prm_xFields = xSetAllCurrencies(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_ALL_DEPARTMENTS:
                    prm_xFields = xGetAllDepartments();
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_ALL_VATS:
                    prm_xFields = xGetAllVats();
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_ALL_CURRENCIES:
                    prm_xFields = xGetAllCurrencies();
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_OPEN_DOCUMENTS:
                    prm_xFields = xGetOpenDocuments();
                    break;
                case FLOPPY_MESSAGE_TYPES.X_PLU_REPORT:
                    prm_xFields = xXPluReport(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_Z_REPORT:
                    prm_xFields = xGetZReport(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.MONTHLY_FISCAL_MEMORY_REPORT:
                    prm_xFields = xMonthlyFiscalMemoryReport(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_BANKS_LIST:
                    prm_xFields = xPosBanksList();
                    break;
                case FLOPPY_MESSAGE_TYPES.BANK_RESPONSE_QUERY_INFO:
                    prm_xFields = xBankQueryInfo(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION:
                    prm_xFields = xPosConfiguration(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_START_MAINTANCE:
                    prm_xFields = xPosStartMaintenance(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_START_END_OF_DAY:
                    prm_xFields = xPosEndOfDay(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST:
                    prm_xFields = xPosPaymentRequest(prm_xRequest);
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_GET_RESPONSE_MESSAGE:
                    prm_xFields = xPosGetResponseMessage();
                    break;
                case FLOPPY_MESSAGE_TYPES.POS_OTHER_TRANSACTIONS_MESSAGE:
                    prm_xFields = xPosOtherTransactionsMessage();
                    break;
                default:
                    prm_xFields = null;
                    prm_bStatus = false;
                    return false;
            }
            return true;
        }

        #region TLV helpers

        /// <summary>
        /// The fields of one TLV level by member name, looked up by tag in the given field enums
        /// (the first that has the tag wins). Text members are decoded; the others keep their
        /// hex digits, which for numbers are their decimal digits.
        /// </summary>
        private static Dictionary<string, string> xReadFields(IEnumerable<TLVDataObject> prm_xLevel, params Type[] prm_xaFieldEnums)
        {
            Dictionary<string, string> xFields = new Dictionary<string, string>();
            foreach (TLVDataObject xData in prm_xLevel)
            {
                FieldInfo xMember = prm_xaFieldEnums.SelectMany(x => x.GetFields(BindingFlags.Public | BindingFlags.Static))
                    .FirstOrDefault(x => x.GetCustomAttribute<StringValueAttribute>() != null && x.GetCustomAttribute<StringValueAttribute>().strValue == xData.strTag);
                if (xMember != null && !xFields.ContainsKey(xMember.Name))
                    xFields.Add(xMember.Name, xMember.IsDefined(typeof(TextValueAttribute), false) ? Encoding.Default.GetString(xData.baValue) : xData.strValue);
            }
            return xFields;
        }

        /// <summary>The children of every request group with the given tag, one field map per group.</summary>
        private static List<Dictionary<string, string>> xReadGroups(List<TLVDataObject> prm_xRequest, Enum prm_eGroup, params Type[] prm_xaFieldEnums)
        {
            return prm_xRequest.Where(x => x.strTag == prm_eGroup.GetStringValue() && x.xChildren != null)
                .Select(x => xReadFields(x.xChildren, prm_xaFieldEnums)).ToList();
        }

        /// <summary>
        /// One answer field. Text members (or prm_bText) go as their text bytes, the others as the
        /// bytes their digits spell, as xCreateTLV does.
        /// </summary>
        private static TLVDataObject xTLV(Enum prm_eField, object prm_xValue, bool? prm_bText = null)
        {
            bool bText = prm_bText ?? prm_eField.GetType().GetField(prm_eField.ToString()).IsDefined(typeof(TextValueAttribute), false);
            TLVDataObject xField = xCreateTLV(prm_eField.GetStringValue(), string.Format("{0}", prm_xValue), bText);
            xField.xChildren = new List<TLVDataObject>();
            return xField;
        }

        private static TLVDataObject xTLVGroup(Enum prm_eGroup, params TLVDataObject[] prm_xaChildren)
        {
            TLVDataObject xGroup = xTLV(prm_eGroup, string.Empty);
            xGroup.xChildren.AddRange(prm_xaChildren);
            return xGroup;
        }

        private double dFieldNumber(string prm_strFieldName)
        {
            return dParseNumber(strGetFiledValue(prm_strFieldName));
        }

        #endregion

        #region Sales and programming lists

        /// <summary>
        /// Books every item on the open receipt (opening one if needed) the way a department sale
        /// does: price (hundredths) times quantity (thousandths), less the item discount amount and
        /// percentage, plus a surcharge percentage; VAT at the item's rate. An item priced above its
        /// upper limit is refused with "0012" and not booked. The subtotal discount amount and
        /// percentage, or the surcharge percentage, then apply to the receipt total.
        /// </summary>
        private List<TLVDataObject> xBatchItemSale(List<TLVDataObject> prm_xRequest)
        {
            List<TLVDataObject> xFields = new List<TLVDataObject>();
            Dictionary<string, string> xReceipt = xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE));
            vOpenReceiptIfNone();
            prop_strDocumentGuid = strRequestField(xReceipt, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.DOCUMENT_GUID);

            foreach (Dictionary<string, string> xItem in xReadGroups(prm_xRequest, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SALES_ITEM_DATA, typeof(FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA)))
            {
                long lUnitPrice = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.UNIT_PRICE));
                long lPriceLimit = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PRICE_UPPER_LIMIT));
                bool bAccepted = lPriceLimit == 0 || lUnitPrice <= lPriceLimit;
                if (bAccepted)
                {
                    long lAmount = lUnitPrice * lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.QUANTITY)) / m_iThousandMultiple;
                    lAmount -= lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.ITEM_DISCOUNT_AMOUNT));
                    lAmount -= lAmount * lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PERCENT_DISCOUNT)) / 10000;
                    lAmount += lAmount * lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PERCENT_SURCHARGE)) / 10000;
                    long lVat = lAmount * lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.VAT_RATE)) / m_iHundredMultiple;

                    prop_lReceiptTotalPrice += lAmount;
                    prop_lReceiptTotalVat += lVat;
                    prop_lLastProductPrice = lAmount;
                    prop_lLastProductVat = lVat;
                    prop_lLastDepartmentId = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.DEPARTMENT_ID));
                    prop_lLastPluId = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PLU_ID));
                }
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.RESPONSE_CODE_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.SOLD_ITEM_INDEX, lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.SOLD_ITEM_INDEX))),
                    xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.SOLD_ITEM_RESPONSE_CODE, bAccepted ? "0000" : "0012")));
            }

            long lTotal = prop_lReceiptTotalPrice;
            lTotal -= (long)Math.Round(dParseNumber(strRequestField(xReceipt, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SUBTOTAL_DISCOUNT_AMOUNT)));
            lTotal -= lTotal * lParseField(strRequestField(xReceipt, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SUBTOTAL_DISCOUNTPERCENTAGE)) / 10000;
            lTotal += lTotal * lParseField(strRequestField(xReceipt, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SUBTOTAL_SURCHARGEPERCENTAGE)) / 10000;
            prop_lReceiptTotalPrice = Math.Max(0, lTotal);

            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.RESPONSE_CODE, "0000"));
            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.Z_NUMBER, prop_iZNumber));
            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.RECEIPT_NUMBER, prop_iReceiptNumber));
            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.EJ_NUMBER, prop_iEJNo));
            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.TOTAL_AMOUNT, prop_lReceiptTotalPrice));
            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.TOTAL_VAT, prop_lReceiptTotalVat));
            return xFields;
        }

        /// <summary>A number as the board sends it; the manager may format a double with a decimal part.</summary>
        private static double dParseNumber(string prm_strValue)
        {
            double dValue;
            double.TryParse(prm_strValue, out dValue);
            return dValue;
        }

        /// <summary>
        /// Stores each PLU in the slot SET_PLU uses (ids 1 to 10, the simulator's PLU memory); an
        /// item with another id cannot be stored and is answered "0012".
        /// </summary>
        private List<TLVDataObject> xSetBatchPlu(List<TLVDataObject> prm_xRequest)
        {
            List<TLVDataObject> xFields = new List<TLVDataObject>();
            foreach (Dictionary<string, string> xItem in xReadGroups(prm_xRequest, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU.SALES_ITEM_DATA, typeof(FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA)))
            {
                long lPluId = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.PLU_ID));
                bool bStored = lPluId >= 1 && lPluId <= 10;
                if (bStored)
                {
                    vSetFiledValue("PluBarcode" + lPluId, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.BARCODE));
                    vSetFiledValue("PluDepartmentIndex" + lPluId, string.Format("{0}", lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.DEPARTMENT_ID))));
                    vSetFiledValue("PluPriceOfOneProduct" + lPluId, string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.UNIT_PRICE))));
                    vSetFiledValue("PluPriceLimit" + lPluId, string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.PRICE_UPPER_LIMIT))));
                    vSetFiledValue("PluQuantityOfProduct" + lPluId, string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.STOCK))));
                    vSetFiledValue("PluName" + lPluId, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.PLU_NAME));
                }
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_CODE_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.SOLD_ITEM_INDEX, lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.SOLD_ITEM_INDEX))),
                    xTLV(FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.SOLD_ITEM_RESPONSE_CODE, bStored ? "0000" : "0012")));
            }
            xFields.Add(xTLV(FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_CODE, "0000"));
            return xFields;
        }

        /// <summary>Stores each department in the slot SET_DEPARTMENT uses (department id + 1).</summary>
        private List<TLVDataObject> xSetAllDepartments(List<TLVDataObject> prm_xRequest)
        {
            foreach (Dictionary<string, string> xItem in xReadGroups(prm_xRequest, FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS.DEPARTMENTS_DATA, typeof(FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA)))
            {
                long lSlot = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.DEPARTMENT_ID)) + 1;
                vSetFiledValue("DepartmentVatIndex" + lSlot, string.Format("{0}", lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.VAT_ID))));
                vSetFiledValue("DepartmentPrice" + lSlot, string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.UNIT_PRICE))));
                vSetFiledValue("DepartmentPriceLimitation" + lSlot, string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.PRICE_LIMIT))));
                vSetFiledValue("DepartmentName" + lSlot, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.DEPARTMENT_NAME));
            }
            return new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_SET_ALL_DEPARTMENTS.RESPONSE_CODE, "0000") };
        }

        /// <summary>Stores each rate (hundredths of a percent) in the slot SET_VAT uses (VAT id).</summary>
        private List<TLVDataObject> xSetAllVats(List<TLVDataObject> prm_xRequest)
        {
            foreach (Dictionary<string, string> xItem in xReadGroups(prm_xRequest, FLOPPY_REQUEST_FIELDS_SET_ALL_VATS.VATS_DATA, typeof(FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA)))
                vSetFiledValue("VatRate" + lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA.VAT_ID)), string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA.VAT_RATE))));
            return new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_SET_ALL_VATS.RESPONSE_CODE, "0000") };
        }

        /// <summary>Stores each currency in the slot SET_CURRENCY uses (currency id).</summary>
        private List<TLVDataObject> xSetAllCurrencies(List<TLVDataObject> prm_xRequest)
        {
            foreach (Dictionary<string, string> xItem in xReadGroups(prm_xRequest, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES.CURRENCIES_DATA, typeof(FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA)))
            {
                long lSlot = lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_ID));
                vSetFiledValue("CurrencyName" + lSlot, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_NAME));
                vSetFiledValue("RateOfCurrency" + lSlot, string.Format("{0}", dParseNumber(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_RATE))));
                vSetFiledValue("CurrencyCode" + lSlot, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_CODE));
                vSetFiledValue("CurrencySymbol" + lSlot, string.Format("{0}", lParseField(strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_NUMBER))));
                vSetFiledValue("CurrencySign" + lSlot, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_SIGN));
                vSetFiledValue("CurrencySignDirection" + lSlot, strRequestField(xItem, FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_SIGN_POSITION));
            }
            return new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_SET_ALL_CURRENCIES.RESPONSE_CODE, "0000") };
        }

        /// <summary>The VAT rate of a VAT id in whole percent (it is stored in hundredths of a percent).</summary>
        private long lVatRatePercent(long prm_lVatId)
        {
            return (long)(dFieldNumber("VatRate" + prm_lVatId) / m_iHundredMultiple);
        }

        /// <summary>Every department with a name, as SET_DEPARTMENT / SET_ALL_DEPARTMENTS stored it.</summary>
        private List<TLVDataObject> xGetAllDepartments()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.RESPONSE_CODE, "0000") };
            for (int iSlot = 1; iSlot <= 100; iSlot++)
            {
                string strName = strGetFiledValue("DepartmentName" + iSlot);
                if (String.IsNullOrEmpty(strName))
                    continue;
                long lVatId = (long)dFieldNumber("DepartmentVatIndex" + iSlot);
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.GET_ALL_DEPARTMENTS_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.DEPARTMENT_ID, iSlot - 1),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.VAT_ID, lVatId),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.VAT_RATE, lVatRatePercent(lVatId)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.UNIT_PRICE, (long)dFieldNumber("DepartmentPrice" + iSlot)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.PRICE_LIMIT, (long)dFieldNumber("DepartmentPriceLimitation" + iSlot)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.DEPARTMENT_NAME, strName)));
            }
            return xFields;
        }

        /// <summary>Every VAT slot that holds a rate, in whole percent.</summary>
        private List<TLVDataObject> xGetAllVats()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.RESPONSE_CODE, "0000") };
            for (int iVatId = 1; iVatId <= 8; iVatId++)
            {
                if (String.IsNullOrEmpty(strGetFiledValue("VatRate" + iVatId)))
                    continue;
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.GET_ALL_VATS_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.VAT_ID, iVatId),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.VAT_RATE, lVatRatePercent(iVatId))));
            }
            return xFields;
        }

        /// <summary>Every currency with a name, as SET_CURRENCY / SET_ALL_CURRENCIES stored it.</summary>
        private List<TLVDataObject> xGetAllCurrencies()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.RESPONSE_CODE, "0000") };
            for (int iSlot = 1; iSlot <= 9; iSlot++)
            {
                string strName = strGetFiledValue("CurrencyName" + iSlot);
                if (String.IsNullOrEmpty(strName))
                    continue;
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.GET_ALL_CURRENCIES_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_ID, iSlot),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_NAME, strName),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_NUMBER, (long)dFieldNumber("CurrencySymbol" + iSlot)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_RATE, (long)dFieldNumber("RateOfCurrency" + iSlot)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_CODE, strGetFiledValue("CurrencyCode" + iSlot) ?? string.Empty),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_SIGN, strGetFiledValue("CurrencySign" + iSlot) ?? string.Empty),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_SIGN_POSITION, strGetFiledValue("CurrencySignDirection" + iSlot) ?? string.Empty)));
            }
            return xFields;
        }

        /// <summary>The open document, if any (state 1 = open).</summary>
        private List<TLVDataObject> xGetOpenDocuments()
        {
            List<TLVDataObject> xFields = new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS.RESPONSE_CODE, "0000") };
            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS.DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_GUID, prop_strDocumentGuid, true),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_TYPE, (int)prop_enumDocumentType),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_SUB_TYPE, (int)prop_enumSubDocumentType),
                    xTLV(FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_STATE, 1)));
            return xFields;
        }

        /// <summary>The stored PLUs (slots 1 to 10) whose id lies in the requested range.</summary>
        private List<TLVDataObject> xXPluReport(List<TLVDataObject> prm_xRequest)
        {
            Dictionary<string, string> xRequest = xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_X_PLU_REPORT));
            long lStart = lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_X_PLU_REPORT.START_PLU_ID));
            long lEnd = lParseField(strRequestField(xRequest, FLOPPY_REQUEST_FIELDS_X_PLU_REPORT.END_PLU_ID));

            List<TLVDataObject> xFields = new List<TLVDataObject>
            {
                xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.RESPONSE_CODE, "0000"),
                xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.Z_NUMBER, prop_iZNumber),
                xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.RECEIPT_NUMBER, prop_iReceiptNumber),
                xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.EJ_NO, prop_iEJNo),
            };
            for (long lPluId = Math.Max(1, lStart); lPluId <= Math.Min(10, lEnd); lPluId++)
            {
                string strName = strGetFiledValue("PluName" + lPluId);
                if (String.IsNullOrEmpty(strName))
                    continue;
                long lVatId = (long)dFieldNumber("DepartmentVatIndex" + ((long)dFieldNumber("PluDepartmentIndex" + lPluId) + 1));
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.PLU_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.PLU_ID, lPluId),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.BARCODE, strGetFiledValue("PluBarcode" + lPluId) ?? string.Empty),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.PLU_NAME, strName, true),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.PRICE, (long)dFieldNumber("PluPriceOfOneProduct" + lPluId)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.QUANTITY, (long)dFieldNumber("PluQuantityOfProduct" + lPluId)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.VAT_ID, lVatId),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.VAT_RATE, lVatRatePercent(lVatId)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.DEPARTMENT_ID, (long)dFieldNumber("PluDepartmentIndex" + lPluId))));
            }
            return xFields;
        }

        #endregion

        #region Z reports kept by the simulator

        /// <summary>One closed day, as bZReport reported it.</summary>
        private class ZRecord
        {
            public long lZNumber, lReceiptCount, lTotal, lVat, lCumulativeTotal, lCumulativeVat, lEJNo;
            public string strStartDateTime;
        }

        /// <summary>Adds the day being closed to the saved Z reports ("ZReports", one record per line).</summary>
        private void vSaveZReport()
        {
            string strRecord = string.Join("|", prop_iZNumber, DateTime.Now.ToString("yyMMddHHmm"), prop_iReceiptNumber, prop_lDailyTotalAmount, prop_lDailyTotalVat,
                prop_lCumulativeTotalAmount, prop_lCumulativeTotalVat, prop_iEJNo);
            string strSaved = strGetFiledValue("ZReports");
            vSetFiledValue("ZReports", String.IsNullOrEmpty(strSaved) ? strRecord : strSaved + "\n" + strRecord);
        }

        private List<ZRecord> xSavedZReports()
        {
            return (strGetFiledValue("ZReports") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split('|'))
                .Select(x => new ZRecord
                {
                    lZNumber = lParseField(x[0]), strStartDateTime = x[1], lReceiptCount = lParseField(x[2]), lTotal = lParseField(x[3]),
                    lVat = lParseField(x[4]), lCumulativeTotal = lParseField(x[5]), lCumulativeVat = lParseField(x[6]), lEJNo = lParseField(x[7]),
                }).ToList();
        }

        /// <summary>The saved Z report with the requested number; "0012" when there is none.</summary>
        private List<TLVDataObject> xGetZReport(List<TLVDataObject> prm_xRequest)
        {
            long lZNumber = lParseField(strRequestField(xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_GET_Z_REPORT)), FLOPPY_REQUEST_FIELDS_GET_Z_REPORT.Z_NUMBER));
            ZRecord xRecord = xSavedZReports().LastOrDefault(x => x.lZNumber == lZNumber);
            if (xRecord == null)
                return new List<TLVDataObject> { xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RESPONSE_CODE, "0012") };

            return new List<TLVDataObject>
            {
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RESPONSE_CODE, "0000"),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.DAILY_START_DATE, xRecord.strStartDateTime.Substring(0, 6)),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_START_DATE_TIME, xRecord.strStartDateTime),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_NUMBER, xRecord.lZNumber),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RECEIPT_NUMBER, xRecord.lReceiptCount),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.EJ_NO, xRecord.lEJNo),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_AMOUNT, xRecord.lTotal),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_AMOUNT, xRecord.lVat),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_TOTAL_AMOUNT, xRecord.lCumulativeTotal),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_VAT_AMOUNT, xRecord.lCumulativeVat),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_RECEIPT_COUNT, xRecord.lReceiptCount),
                xTLV(FLOPPY_RESPONSE_FIELDS_Z_REPORT.FISCAL_RECEIPT_COUNT, xRecord.lReceiptCount),
            };
        }

        /// <summary>
        /// The saved Z reports of the month of REPORT_DATE, one FISCAL_MEMORY_Z_DATA group each,
        /// with the month's totals, the current counters and the cumulative and revolving totals.
        /// </summary>
        private List<TLVDataObject> xMonthlyFiscalMemoryReport(List<TLVDataObject> prm_xRequest)
        {
            string strReportDate = strRequestField(xReadFields(prm_xRequest, typeof(FLOPPY_REQUEST_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT)), FLOPPY_REQUEST_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REPORT_DATE);
            string strMonth = strReportDate.Length >= 4 ? strReportDate.Substring(0, 4) : strReportDate;
            List<ZRecord> xMonth = xSavedZReports().Where(x => x.strStartDateTime.StartsWith(strMonth)).ToList();

            List<TLVDataObject> xFields = new List<TLVDataObject>
            {
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.RESPONSE_CODE, "0000"),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.Z_NUMBER, prop_iZNumber),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.RECEIPT_NUMBER, prop_iReceiptNumber),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.EJ_NO, prop_iEJNo),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.TOTAL_AMOUNT, xMonth.Sum(x => x.lTotal)),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.VAT_AMOUNT, xMonth.Sum(x => x.lVat)),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.CUMULATIVE_TOTAL_AMOUNT, prop_lCumulativeTotalAmount),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.CUMULATIVE_VAT_AMOUNT, prop_lCumulativeTotalVat),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REVOLVING_TOTAL_AMOUNT, lParseField(prop_strRevolvingTotalAmount)),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REVOLVING_VAT_AMOUNT, lParseField(prop_strRevolvingVatAmount)),
                xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.REVOLVING_SALES_RECEIPT_COUNT, xMonth.Sum(x => x.lReceiptCount)),
            };
            foreach (ZRecord xRecord in xMonth)
                xFields.Add(xTLVGroup(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT.FISCAL_MEMORY_Z_DATA,
                    xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_Z_DATE, xRecord.strStartDateTime.Substring(0, 6)),
                    xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_Z_NUMBER, xRecord.lZNumber),
                    xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_EJ_NO, xRecord.lEJNo),
                    xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_TOTAL_AMOUNT, xRecord.lTotal),
                    xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_VAT_AMOUNT, xRecord.lVat),
                    xTLV(FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_SALES_RECEIPT_COUNT, xRecord.lReceiptCount)));
            return xFields;
        }

        #endregion
    }
}
