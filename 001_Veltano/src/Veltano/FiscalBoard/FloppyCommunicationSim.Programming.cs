/*
 * Simulated handlers for a fiscal board's programming and report requests. Each handler takes a
 * request dictionary whose keys are enum member names, and builds a fresh response dictionary. The
 * setters copy the matching request values into the class's own properties: receipt footer, idle
 * message, barcode types, currency, VAT and PLU slots, and discount and surcharge rates. The X and
 * Z mode handlers compare supplied passwords with stored ones and switch the current screen. The X
 * report only reads the stored counters. Every handler echoes the process number and returns true,
 * so any failure shows either as the response code or as an exception thrown out of the handler.
 */
using System;
using System.Collections.Generic;
using System.Timers;
//                              XML
//                              SERIAL PORT
using System.IO.Ports;
//                              DATETIME
//                              USB -> SERIAL CONVERTER
using System.Management;
//                              SOCKET COMMUNICATION
using System.Net.Sockets;
//                              CRYPTOGRAPHY
using System.Security.Cryptography;
//                              SQL
using System.Data.OleDb;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        /// <summary>
        /// Stores up to five receipt footer lines from the request and answers with the process
        /// number and response code 0000. Footer lines that the request does not carry keep
        /// whatever value their property already held.
        /// </summary>
        private bool bSetRecieptFooter(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;

            // Keys are matched against each enum member's name from ToString, and keys that match
            // nothing are ignored. Dictionary keys are unique, so each field is handled at most
            // once and the order of fields makes no difference.
            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE1.ToString())
                {
                    try
                    {
                        // Each footer line is written straight to its property as soon as its key
                        // is met, rather than being collected first, so an earlier line stays
                        // stored even if a later one fails.
                        prop_strReceiptFooterLine1 = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE2.ToString())
                {
                    try
                    {
                        prop_strReceiptFooterLine2 = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE3.ToString())
                {
                    try
                    {
                        prop_strReceiptFooterLine3 = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE4.ToString())
                {
                    try
                    {
                        prop_strReceiptFooterLine4 = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE5.ToString())
                {
                    try
                    {
                        prop_strReceiptFooterLine5 = item.Value;
                    }
                    catch
                    {

                    }
                }
            }

            // The process number is echoed back, or an empty string if the request lacked it. The
            // response code is 0000 no matter which footer fields were present.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_FOOTER.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_FOOTER.RESPONSE_CODE.ToString(),
                "0000");

            return bReturn;
        }

        /// <summary>
        /// Replaces the stored idle message with the one in the request and answers with the
        /// process number and code 0000.
        /// </summary>
        private bool bSetIdleMessage(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            // Starts empty and is assigned to the property after the loop whatever happens. A
            // request without an IDLE_MESSAGE field therefore clears the stored message, unlike
            // the footer handler, which leaves missing lines untouched.
            string strIdleMessage = string.Empty;

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_IDLE_MESSAGE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_IDLE_MESSAGE.IDLE_MESSAGE.ToString())
                {
                    try
                    {
                        strIdleMessage = item.Value;
                    }
                    catch
                    {

                    }
                }
            }

            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_IDLE_MESSAGE.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_IDLE_MESSAGE.RESPONSE_CODE.ToString(),
                "0000");

            // The property is written only after the response has been built, so the response
            // content does not depend on this assignment.
            prop_strIdleMessage = strIdleMessage;

            return bReturn;
        }

        /// <summary>
        /// Sets the type of one of ten barcode slots, numbered 20 to 29. The slot is chosen by
        /// BARCODE_STARTING_NUMBER, and the value stored in it comes from TYPE_OF_BARCODE.
        /// </summary>
        private bool bSetBarcode(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            string strProcessNumber = string.Empty;
            // If TYPE_OF_BARCODE is missing, this -1 is what gets stored in the selected slot.
            int iBarcodeType = -1;
            string strTypeOfBarcode = string.Empty;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_BARCODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_BARCODE.BARCODE_STARTING_NUMBER.ToString())
                {
                    // Despite its name, this local holds the starting number. It is used only to
                    // pick the slot in the switch below.
                    strTypeOfBarcode = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_BARCODE.TYPE_OF_BARCODE.ToString())
                {
                    // Not guarded: a value that is not a whole number throws FormatException out
                    // of the method, and no response is produced.
                    iBarcodeType = int.Parse(item.Value);
                }
            }

            // The starting number must be numeric. If the field is absent, the empty string makes
            // int.Parse throw. For example, starting number "23" with type "5" stores 5 in
            // prop_iBarcode23Type, while starting number "30" matches no case and stores nothing.
            switch (int.Parse(strTypeOfBarcode))
            {
                case 20:
                    prop_iBarcode20Type = iBarcodeType;
                    break;
                case 21:
                    prop_iBarcode21Type = iBarcodeType;
                    break;
                case 22:
                    prop_iBarcode22Type = iBarcodeType;
                    break;
                case 23:
                    prop_iBarcode23Type = iBarcodeType;
                    break;
                case 24:
                    prop_iBarcode24Type = iBarcodeType;
                    break;
                case 25:
                    prop_iBarcode25Type = iBarcodeType;
                    break;
                case 26:
                    prop_iBarcode26Type = iBarcodeType;
                    break;
                case 27:
                    prop_iBarcode27Type = iBarcodeType;
                    break;
                case 28:
                    prop_iBarcode28Type = iBarcodeType;
                    break;
                case 29:
                    prop_iBarcode29Type = iBarcodeType;
                    break;
            }

            // The response is added after the switch whether or not a slot matched, so an unknown
            // starting number still gets code 0000.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.RESPONSE_CODE.ToString(),
                "0000");

            return bReturn;
        }

        /// <summary>
        /// Writes name, rate, code, symbol, sign and sign position into one of nine currency slots
        /// chosen by CURRENCY_ID. It answers with the process number and code 0000.
        /// </summary>
        private bool bSetCurrency(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            // Defaults to 1. A request with no CURRENCY_ID, or one whose value fails int.Parse
            // (the failure is caught below), therefore writes into slot 1.
            int iCurrencyId = 1;
            string strCurrencyCode = string.Empty;
            double dbRateOfCurrency = 0.0;
            string strCurrencySymbol = string.Empty;
            string strCurrencyName = string.Empty;
            string strCurrencySign = string.Empty;
            string strCurrencySignDirection = string.Empty;

            string strProcessNumber = string.Empty;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_ID.ToString())
                {
                    try
                    {
                        // A parse failure is swallowed, and the id keeps its default of 1.
                        iCurrencyId = int.Parse(item.Value);
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_NAME.ToString())
                {
                    try
                    {
                        strCurrencyName = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_RATE.ToString())
                {
                    try
                    {
                        dbRateOfCurrency = Convert.ToDouble(item.Value);
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_CODE.ToString())
                {
                    try
                    {
                        strCurrencyCode = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_NUMBER.ToString())
                {
                    try
                    {
                        // The CURRENCY_NUMBER field is what ends up in the slot's symbol property.
                        strCurrencySymbol = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_SIGN.ToString())
                {
                    try
                    {
                        strCurrencySign = item.Value;
                    }
                    catch
                    {

                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_SIGN_POSITION.ToString())
                {
                    try
                    {
                        strCurrencySignDirection = item.Value;
                    }
                    catch
                    {

                    }
                }
            }

            // The response is built before the switch, so ids outside 1–9 still get 0000 even
            // though nothing is stored.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_CURRENCY.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_CURRENCY.RESPONSE_CODE.ToString(),
                "0000");

            // A matched slot has all six of its properties replaced. Fields missing from the
            // request overwrite the old values with an empty string or 0.0, so a request carrying
            // only CURRENCY_ID "2" and CURRENCY_RATE "1.5" leaves slot 2 with rate 1.5 and blank
            // name, code, symbol, sign and sign position.
            switch (iCurrencyId)
            {
                case 1:
                    prop_strCurrencyName1 = strCurrencyName;
                    prop_decRateOfCurrency1 = dbRateOfCurrency;
                    prop_strCurrencyCode1 = strCurrencyCode;
                    prop_strCurrencySymbol1 = strCurrencySymbol;
                    prop_strCurrencySign1 = strCurrencySign;
                    prop_strCurrencySignDirection1 = strCurrencySignDirection;
                    break;
                case 2:
                    prop_strCurrencyName2 = strCurrencyName;
                    prop_decRateOfCurrency2 = dbRateOfCurrency;
                    prop_strCurrencyCode2 = strCurrencyCode;
                    prop_strCurrencySymbol2 = strCurrencySymbol;
                    prop_strCurrencySign2 = strCurrencySign;
                    prop_strCurrencySignDirection2 = strCurrencySignDirection;
                    break;
                case 3:
                    prop_strCurrencyName3 = strCurrencyName;
                    prop_decRateOfCurrency3 = dbRateOfCurrency;
                    prop_strCurrencyCode3 = strCurrencyCode;
                    prop_strCurrencySymbol3 = strCurrencySymbol;
                    prop_strCurrencySign3 = strCurrencySign;
                    prop_strCurrencySignDirection3 = strCurrencySignDirection;
                    break;
                case 4:
                    prop_strCurrencyName4 = strCurrencyName;
                    prop_decRateOfCurrency4 = dbRateOfCurrency;
                    prop_strCurrencyCode4 = strCurrencyCode;
                    prop_strCurrencySymbol4 = strCurrencySymbol;
                    prop_strCurrencySign4 = strCurrencySign;
                    prop_strCurrencySignDirection4 = strCurrencySignDirection;
                    break;
                case 5:
                    prop_strCurrencyName5 = strCurrencyName;
                    prop_decRateOfCurrency5 = dbRateOfCurrency;
                    prop_strCurrencyCode5 = strCurrencyCode;
                    prop_strCurrencySymbol5 = strCurrencySymbol;
                    prop_strCurrencySign5 = strCurrencySign;
                    prop_strCurrencySignDirection5 = strCurrencySignDirection;
                    break;
                case 6:
                    prop_strCurrencyName6 = strCurrencyName;
                    prop_decRateOfCurrency6 = dbRateOfCurrency;
                    prop_strCurrencyCode6 = strCurrencyCode;
                    prop_strCurrencySymbol6 = strCurrencySymbol;
                    prop_strCurrencySign6 = strCurrencySign;
                    prop_strCurrencySignDirection6 = strCurrencySignDirection;
                    break;
                case 7:
                    prop_strCurrencyName7 = strCurrencyName;
                    prop_decRateOfCurrency7 = dbRateOfCurrency;
                    prop_strCurrencyCode7 = strCurrencyCode;
                    prop_strCurrencySymbol7 = strCurrencySymbol;
                    prop_strCurrencySign7 = strCurrencySign;
                    prop_strCurrencySignDirection7 = strCurrencySignDirection;
                    break;
                case 8:
                    prop_strCurrencyName8 = strCurrencyName;
                    prop_decRateOfCurrency8 = dbRateOfCurrency;
                    prop_strCurrencyCode8 = strCurrencyCode;
                    prop_strCurrencySymbol8 = strCurrencySymbol;
                    prop_strCurrencySign8 = strCurrencySign;
                    prop_strCurrencySignDirection8 = strCurrencySignDirection;
                    break;
                case 9:
                    prop_strCurrencyName9 = strCurrencyName;
                    prop_decRateOfCurrency9 = dbRateOfCurrency;
                    prop_strCurrencyCode9 = strCurrencyCode;
                    prop_strCurrencySymbol9 = strCurrencySymbol;
                    prop_strCurrencySign9 = strCurrencySign;
                    prop_strCurrencySignDirection9 = strCurrencySignDirection;
                    break;
                // Ids outside 1–9 fall through here and change no currency slot.
                default:
                    break;
            }


            return bReturn;
        }

        /// <summary>
        /// Stores one VAT rate into one of eight slots chosen by VAT_ID and answers with the
        /// process number and code 0000.
        /// </summary>
        private bool bSetVat(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            // With the default of -1, a request that has no VAT_ID matches no case, and no rate is
            // stored.
            int iVatId = -1;
            double dbRateOfVat = 0.0;
            string strProcessNumber = string.Empty;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_VAT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_VAT.VAT_ID.ToString())
                {
                    // Not guarded: a VAT_ID that is not a whole number throws FormatException out
                    // of the method before any response is built.
                    iVatId = int.Parse(item.Value);
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_VAT.RATE_OF_VAT.ToString())
                {
                    try
                    {
                        // Parsed with the current culture. A failed parse leaves 0.0, and that
                        // value is still written to the selected slot.
                        dbRateOfVat = Convert.ToDouble(item.Value);
                    }
                    catch
                    {

                    }
                }
            }

            // For example, VAT_ID "3" with RATE_OF_VAT "18" sets prop_decVatRate3 to 18. Ids
            // outside 1–8 change nothing.
            switch (iVatId)
            {
                case 1:
                    prop_decVatRate1 = dbRateOfVat;
                    break;
                case 2:
                    prop_decVatRate2 = dbRateOfVat;
                    break;
                case 3:
                    prop_decVatRate3 = dbRateOfVat;
                    break;
                case 4:
                    prop_decVatRate4 = dbRateOfVat;
                    break;
                case 5:
                    prop_decVatRate5 = dbRateOfVat;
                    break;
                case 6:
                    prop_decVatRate6 = dbRateOfVat;
                    break;
                case 7:
                    prop_decVatRate7 = dbRateOfVat;
                    break;
                case 8:
                    prop_decVatRate8 = dbRateOfVat;
                    break;
                default:
                    break;
            }

            // Added after the switch, so the reply is 0000 whether or not a slot was written.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_CURRENCY.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_CURRENCY.RESPONSE_CODE.ToString(),
                "0000");

            return bReturn;
        }

        /// <summary>
        /// Defines one of ten PLU entries: barcode, department, unit price, price limit, quantity
        /// and name. The entry is chosen by PLU_ID, and the handler answers with the process number
        /// and code 0000.
        /// </summary>
        private bool bSetPLU(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            // A request without PLU_ID leaves this at 0, which matches no case below, so nothing
            // is stored.
            int iPluId = 0;
            int iDepartmentId = 0;
            double dbPriceOfOneProduct = 0.0;
            double dbPriceLimit = 0.0;
            double dbQuantityOfProduct = 0.0;
            string strProcessNumber = string.Empty;
            string strPluName = string.Empty;
            string strBarcode = string.Empty;

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.PLU_ID.ToString())
                {
                    // Not guarded: a non-numeric PLU_ID, or DEPARTMENT_ID below, throws
                    // FormatException out of the method.
                    iPluId = int.Parse(item.Value);
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.BARCODE.ToString())
                {
                    strBarcode = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.DEPARTMENT_ID.ToString())
                {
                    iDepartmentId = int.Parse(item.Value);
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.PRICE_OF_ONE_PRODUCT.ToString())
                {
                    try
                    {
                        // The three numeric amounts are parsed with the current culture. A failure
                        // resets the field to 0.0 explicitly instead of rejecting the request.
                        dbPriceOfOneProduct = Convert.ToDouble(item.Value);
                    }
                    catch
                    {
                        dbPriceOfOneProduct = 0.0;
                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.PRICE_LIMIT.ToString())
                {
                    try
                    {
                        dbPriceLimit = Convert.ToDouble(item.Value);
                    }
                    catch
                    {
                        dbPriceLimit = 0.0;
                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.QUANTITY_OF_PRODUCT.ToString())
                {
                    try
                    {
                        dbQuantityOfProduct = Convert.ToDouble(item.Value);
                    }
                    catch
                    {
                        dbQuantityOfProduct = 0.0;
                    }
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_PLU.PLU_NAME.ToString())
                {
                    strPluName = item.Value;
                }
            }

            // A matched entry gets all six properties overwritten, including with defaults (empty
            // string, 0 or 0.0) for fields the request did not carry. For example, PLU_ID "4" with
            // only PLU_NAME set clears entry 4's barcode, department and amounts.
            switch (iPluId)
            {
                case 1:
                    prop_strPluBarcode1 = strBarcode;
                    prop_iPluDepartmentIndex1 = iDepartmentId;
                    prop_decPluPriceOfOneProduct1 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit1 = dbPriceLimit;
                    prop_decPluQuantityOfProduct1 = dbQuantityOfProduct;
                    prop_strPluName1 = strPluName;
                    break;
                case 2:
                    prop_strPluBarcode2 = strBarcode;
                    prop_iPluDepartmentIndex2 = iDepartmentId;
                    prop_decPluPriceOfOneProduct2 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit2 = dbPriceLimit;
                    prop_decPluQuantityOfProduct2 = dbQuantityOfProduct;
                    prop_strPluName2 = strPluName;
                    break;
                case 3:
                    prop_strPluBarcode3 = strBarcode;
                    prop_iPluDepartmentIndex3 = iDepartmentId;
                    prop_decPluPriceOfOneProduct3 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit3 = dbPriceLimit;
                    prop_decPluQuantityOfProduct3 = dbQuantityOfProduct;
                    prop_strPluName3 = strPluName;
                    break;
                case 4:
                    prop_strPluBarcode4 = strBarcode;
                    prop_iPluDepartmentIndex4 = iDepartmentId;
                    prop_decPluPriceOfOneProduct4 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit4 = dbPriceLimit;
                    prop_decPluQuantityOfProduct4 = dbQuantityOfProduct;
                    prop_strPluName4 = strPluName;
                    break;
                case 5:
                    prop_strPluBarcode5 = strBarcode;
                    prop_iPluDepartmentIndex5 = iDepartmentId;
                    prop_decPluPriceOfOneProduct5 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit5 = dbPriceLimit;
                    prop_decPluQuantityOfProduct5 = dbQuantityOfProduct;
                    prop_strPluName5 = strPluName;
                    break;
                case 6:
                    prop_strPluBarcode6 = strBarcode;
                    prop_iPluDepartmentIndex6 = iDepartmentId;
                    prop_decPluPriceOfOneProduct6 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit6 = dbPriceLimit;
                    prop_decPluQuantityOfProduct6 = dbQuantityOfProduct;
                    prop_strPluName6 = strPluName;
                    break;
                case 7:
                    prop_strPluBarcode7 = strBarcode;
                    prop_iPluDepartmentIndex7 = iDepartmentId;
                    prop_decPluPriceOfOneProduct7 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit7 = dbPriceLimit;
                    prop_decPluQuantityOfProduct7 = dbQuantityOfProduct;
                    prop_strPluName7 = strPluName;
                    break;
                case 8:
                    prop_strPluBarcode8 = strBarcode;
                    prop_iPluDepartmentIndex8 = iDepartmentId;
                    prop_decPluPriceOfOneProduct8 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit8 = dbPriceLimit;
                    prop_decPluQuantityOfProduct8 = dbQuantityOfProduct;
                    prop_strPluName8 = strPluName;
                    break;
                case 9:
                    prop_strPluBarcode9 = strBarcode;
                    prop_iPluDepartmentIndex9 = iDepartmentId;
                    prop_decPluPriceOfOneProduct9 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit9 = dbPriceLimit;
                    prop_decPluQuantityOfProduct9 = dbQuantityOfProduct;
                    prop_strPluName9 = strPluName;
                    break;
                case 10:
                    prop_strPluBarcode10 = strBarcode;
                    prop_iPluDepartmentIndex10 = iDepartmentId;
                    prop_decPluPriceOfOneProduct10 = dbPriceOfOneProduct;
                    prop_decPluPriceLimit10 = dbPriceLimit;
                    prop_decPluQuantityOfProduct10 = dbQuantityOfProduct;
                    prop_strPluName10 = strPluName;
                    break;
                // PLU ids other than 1–10, including the default 0, land here and change no PLU
                // entry.
                default:
                    break;
            }

            // The reply is 0000 whether an entry was written or the id was out of range.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_PLU.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_PLU.RESPONSE_CODE.ToString(),
                "0000");

            return bReturn;
        }

        /// <summary>
        /// Stores a whole-number discount percentage and answers with the process number and code
        /// 0000.
        /// </summary>
        private bool bSetDiscountRate(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            int iPercentage = 0;

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_DISCOUNT_RATE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_DISCOUNT_RATE.DISCOUNT_PERCENTAGE.ToString())
                {
                    try
                    {
                        // int.Parse accepts whole numbers only. "15" gives 15, while "12.5" or an
                        // empty value throws, is caught and gives 0.
                        iPercentage = int.Parse(item.Value);
                    }
                    catch
                    {
                        iPercentage = 0;
                    }
                }
            }

            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_DISCOUNT_RATE.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_DISCOUNT_RATE.RESPONSE_CODE.ToString(),
                "0000");

            // Assigned unconditionally after the loop, so a request without DISCOUNT_PERCENTAGE
            // sets the stored rate to 0.
            prop_iDiscountRate = iPercentage;

            return bReturn;
        }

        /// <summary>
        /// Stores a whole-number surcharge percentage and answers with the process number and code
        /// 0000. It follows the same steps as the discount handler.
        /// </summary>
        private bool bSetSurchargeRate(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            int iPercentage = 0;

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_SURCHARGE_RATE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_SET_SURCHARGE_RATE.SURCHARGE_PERCENTAGE.ToString())
                {
                    try
                    {
                        // Non-integer input such as "7.5" fails here and falls back to 0 instead
                        // of being rounded.
                        iPercentage = int.Parse(item.Value);
                    }
                    catch
                    {
                        iPercentage = 0;
                    }
                }
            }

            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_SURCHARGE_RATE.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_SURCHARGE_RATE.RESPONSE_CODE.ToString(),
                "0000");

            // Written whether or not the field was present, so a missing percentage resets the
            // surcharge rate to 0.
            prop_iSurchargeRate = iPercentage;

            return bReturn;
        }

        /// <summary>
        /// Switches to the X screen after checking a cashier password and the supervisor password
        /// against the stored ones. The result is reported through the response code instead of the
        /// bool, which is always true.
        /// </summary>
        private bool bXMode(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            int iCashierId = 0;
            string strCashierPassword = string.Empty;
            string strSupervisorPassword = string.Empty;
            string strCorrectCashierPassword = string.Empty;

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_X_MODE.CASHIER_ID.ToString())
                {
                    // Not guarded: a non-numeric CASHIER_ID throws FormatException out of the
                    // method before any response field is added.
                    iCashierId = int.Parse(item.Value);
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_X_MODE.CASHIER_PASSWORD.ToString())
                {
                    strCashierPassword = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_X_MODE.SUPERVISOR_PASSWORD.ToString())
                {
                    strSupervisorPassword = item.Value;
                }
            }
            // The process number is added before the checks, so it appears in all three outcomes.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER.ToString(),
                strProcessNumber);

            // Only ids 1–4 have stored passwords to compare against. Any other id leaves the
            // expected password at its initial value.
            switch (iCashierId)
            {
                case 1:
                    strCorrectCashierPassword = prop_strCashier1Password;
                    break;
                case 2:
                    strCorrectCashierPassword = prop_strCashier2Password;
                    break;
                case 3:
                    strCorrectCashierPassword = prop_strCashier3Password;
                    break;
                case 4:
                    strCorrectCashierPassword = prop_strCashier4Password;
                    break;
                default:
                    break;
            }

            // The cashier check comes first. A wrong cashier password gives 0081 without the
            // supervisor password being looked at. A correct cashier password with a wrong
            // supervisor password gives 0082, and only when both match is the reply 0000. Both
            // comparisons use the string == operator, which is ordinal and case-sensitive.
            if (strCorrectCashierPassword == strCashierPassword)
            {
                if (prop_strSupervisorPassword == strSupervisorPassword)
                {
                    // The screen changes only on success, so a rejected attempt leaves the
                    // previous screen in place.
                    prop_enumLastScreen = Floppy.DataModel.ENUM_SCREEN.X;
                    prm_xDictionaryResponseFields.Add(
                        FLOPPY_RESPONSE_FIELDS_X_MODE.RESPONSE_CODE.ToString(),
                        "0000");
                }
                else
                {
                    prm_xDictionaryResponseFields.Add(
                        FLOPPY_RESPONSE_FIELDS_X_MODE.RESPONSE_CODE.ToString(),
                        "0082");
                }
            }
            else
            {
                prm_xDictionaryResponseFields.Add(
                    FLOPPY_RESPONSE_FIELDS_X_MODE.RESPONSE_CODE.ToString(),
                    "0081");
            }

            return bReturn;
        }

        /// <summary>
        /// Answers with a snapshot of the daily and cumulative figures without changing any stored
        /// state, so repeated calls return the same numbers until other code updates them.
        /// </summary>
        private bool bXReport(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;

            // Only the process number is read from the request; every other request field is
            // ignored.
            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_X_REPORT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.PROCESS_NUMBER.ToString(),
                strProcessNumber);
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.RESPONSE_CODE.ToString(),
                "0000");

            // Both dates are taken from the local clock at the moment of the call, not from a
            // stored start time. The first has six digits (two-digit year, month, day), and the
            // second adds 24-hour hours and minutes for ten digits in all.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.DAILY_START_DATE.ToString(),
                DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.Z_START_DATE_TIME.ToString(),
                DateTime.Now.ToString("yyMMddHHmm"));
            // Each counter is sent in its default string form from string.Format. The receipt
            // number, Z number, daily and cumulative totals and VAT, and cash in drawer are all
            // read without modification.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.RECEIPT_NUMBER.ToString(),
                string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.Z_NUMBER.ToString(),
                string.Format("{0}", prop_iZNumber));
            // These four totals are added under the Z report field names, while the date, receipt,
            // Z number and cash-in-drawer fields use the X report names.
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_AMOUNT.ToString(),
                string.Format("{0}", prop_lDailyTotalAmount));
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_AMOUNT.ToString(),
                string.Format("{0}", prop_lDailyTotalVat));
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_TOTAL_AMOUNT.ToString(),
                string.Format("{0}", prop_lCumulativeTotalAmount));
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_VAT_AMOUNT.ToString(),
                string.Format("{0}", prop_lCumulativeTotalVat));
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_X_REPORT.CASH_IN_DRAWER.ToString(),
                string.Format("{0}", prop_lCashInDrawer));

            return bReturn;
        }

        /// <summary>
        /// Switches to the Z screen after the same cashier and supervisor password checks as the X
        /// mode handler, with the same codes: 0081 for a wrong cashier password, 0082 for a wrong
        /// supervisor password, and 0000 on success.
        /// </summary>
        private bool bZMode(
            Dictionary<string, string> prm_xDictionaryRequestFields,
            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            int iCashierId = 0;
            string strCashierPassword = string.Empty;
            string strSupervisorPassword = string.Empty;
            string strCorrectCashierPassword = string.Empty;

            foreach (var item in prm_xDictionaryRequestFields)
            {
                if (item.Key == FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_Z_MODE.CASHIER_ID.ToString())
                {
                    // Not guarded: a non-numeric CASHIER_ID throws out of the method before any
                    // response field is added.
                    iCashierId = int.Parse(item.Value);
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_Z_MODE.CASHIER_PASSWORD.ToString())
                {
                    strCashierPassword = item.Value;
                }
                else if (item.Key == FLOPPY_REQUEST_FIELDS_Z_MODE.SUPERVISOR_PASSWORD.ToString())
                {
                    strSupervisorPassword = item.Value;
                }
            }
            prm_xDictionaryResponseFields.Add(
                FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER.ToString(),
                strProcessNumber);

            // Cashier ids 1–4 pick their stored password. Other ids leave the expected password as
            // initialised above.
            switch (iCashierId)
            {
                case 1:
                    strCorrectCashierPassword = prop_strCashier1Password;
                    break;
                case 2:
                    strCorrectCashierPassword = prop_strCashier2Password;
                    break;
                case 3:
                    strCorrectCashierPassword = prop_strCashier3Password;
                    break;
                case 4:
                    strCorrectCashierPassword = prop_strCashier4Password;
                    break;
                default:
                    break;
            }

            // A cashier mismatch is reported before the supervisor password is compared, so it
            // takes precedence over a supervisor mismatch.
            if (strCorrectCashierPassword == strCashierPassword)
            {
                if (prop_strSupervisorPassword == strSupervisorPassword)
                {
                    // The screen is set to Z only when both passwords match. A failed attempt
                    // leaves the previous screen unchanged.
                    prop_enumLastScreen = Floppy.DataModel.ENUM_SCREEN.Z;
                    prm_xDictionaryResponseFields.Add(
                        FLOPPY_RESPONSE_FIELDS_Z_MODE.RESPONSE_CODE.ToString(),
                        "0000");
                }
                else
                {
                    prm_xDictionaryResponseFields.Add(
                        FLOPPY_RESPONSE_FIELDS_Z_MODE.RESPONSE_CODE.ToString(),
                        "0082");
                }
            }
            else
            {
                prm_xDictionaryResponseFields.Add(
                    FLOPPY_RESPONSE_FIELDS_Z_MODE.RESPONSE_CODE.ToString(),
                    "0081");
            }

            return bReturn;
        }
    }
}
