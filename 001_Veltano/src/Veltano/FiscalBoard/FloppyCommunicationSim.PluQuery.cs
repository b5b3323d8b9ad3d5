/*
 * Simulates a device's answers to query commands. Each handler turns a request dictionary of
 * string fields into a new response dictionary. Each handler scans the request for a process
 * number, echoes it back, and adds a response code and payload fields; it returns true, so the
 * outcome is carried only by the response code. PLU queries choose one of ten groups of stored
 * product properties by the last digit of the product ID, and the other handlers return fixed
 * values or the stored discount and surcharge rates. The properties at the end read and write
 * named field values through strGetFiledValue and vSetFiledValue, converting between text and
 * enums or numbers, and four of them write a default back when the stored text cannot be parsed.
 */
using System;
using System.Collections.Generic;
using static Veltano.DataTypes.Enums;

/// <summary>
/// namespace
/// </summary>
namespace Veltano.FiscalBoard
{
    /// <summary>
    /// cls FloppyCommunicationSim
    /// </summary>
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {

        #region PLU
        /// <summary>
        /// b get plu
        /// </summary>
        bool bGetPlu(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {

            #region init 
            // Nothing in the method changes this flag, so callers always get true and must read
            // RESPONSE_CODE in the response dictionary to tell success from the two rejection
            // codes.
            bool bRetVal = true;

            // The out dictionary is created before any other step, so every return path hands the
            // caller a non-null dictionary that holds at least the process number and a response
            // code.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            // Both stay empty when the request lacks the matching key, and an empty product ID
            // leads to the last else branch further down.
            string strProcessNumber = string.Empty;
            string strProductID = string.Empty;
            // Keys are matched against the enum member names produced by ToString with ordinary
            // case-sensitive string equality, so a request key must spell the member name exactly.
            // Keys that match neither member are ignored.
            foreach (KeyValuePair<string, string> var in prm_xDictionaryRequestFields)
            {
                // Dictionary keys are unique, so each field is found at most once and no later
                // pair can overwrite an earlier match.
                if (var.Key == FLOPPY_REQUEST_FIELDS_GET_PLU.PROCESS_NUMBER.ToString()) { strProcessNumber = var.Value; }
                else if (var.Key == FLOPPY_REQUEST_FIELDS_GET_PLU.PLU_ID.ToString()) { strProductID = var.Value; }
            }

            //append data to the response dictionary
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PROCESS_NUMBER.ToString(), strProcessNumber);

            // A value of -1 means no usable product number. It stays -1 when parsing throws, which
            // sends the request to the "0028" branch.
            int iNumberToUse = -1;
            // A missing or empty product ID skips the lookup entirely and gets "0029". A null
            // value counts as empty here.
            if (!string.IsNullOrEmpty(strProductID))
            {
                // The remainder keeps only the last decimal digit. For example, "123" gives 3 and
                // selects the third property set, and "20" gives 0 and selects the tenth set. C#
                // keeps the dividend's sign, so "-7" gives -7 and fails the next check. Text that
                // is not an integer or lies outside the int range throws, and the empty catch
                // leaves the value at -1.
                try { iNumberToUse = int.Parse(strProductID) % 10; }
                catch { }
                // Only a non-negative remainder passes this check, which limits it to 0 through 9.
                // Every one of those values has a case below, so each accepted request gets
                // exactly seven payload fields before the response code.
                if (iNumberToUse >= 0)
                {
                    // Each case differs only in which numbered group of prop_ properties it reads,
                    // so adding or renaming a field means changing all ten cases the same way.
                    switch (iNumberToUse)
                    {
                        // PLU_ID echoes the request text unchanged rather than the reduced digit.
                        // For example, a request for "31" answers with PLU_ID "31" and the data of
                        // set 1.
                        case 1://product 1 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                // string.Format with "{0}" uses the current culture, so decimal
                                // prices and quantities in these cases may be written with a comma
                                // or a point depending on the machine's culture settings.
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode1));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex1));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct1));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit1));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct1));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName1));
                                break;
                            }
                        // IDs ending in 2, such as "2", "12" or "102", all return this same group
                        // of properties.
                        case 2://product 2 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode2));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex2));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct2));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit2));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct2));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName2));
                                break;
                            }
                        // IDs ending in 3 map here. The stored values are returned as they are,
                        // with no check against the price limit or quantity.
                        case 3://product 3 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode3));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex3));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct3));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit3));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct3));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName3));
                                break;
                            }
                        // IDs ending in 4 map here.
                        case 4://product 4 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode4));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex4));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct4));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit4));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct4));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName4));
                                break;
                            }
                        // IDs ending in 5 map here.
                        case 5://product 5 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode5));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex5));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct5));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit5));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct5));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName5));
                                break;
                            }
                        // IDs ending in 6 map here.
                        case 6://product 6 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode6));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex6));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct6));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit6));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct6));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName6));
                                break;
                            }
                        // IDs ending in 7 map here.
                        case 7://product 7 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode7));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex7));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct7));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit7));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct7));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName7));
                                break;
                            }
                        // IDs ending in 8 map here.
                        case 8://product 8 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode8));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex8));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct8));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit8));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct8));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName8));
                                break;
                            }
                        // IDs ending in 9 map here.
                        case 9://product 9 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode9));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex9));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct9));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit9));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct9));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName9));
                                break;
                            }
                        // A last digit of 0 selects the tenth property set, so IDs such as "10"
                        // and "250" both land here.
                        case 0://product 10 is displayed on the screen
                            {
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString(), string.Format("{0}", strProductID));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString(), string.Format("{0}", prop_strPluBarcode10));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0}", prop_iPluDepartmentIndex10));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decPluPriceOfOneProduct10));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decPluPriceLimit10));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0}", prop_decPluQuantityOfProduct10));
                                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString(), string.Format("{0}", prop_strPluName10));
                                break;
                            }
                    }
                    // The success code is added after the seven payload fields, inside the branch
                    // where the switch ran. Its key name comes from the RESPONSE_CODE member of
                    // the currency response enum rather than the PLU enum.
                    prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.RESPONSE_CODE.ToString(), "0000");//Successful execution
                }
                else
                {
                    // Reached when the product ID is non-empty but not a parseable int, or is
                    // negative. The response then holds only the process number and this code.
                    prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.RESPONSE_CODE.ToString(), "0028");//Do not have any attribute  
                }
            }
            else
            {
                // Reached when the request has no product ID field or it is empty. As with "0028",
                // no payload fields are added.
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.RESPONSE_CODE.ToString(), "0029");//Attribute value is not According to specification 

            }
            // The flag is still true here, whichever of the three response codes was added.
            return bRetVal;
            #endregion
        }
        #endregion

        /// <summary>
        /// b get GetFiscalCodeNumber
        /// </summary>
        public bool bGetFiscalCodeNumber(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            #region init 
            // As in the PLU handler, this flag never changes, so the caller always gets true.
            bool bRetVal = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            // Only the process number is taken from the request. Every other key is ignored, so
            // the answer never depends on the other request fields.
            foreach (KeyValuePair<string, string> var in prm_xDictionaryRequestFields)
            {
                if (var.Key == FLOPPY_REQUEST_FIELDS_GET_FISCAL_CODE_NUMBER.PROCESS_NUMBER.ToString()) { strProcessNumber = var.Value; }
            }
            // The process number is echoed back as received, or as an empty string when the
            // request lacked it.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.RESPONSE_CODE.ToString(), "0000");//Successful execution
            // The fiscal code and fiscal number are fixed literals. They do not read any stored
            // field, so repeated calls always return the same pair.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.FISCAL_CODE.ToString(), "TEST");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER.FISCAL_NUMBER.ToString(), "87654321");
            return bRetVal;
            #endregion
        }

        #region GetDiscountSurchargeRate
        /// <summary>
        /// b get GetDiscountSurchargeRate
        /// </summary>
        bool bGetDiscountSurchargeRate(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            #region init 
            // The handler always returns true and reports success through the response code alone.
            bool bRetVal = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            // The loop only looks for the process number. No rate or other input from the request
            // is read.
            foreach (KeyValuePair<string, string> var in prm_xDictionaryRequestFields)
            {
                if (var.Key == FLOPPY_REQUEST_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = var.Value;
                }
            }
            // The response holds four fields: the echoed process number, the success code and the
            // two rates.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.RESPONSE_CODE.ToString(), "0000");//Successful execution
            // Both rates come from the prop_iDiscountRate and prop_iSurchargeRate properties,
            // formatted as plain text with no range check. Whatever values those properties hold
            // are reported unchanged.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.DISCOUNT_PERCENTAGE.ToString(), string.Format("{0}", prop_iDiscountRate));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.SURCHARGE_PERCENTAGE.ToString(), string.Format("{0}", prop_iSurchargeRate));

            return bRetVal;
            #endregion
        }
        #endregion

        #region bGetLastReceiptStatus
        /// <summary>
        /// b get bGetLastReceiptStatus
        /// </summary>
        bool bGetLastReceiptStatus(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            #region init 
            // The flag is never changed, so the method always returns true.
            bool bRetVal = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            // Only the process number is read from the request, and any other fields are ignored.
            foreach (KeyValuePair<string, string> var in prm_xDictionaryRequestFields)
            {
                if (var.Key == FLOPPY_REQUEST_FIELDS_GET_LAST_RECEIPT_STATUS.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = var.Value;
                }
            }
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RESPONSE_CODE.ToString(), "0000");//Successful execution
            // Every status field below is a constant. The method does not consult
            // prop_enumDocumentType, prop_iReceiptNumber, prop_iZNumber or the receipt total
            // properties, so the reported last receipt does not follow the stored state.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.DOCUMENT_TYPE.ToString(), string.Format("{0}", 1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.SUB_DOCUMENT_TYPE.ToString(), string.Format("{0}", 0));
            // The document GUID is a fixed literal string and is the same on every call.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.DOCUMENT_GUID.ToString(), "1234567890123456");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.CASHIER_ID.ToString(), string.Format("{0}", 1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.Z_NUMBER.ToString(), string.Format("{0}", 1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_NUMBER.ToString(), string.Format("{0}", 1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.EJ_NO.ToString(), string.Format("{0}", 1));
            // The price, VAT and balance totals are reported as zero, independent of
            // prop_lReceiptTotalPrice and prop_lReceiptTotalVat.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", 0));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", 0));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_TOTAL_BALANCE.ToString(), string.Format("{0}", 0));
            return bRetVal;
            #endregion
        }
        #endregion


        #region Property Definition
        /// <summary>
        /// get last sacreen 
        /// </summary>
        ///<returns>Returns</returns>
        private Veltano.Floppy.DataModel.ENUM_SCREEN prop_enumLastScreen
        {
            // The stored "ScreenMode" text is parsed with no guard, so null or non-numeric text
            // makes int.Parse throw, and the exception reaches the caller. Casting any int to the
            // enum succeeds even when the enum has no member with that value.
            get { return (Veltano.Floppy.DataModel.ENUM_SCREEN)int.Parse(strGetFiledValue("ScreenMode")); }
            // The setter stores the enum's integer value rather than its name, which is the form
            // the getter's int.Parse expects.
            set { vSetFiledValue("ScreenMode", string.Format("{0}", (int)value)); }

        }
        /// <summary>
        /// get screen_document type
        /// </summary>
        ///<returns>Returns</returns> 
        private Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE prop_enumDocumentType
        {
            get
            {
                // The value starts at "0" so that it falls back to the enum's zero value.
                String xD = "0";
                // When the read throws, the value resets to "0" and the getter returns the zero
                // value of the document type enum.
                try { xD = strGetFiledValue("DocumentType"); }
                catch { xD = "0"; }
                // A null result from the read is also treated as "0". Only the read is inside the
                // try, so any other text goes to int.Parse as it is.
                return ((Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE)int.Parse(xD == null ? "0" : xD));
            }
            set
            {
                // Like the screen mode, the document type is stored as its integer value, which
                // the getter parses back.
                vSetFiledValue("DocumentType", string.Format("{0}", (int)value));
            }
        }

        /// <summary>
        /// get screen_document sub type
        /// </summary>
        ///<returns>Returns</returns> 
        private Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE prop_enumSubDocumentType
        {
            get
            {
                String xD = "0";
                // The same fallback as the document type applies: a failed read or a null result
                // becomes "0", the enum's zero value.
                try { xD = strGetFiledValue("SubDocumentType"); } catch { xD = "0"; }
                return (Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE)int.Parse((xD == null ? "0" : xD)); ;
            }
            // Stores the integer value of the sub-document type under "SubDocumentType".
            set { vSetFiledValue("SubDocumentType", string.Format("{0}", (int)value)); }
        }
        /// <summary>
        /// get receipt number 
        /// </summary>
        ///<returns>Returns</returns>
        private Int32 prop_iReceiptNumber
        {
            get
            {
                // Returns 0 when the document type matches none of the three handled types, or
                // when any read or parse in the try block throws.
                Int32 iRetVal = 0;
                try
                {
                    // Each document type keeps its own counter under a separate key, so fiscal
                    // receipts, invoices and waybills are numbered independently.
                    // prop_enumDocumentType is read again for each comparison, so up to three
                    // reads of "DocumentType" happen per call.
                    if (prop_enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) { iRetVal = int.Parse(strGetFiledValue("FiscalReceiptNumber")); }
                    else if (prop_enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) { iRetVal = int.Parse(strGetFiledValue("InvoiceReceiptNumber")); }
                    else if (prop_enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) { iRetVal = int.Parse(strGetFiledValue("WayBillReceiptNumber")); }
                }
                catch { iRetVal = 0; }
                return iRetVal;
            }
            set
            {
                // The setter writes to the counter of the current document type. For any other
                // type none of the branches match and the value is not stored, so a later get
                // returns 0.
                if (prop_enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT) { vSetFiledValue("FiscalReceiptNumber", string.Format("{0}", value)); }
                else if (prop_enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE) { vSetFiledValue("InvoiceReceiptNumber", string.Format("{0}", value)); }
                else if (prop_enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL) { vSetFiledValue("WayBillReceiptNumber", string.Format("{0}", value)); }
            }
        }

        /// <summary>
        /// get z number 
        /// </summary>
        ///<returns>Returns</returns>
        private Int32 prop_iZNumber
        {
            get
            {
                // The Z number defaults to 1, not 0.
                Int32 iRetVal = 1;
                // When the stored text is null or not a valid int, the parse throws and the catch
                // block takes over.
                try { iRetVal = int.Parse(strGetFiledValue("ZNumber")); }
                catch
                {
                    iRetVal = 1;
                    // Writing "1" back means the next read parses normally instead of failing
                    // again. The write is inside the catch, so an exception thrown by
                    // vSetFiledValue here reaches the caller.
                    vSetFiledValue("ZNumber", string.Format("{0}", iRetVal));
                }
                return iRetVal;
            }
            // Stores any int, including zero or negative values, with no check.
            set { vSetFiledValue("ZNumber", string.Format("{0}", value)); }
        }

        /// <summary>
        /// get ReceiptLimit 
        /// </summary>
        ///<returns>Returns</returns>
        private long prop_lReceiptLimit
        {
            get
            {
                // The stored text is parsed as a long. If the read or the parse throws, the catch
                // block stores "0" and returns 0, so later reads succeed.
                try { return long.Parse(strGetFiledValue("ReceiptLimit")); }
                catch
                {
                    vSetFiledValue("ReceiptLimit", string.Format("{0}", 0));
                    return 0;
                }
            }
            // The setter writes the value as decimal text with no range check, and the getter
            // parses that text back.
            set { vSetFiledValue("ReceiptLimit", string.Format("{0}", value)); }
        }

        /// <summary>
        /// get ReceiptTotalPrice
        /// </summary>
        ///<returns>Returns</returns>
        private long prop_lReceiptTotalPrice
        {
            get
            {
                // The same self-healing default as the receipt limit applies: a failed read or
                // parse stores "0" and returns 0.
                try { return long.Parse(strGetFiledValue("ReceiptTotalPrice")); }
                catch
                {
                    vSetFiledValue("ReceiptTotalPrice", string.Format("{0}", 0));
                    return 0;
                }
            }
            // Overwrites the stored total with the given value.
            set { vSetFiledValue("ReceiptTotalPrice", string.Format("{0}", value)); }
        }

        /// <summary>
        /// get ReceiptTotalVat 
        /// </summary>
        ///<returns>Returns</returns>
        private long prop_lReceiptTotalVat
        {
            get
            {
                // A missing or malformed "ReceiptTotalVat" value is replaced by "0" in the catch
                // block, and 0 is returned.
                try
                { return long.Parse(strGetFiledValue("ReceiptTotalVat")); }
                catch
                {
                    vSetFiledValue("ReceiptTotalVat", string.Format("{0}", 0));
                    return 0;
                }
            }
            // Stores the VAT total as text under its own key, separate from the receipt total
            // price.
            set { vSetFiledValue("ReceiptTotalVat", string.Format("{0}", value)); }
        }


        #endregion
    }
}
