/*
 * Reads definition data from the fiscal device over the floppy communication channel and copies
 * the reply fields into plain entry objects: the fiscal code and number, one currency, one
 * department, and lists of departments, VAT rates and currencies. Each method first resets its out
 * values. It returns false without sending anything while m_bFiscalBoardManagerIsAuthorized is
 * false, and then sends one request through m_iFloppyCommunication. Single-item queries exchange
 * string-keyed dictionaries. List queries exchange TLV objects and, on GMP version 2, unwrap the
 * first object's children. The response code found in the reply is passed to ResponseMessage.Parse
 * to give the final status.
 */
namespace Veltano.FiscalBoard
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Veltano.CommonLibrary;
    using Veltano.DataTypes;
    using static Veltano.DataTypes.Enums;
    using Veltano.Floppy.DataModel;
    using Veltano.GMP;

    /// <summary>
    /// Fiscal board manager
    /// </summary>
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Get fiscal code and fiscal number
        /// </summary>
        /// <param name="prm_out_strFiscalCode">Fiscal code</param>
        /// <param name="prm_out_strFiscalNumber">Fiscal number</param>
        /// <returns>Procedure status</returns>
        public bool bGetFiscalCodeNumber(out string prm_out_strFiscalCode, out string prm_out_strFiscalNumber)
        {
            // Both outputs are set before any early return, so they are empty strings whenever the
            // method stops at the authorization check or on a communication failure.
            prm_out_strFiscalCode = string.Empty;
            prm_out_strFiscalNumber = string.Empty;

            // The authorization flag is shared with the other parts of this class; while it is
            // false no traffic reaches the device.
            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return (false);
            }

            // This request has no fields, but an empty dictionary is still passed because the call
            // requires one.
            Dictionary<string, string> xListDataRequest = new Dictionary<string, string>();
            Dictionary<string, string> xListDataResponse;
            ResponseMessage.RESPONSE_CODE eResponseMessage;
            if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_FISCAL_CODE_NUMBER, xListDataRequest, out xListDataResponse, out eResponseMessage, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                // On a transport failure the result is whatever bCommunicationError decides for
                // the reported code, and the outputs stay empty.
                return (ResponseMessage.bCommunicationError(eResponseMessage));
            }

            // Stays empty if the reply has no response-code field, and that empty string is what
            // Parse then receives.
            string strResponseCode = string.Empty;
            // Keys other than the three handled here are ignored, and since dictionary keys are
            // unique each field is taken at most once.
            foreach (KeyValuePair<string, string> xItem in xListDataResponse)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.FISCAL_CODE.ToString())
                {
                    // The fiscal code arrives hex-encoded and is turned into text, while the
                    // fiscal number below is kept exactly as received.
                    prm_out_strFiscalCode = Converter.strHexStringToStr(xItem.Value);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.FISCAL_NUMBER.ToString())
                {
                    prm_out_strFiscalNumber = xItem.Value;
                }
            }

            // The outputs are already filled by the time Parse runs, so they can hold device
            // values even when the returned status is false.
            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary>
        /// Get currency
        /// </summary>
        /// <param name="prm_iCurrencyIndex">Currency index</param>
        /// <param name="prm_out_xCurrencyEntry">Currency entry</param>
        /// <returns>Procedure status</returns>
        public bool bGetCurrency(int prm_iCurrencyIndex, out CurrencyEntry prm_out_xCurrencyEntry)
        {
            // A new entry is handed back on every path, so on early failure the caller gets one
            // with default field values rather than null.
            prm_out_xCurrencyEntry = new CurrencyEntry();

            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return (false);
            }

            Dictionary<string, string> xListDataRequest = new Dictionary<string, string>();
            // The index is sent as its decimal text under the request-field name.
            xListDataRequest.Add(FLOPPY_REQUEST_FIELDS_GET_CURRENCY.CURRENCY_INDEX.ToString(), prm_iCurrencyIndex.ToString());
            Dictionary<string, string> xListDataResponse;
            ResponseMessage.RESPONSE_CODE eResponseMessage;
            if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_CURRENCY, xListDataRequest, out xListDataResponse, out eResponseMessage, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                // On a transport failure the entry keeps its default values.
                return (ResponseMessage.bCommunicationError(eResponseMessage));
            }

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> xItem in xListDataResponse)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME.ToString())
                {
                    prm_out_xCurrencyEntry.strName = Converter.strHexStringToStr(xItem.Value);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE.ToString())
                {
                    prm_out_xCurrencyEntry.decRateOfCurrency = (Convert.ToDouble(xItem.Value) / 100) / 100;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE.ToString())
                {
                    prm_out_xCurrencyEntry.strCurrencyCode = Converter.strHexStringToStr(xItem.Value);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER.ToString())
                {
                    int iItemValue = 0;
                    // int.Parse throws on empty or non-numeric text, and nothing here catches it,
                    // so the exception leaves the method; the zero set just above is always
                    // overwritten.
                    iItemValue = int.Parse(xItem.Value);
                    prm_out_xCurrencyEntry.iCurrencyNumber = iItemValue;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN.ToString())
                {
                    // The sign and its position both arrive hex-encoded and are decoded to text,
                    // like the name and code.
                    prm_out_xCurrencyEntry.strSign = Converter.strHexStringToStr(xItem.Value);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION.ToString())
                {
                    prm_out_xCurrencyEntry.strSignDirection = Converter.strHexStringToStr(xItem.Value);
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary>
        /// Get department
        /// </summary>
        /// <param name="prm_iDepartmentId">Department id</param>
        /// <param name="prm_out_xDepartmentEntry">Department entry</param>
        /// <returns>Procedure status</returns>
        public bool bGetDepartment(int prm_iDepartmentId, out DepartmentEntry prm_out_xDepartmentEntry)
        {
            // The id is copied from the argument up front, so the returned entry carries it even
            // when the call fails or the reply does not repeat it.
            prm_out_xDepartmentEntry = new DepartmentEntry { iDepartmentId = prm_iDepartmentId };

            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return (false);
            }

            Dictionary<string, string> xListDataRequest = new Dictionary<string, string>();
            // string.Format with "{0}" yields the same decimal text as calling ToString on the id.
            xListDataRequest.Add(FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT.DEPARTMENT_ID.ToString(), string.Format("{0}", prm_iDepartmentId));
            Dictionary<string, string> xListDataResponse;
            ResponseMessage.RESPONSE_CODE eResponseMessage;
            if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_DEPARTMENT, xListDataRequest, out xListDataResponse, out eResponseMessage, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return (ResponseMessage.bCommunicationError(eResponseMessage));
            }

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> xItem in xListDataResponse)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString())
                {
                    // Convert.ToInt32 throws on non-numeric text, and that ends the method with an
                    // exception rather than a false result.
                    prm_out_xDepartmentEntry.iVatId = Convert.ToInt32(xItem.Value);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_RATE.ToString())
                {
                    prm_out_xDepartmentEntry.iVatRate = Convert.ToInt32(xItem.Value);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString())
                {
                    // Prices come in hundredths: "1250" becomes 12.5. The price limit below uses
                    // the same scale.
                    prm_out_xDepartmentEntry.decPrice = Convert.ToDouble(xItem.Value) / 100;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString())
                {
                    prm_out_xDepartmentEntry.decPriceLimitation = Convert.ToDouble(xItem.Value) / 100;
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString())
                {
                    // The department name arrives hex-encoded and is decoded to text.
                    prm_out_xDepartmentEntry.strName = Converter.strHexStringToStr(xItem.Value);
                }
            }

            // Fields read before Parse stay in the entry whatever status it returns.
            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary>
        /// Get all departments
        /// </summary>
        /// <param name="prm_out_xListDepartmentEntry">List of departments</param>
        /// <returns>Procedure status</returns>
        public bool bGetAllDepartments(out List<DepartmentEntry> prm_out_xListDepartmentEntry)
        {
            // The list starts empty, so a caller that stops at any early return receives an empty
            // list, not null.
            prm_out_xListDepartmentEntry = new List<DepartmentEntry>();

            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return (false);
            }

            // This request is a TLV list with no objects, since fetching all departments needs no
            // parameters.
            List<TLVDataObject> xListDataRequest = new List<TLVDataObject>();
            List<TLVDataObject> xListDataResponse;
            ResponseMessage.RESPONSE_CODE eResponseMessage;
            if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.GET_ALL_DEPARTMENTS, xListDataRequest, out xListDataResponse, out eResponseMessage, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return (ResponseMessage.bCommunicationError(eResponseMessage));
            }

            // We have to do this because GMP 2.0 is not proper tlv
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                // With version 2, the reply is one outer object that wraps the real fields. Its
                // children replace the list, so the loop sees the response code and the data
                // objects at the top level. First() throws if the reply list is empty. If the
                // outer object has no children, the list is kept as it is.
                if (xListDataResponse.First().xChildren.Count > 0)
                {
                    xListDataResponse = xListDataResponse.First().xChildren;
                }
            }

            string strResponseCode = string.Empty;
            foreach (TLVDataObject xItem in xListDataResponse)
            {
                // Tags here are matched against StringEnum string values, unlike the
                // dictionary-based queries above, which compare with the enum names.
                if (xItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.RESPONSE_CODE))
                {
                    strResponseCode = xItem.strValue;
                }
                else if (xItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.GET_ALL_DEPARTMENTS_DATA))
                {
                    // A data object with no children is skipped and adds nothing to the list.
                    if (xItem.xChildren.Count > 0)
                    {
                        // Each data object produces one department, so the list follows the order
                        // of the data objects in the reply.
                        DepartmentEntry xDepartmentEntry = new DepartmentEntry();

                        // Each field is looked up by tag among the children, and the first match
                        // wins. If a tag is missing, FirstOrDefault gives null and reading
                        // strValue throws. A non-numeric value makes int.Parse throw.
                        xDepartmentEntry.iDepartmentId = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.DEPARTMENT_ID)).FirstOrDefault().strValue);
                        xDepartmentEntry.iVatId = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.VAT_ID)).FirstOrDefault().strValue);
                        xDepartmentEntry.iVatRate = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.VAT_RATE)).FirstOrDefault().strValue);
                        // Unit price and price limit use the same hundredths scale as the
                        // single-department query: "999" becomes 9.99.
                        xDepartmentEntry.decPrice = double.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.UNIT_PRICE)).FirstOrDefault().strValue) / 100;
                        xDepartmentEntry.decPriceLimitation = double.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.PRICE_LIMIT)).FirstOrDefault().strValue) / 100;
                        // The name is hex-decoded like the single-department name.
                        xDepartmentEntry.strName = Converter.strHexStringToStr(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS.DEPARTMENT_NAME)).FirstOrDefault().strValue);

                        // Entries are added while scanning, before the response code is judged, so
                        // the list can be non-empty even when Parse returns false.
                        prm_out_xListDepartmentEntry.Add(xDepartmentEntry);
                    }
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary>
        /// Get all VATs
        /// </summary>
        /// <param name="prm_out_xListVatEntry">List of VATs</param>
        /// <returns>Procedure status</returns>
        public bool bGetAllVats(out List<VatEntry> prm_out_xListVatEntry)
        {
            // The list starts empty, so every early return hands back an empty list.
            prm_out_xListVatEntry = new List<VatEntry>();

            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return (false);
            }

            List<TLVDataObject> xListDataRequest = new List<TLVDataObject>();
            List<TLVDataObject> xListDataResponse;
            ResponseMessage.RESPONSE_CODE eResponseMessage;
            if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.GET_ALL_VATS, xListDataRequest, out xListDataResponse, out eResponseMessage, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return (ResponseMessage.bCommunicationError(eResponseMessage));
            }

            // We have to do this because GMP 2.0 is not proper tlv
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                // Same version 2 unwrapping as for departments: the outer object's children become
                // the list that is scanned.
                if (xListDataResponse.First().xChildren.Count > 0)
                {
                    xListDataResponse = xListDataResponse.First().xChildren;
                }
            }

            string strResponseCode = string.Empty;
            foreach (TLVDataObject xItem in xListDataResponse)
            {
                if (xItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.RESPONSE_CODE))
                {
                    strResponseCode = xItem.strValue;
                }
                else if (xItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.GET_ALL_VATS_DATA))
                {
                    // Data objects without children add no VAT entry.
                    if (xItem.xChildren.Count > 0)
                    {
                        VatEntry xVatEntry = new VatEntry();

                        // A missing VAT id tag makes FirstOrDefault return null, and reading its
                        // value then throws.
                        xVatEntry.iVatId = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.VAT_ID)).FirstOrDefault().strValue);
                        // The rate is parsed as a whole number and stored without scaling, unlike
                        // prices and currency rates: "18" stays 18.
                        xVatEntry.decVatRate = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS.VAT_RATE)).FirstOrDefault().strValue);

                        // VAT entries are appended in reply order, before the response code is
                        // evaluated.
                        prm_out_xListVatEntry.Add(xVatEntry);
                    }
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary>
        /// Get all currencies
        /// </summary>
        /// <param name="prm_out_xListCurrencyEntry">List of currency</param>
        /// <returns>Procedure status</returns>
        public bool bGetAllCurrencies(out List<CurrencyEntry> prm_out_xListCurrencyEntry)
        {
            // Starts empty, so every early return hands back an empty list.
            prm_out_xListCurrencyEntry = new List<CurrencyEntry>();

            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return (false);
            }

            List<TLVDataObject> xListDataRequest = new List<TLVDataObject>();
            List<TLVDataObject> xListDataResponse;
            ResponseMessage.RESPONSE_CODE eResponseMessage;
            if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.GET_ALL_CURRENCIES, xListDataRequest, out xListDataResponse, out eResponseMessage, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return (ResponseMessage.bCommunicationError(eResponseMessage));
            }

            // We have to do this because GMP 2.0 is not proper tlv
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                // Same version 2 unwrapping as in the other list queries.
                if (xListDataResponse.First().xChildren.Count > 0)
                {
                    xListDataResponse = xListDataResponse.First().xChildren;
                }
            }

            string strResponseCode = string.Empty;
            foreach (TLVDataObject xItem in xListDataResponse)
            {
                if (xItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.RESPONSE_CODE))
                {
                    strResponseCode = xItem.strValue;
                }
                else if (xItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.GET_ALL_CURRENCIES_DATA))
                {
                    // Currency data objects with no children are skipped.
                    if (xItem.xChildren.Count > 0)
                    {
                        CurrencyEntry xCurrencyEntry = new CurrencyEntry();

                        // Each field comes from the first child with the matching tag. A missing
                        // tag throws when its value is read, and non-numeric numbers make
                        // int.Parse or double.Parse throw.
                        xCurrencyEntry.iCurrencyId = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_ID)).FirstOrDefault().strValue);
                        xCurrencyEntry.strName = Converter.strHexStringToStr(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_NAME)).FirstOrDefault().strValue);
                        xCurrencyEntry.iCurrencyNumber = int.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_NUMBER)).FirstOrDefault().strValue);
                        // Same 10000 scaling as the single-currency query: "352100" becomes 3521
                        // and then 35.21.
                        xCurrencyEntry.decRateOfCurrency = (double.Parse(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_RATE)).FirstOrDefault().strValue) / 100) / 100;
                        // Code, sign and sign position are hex-decoded to text, matching
                        // bGetCurrency.
                        xCurrencyEntry.strCurrencyCode = Converter.strHexStringToStr(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_CODE)).FirstOrDefault().strValue);
                        xCurrencyEntry.strSign = Converter.strHexStringToStr(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_SIGN)).FirstOrDefault().strValue);
                        xCurrencyEntry.strSignDirection = Converter.strHexStringToStr(xItem.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES.CURRENCY_SIGN_POSITION)).FirstOrDefault().strValue);

                        // Currencies are appended in reply order, so the list can hold entries
                        // even when the status returned below is false.
                        prm_out_xListCurrencyEntry.Add(xCurrencyEntry);
                    }
                }
            }

            // The result depends only on the response code found in the reply, or on the empty
            // string when none was present.
            return (ResponseMessage.Parse(ref strResponseCode));
        }
    }
}
