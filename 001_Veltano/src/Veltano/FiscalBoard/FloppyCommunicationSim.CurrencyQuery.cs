/*
 * Answers a simulated "get currency" request by reading a process number and a currency index from
 * the request's named fields and returning the settings of one of nine currency slots held on this
 * partial class. Request and response fields are plain string dictionaries keyed by enum member
 * names, so both sides must use the same enum names for a lookup to match. The process number is
 * always echoed back, and the outcome is reported through a response-code field rather than
 * through the boolean return value. Slot values come from per-slot properties, so whatever was
 * last stored in those properties is what this query returns.
 */
using Enums = Veltano.DataTypes.Enums;
using System;
using System.IO.Ports;
using System.Collections.Generic;


namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        /// <summary>
        /// Builds the response from the request fields in one pass and never throws for a missing
        /// or unknown index; a null request dictionary would fail in the foreach, since it is not
        /// checked.
        /// </summary>
        private bool bGetCurrency(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Never changes from true on any path, so callers must inspect the RESPONSE_CODE entry
            // to tell success from failure.
            bool responseResult = true;

            // Assigned before anything else so every return path hands back a fresh dictionary
            // owned by the caller, even when the request carries no usable fields.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            // Both default to empty so a request missing either key behaves the same as one
            // sending an empty value.
            string currencyIndex = string.Empty;
            string processNumber = string.Empty;

            // Keys are compared against the enum member names produced by ToString, so the match
            // is exact and case-sensitive; any other request keys are ignored.
            foreach (var pair in prm_xDictionaryRequestFields)
            {
                // Both lookups use the request enum, so a key spelled differently from the enum
                // member name leaves the matching variable empty.
                if (pair.Key == (Enums.FLOPPY_REQUEST_FIELDS_GET_CURRENCY.PROCESS_NUMBER).ToString())
                    processNumber = pair.Value;
                else if (pair.Key == (Enums.FLOPPY_REQUEST_FIELDS_GET_CURRENCY.CURRENCY_INDEX).ToString())
                    currencyIndex = pair.Value;
            }
            // Echoed unconditionally, even when the index is missing, so the caller can pair the
            // reply with its request; an absent process number is echoed as an empty string.
            prm_xDictionaryResponseFields.Add((Enums.FLOPPY_REQUEST_FIELDS_GET_CURRENCY.PROCESS_NUMBER).ToString(), processNumber);

            // An empty or missing index skips the slot lookup entirely and takes the error branch
            // below.
            if (!string.IsNullOrEmpty(currencyIndex))
            {
                // Matching is exact string comparison on "1" through "9", so values such as "01",
                // " 1" or "10" select no slot and add no currency fields.
                switch (currencyIndex)
                {
                    // Each case adds the same six keys from one slot's properties, so a response
                    // for any valid index always has the same shape; only the property suffix
                    // differs between cases.
                    case "1":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}",prop_strCurrencyName1));
                        // The decimal rate is turned into text by string.Format with the current
                        // culture, so a rate of 1.5 becomes "1.5" or "1,5" depending on the
                        // machine's decimal separator.
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency1)); 
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode1));
                        // The CURRENCY_NUMBER field is filled from the slot's Symbol property, so
                        // whatever was stored there is what a caller reads back under that key.
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol1)); 
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign1)); 
                        // Formatting a string through "{0}" turns a null property into an empty
                        // string, so an unset slot returns empty values rather than missing keys.
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection1));
                        break;
                    // Slot 2 mirrors slot 1; when adding a field, every case must be extended the
                    // same way or responses will differ by index.
                    case "2":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName2));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency2));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode2));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol2));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign2));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection2));
                        break;
                    case "3":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName3));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency3));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode3));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol3));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign3));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection3));
                        break;
                    // Adding a key twice inside one case would make Dictionary.Add throw, so each
                    // response key may appear only once per case.
                    case "4":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName4));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency4));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode4));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol4));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign4));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection4));
                        break;
                    case "5":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName5));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency5));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode5));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol5));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign5));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection5));
                        break;
                    // Same six-field pattern for slot 6; the field order matches the other cases.
                    case "6":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName6));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency6));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode6));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol6));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign6));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection6));
                        break;
                    case "7":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName7));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency7));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode7));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol7));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign7));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection7));
                        break;
                    // Same six-field pattern for slot 8, reading only the properties with suffix
                    // 8.
                    case "8":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName8));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency8));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode8));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol8));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign8));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection8));
                        break;
                    // Highest slot the switch knows; supporting more slots means adding further
                    // cases here and the matching properties on the class.
                    case "9":
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NAME).ToString(), string.Format("{0}", prop_strCurrencyName9));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_RATE).ToString(), string.Format("{0}", prop_decRateOfCurrency9));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_CODE).ToString(), string.Format("{0}", prop_strCurrencyCode9));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_NUMBER).ToString(), string.Format("{0}", prop_strCurrencySymbol9));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN).ToString(), string.Format("{0}", prop_strCurrencySign9));
                        prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.CURRENCY_SIGN_POSITION).ToString(), string.Format("{0}", prop_strCurrencySignDirection9));
                        // After any case, or after no case matched, control falls through to the
                        // success code below.
                        break;
                }
                // Added whenever the index is non-empty, including values outside 1 to 9 that
                // matched no case, so such a reply carries only the process number and this code.
                prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.RESPONSE_CODE).ToString(), "0000");
            }
            else
            {
                // Sent when no index value was supplied, alongside the echoed process number and
                // without any currency fields.
                prm_xDictionaryResponseFields.Add((Enums.FLOPPY_RESPONSE_FIELDS_GET_CURRENCY.RESPONSE_CODE).ToString(), "0012");
            }
            // Always true; the response dictionary carries the real result.
            return responseResult;
        }
    }
}
