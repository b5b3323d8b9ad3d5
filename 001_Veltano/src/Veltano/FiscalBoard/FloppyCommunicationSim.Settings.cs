/*
 * Simulates the settings side of a fiscal board. Each handler takes a request dictionary, whose
 * keys are enum member names and whose values are strings, and builds a fresh reply dictionary
 * keyed by the matching response enum names. Every handler walks the request once and echoes the
 * process number back. It also adds a four-digit response code. The setters write into the class's
 * shared properties, which later calls read: bSetCashier and bSetSupervisor store the passwords
 * that bSetMode checks, and bGetEventLogList reports whatever event properties are currently held.
 * Every handler returns true, so failure shows either as a code other than "0000" or as an
 * exception from a parse that has no catch.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using static Veltano.DataTypes.Enums;
using Veltano.DataTypes;

#endregion // #region Using Statements

#region Source Code

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        /// <summary>
        /// Answers an event-log request from the one event held in the prop_strEvent* properties.
        /// The request reaches the reply only through the process number that is echoed back, so
        /// repeated calls return the same event until those properties change.
        /// </summary>
        private bool bGetEventLogList(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // bResult is never set to false in any handler here, so every method in this file
            // returns true and the reply's response code is the only success signal.
            bool bResult = true;
            // A new reply dictionary is made on every call. Its fields are added with Add, which
            // would throw on a repeated key, so each response field below appears exactly once.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            int iMode = 0;
            DateTime dtDate = DateTime.MinValue;
            string strNoOfProcesses = string.Empty;
            // Request keys are compared with the enum member names that ToString produces. A key
            // must match a member name exactly, case included, and keys that match no member are
            // skipped.
            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST.PROCESS_NUMBER).ToString())
                {
                    // Kept as raw text, not parsed, so whatever was sent is echoed back in
                    // PROCESS_NUMBER, including an empty string when the field is absent.
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST.MODE).ToString())
                {
                    // The mode is a number ("00", "01", ...), as FiscalBoardManager sends it. The
                    // date and time below use an unguarded DateTime.Parse, so a malformed value
                    // throws out of the method before any reply field is added.
                    int.TryParse(prmKeyValuePair.Value, out iMode);
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST.PROCESS_DATE).ToString())
                {
                    dtDate = DateTime.Parse(prmKeyValuePair.Value);
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST.PROCESS_TIME).ToString())
                {
                    dtDate = DateTime.Parse(prmKeyValuePair.Value);
                }
            }

            // Reply fields are filled from the stored event properties in a fixed order. A
            // property that is null goes into the reply as a null value, except for date and time,
            // which get the fallbacks below.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_ID).ToString(), prop_strEventId);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_DATA).ToString(), prop_strEventData);
            // An event with no saved date and time is dated now.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_DATE).ToString(), prop_strEventDate ?? DateTime.Now.ToString("yyMMdd"));
            // The time fallback is six digits, with hours on a 24-hour clock. Date and time come
            // from two separate DateTime.Now reads, so only the missing one is generated.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_TIME).ToString(), prop_strEventTime ?? DateTime.Now.ToString("HHmmss"));
            // Type, description, priority, source, cash register mode and cashier name pass
            // through unchanged, with no formatting or default applied.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_TYPE).ToString(), prop_strEventType);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_DESCRIPTION).ToString(), prop_strEventDescription);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_PRIORITY).ToString(), prop_strEventPriority);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_SOURCE).ToString(), prop_strEventSource);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_CASH_REGISTER_MODE).ToString(), prop_strEventCashRegisterMode);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_CASHIER_NAME).ToString(), prop_strEventCashierName);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            // The event-log reply always carries code 0000, whatever the request held.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.RESPONSE_CODE).ToString(), "0000");

            return bResult;
        }
        /// <summary>
        /// Grants entry to the SET screen only when two checks pass. The cashier password must
        /// match the stored password of the cashier named by CASHIER_ID, and the supervisor
        /// password must match the stored one. Both were stored earlier by bSetCashier and
        /// bSetSupervisor.
        /// </summary>
        private bool bSetMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            // A new reply per call. Nothing from an earlier reply carries over, only the shared
            // properties do.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strNoOfProcesses = string.Empty;
            int iCashierId = 0;
            string strCashierPassword = string.Empty;
            string strSupervisorPassword = string.Empty;
            string strValidCashierPassword = string.Empty;

            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_MODE.CASHIER_ID).ToString())
                {
                    // Unlike the id parsing in the other handlers, this int.Parse has no catch, so
                    // a non-numeric or overflowing CASHIER_ID throws out of the method.
                    iCashierId = int.Parse(prmKeyValuePair.Value);
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_MODE.CASHIER_PASSWORD).ToString())
                {
                    strCashierPassword = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_MODE.SUPERVISOR_PASSWORD).ToString())
                {
                    strSupervisorPassword = prmKeyValuePair.Value;
                }
            }

            // The process number is added before the password checks, so it is in the reply
            // whichever response code follows.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            // Ids 1 to 4 select that cashier's stored password. Any other id leaves the expected
            // password at its initial empty string.
            switch (iCashierId)
            {
                case 1:
                    strValidCashierPassword = prop_strCashier1Password;
                    break;
                case 2:
                    strValidCashierPassword = prop_strCashier2Password;
                    break;
                case 3:
                    strValidCashierPassword = prop_strCashier3Password;
                    break;
                case 4:
                    strValidCashierPassword = prop_strCashier4Password;
                    break;
            }
            // String == is an exact, case-sensitive ordinal comparison. The cashier check comes
            // first, so a request with both passwords wrong gets 0081, not 0082.
            if (strValidCashierPassword == strCashierPassword)
            {
                // The one stored supervisor password is shared by all four cashiers.
                if (prop_strSupervisorPassword == strSupervisorPassword)
                {
                    // Only this fully successful path records SET as the last screen. Both failure
                    // codes leave prop_enumLastScreen as it was.
                    prop_enumLastScreen = Veltano.Floppy.DataModel.ENUM_SCREEN.SET;
                    prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_MODE.RESPONSE_CODE).ToString(), "0000");
                }
                else
                {
                    // 0082: the cashier password was accepted but the supervisor password differs.
                    prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_MODE.RESPONSE_CODE).ToString(), "0082");
                }
            }
            else
            {
                // 0081: the cashier password did not match, and the supervisor password is never
                // examined on this path.
                prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_MODE.RESPONSE_CODE).ToString(), "0081");
            }

            return bResult;
        }
        /// <summary>
        /// Stores the requested display brightness and always replies 0000. No range check is made
        /// on the value here.
        /// </summary>
        private bool bSetDisplayBrightness(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strNoOfProcesses = string.Empty;
            int iDisplayBrightness = 0;

            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DISPLAY_BRIGHTNESS.DISPLAY_BRIGHTNESS).ToString())
                {
                    // A non-numeric or overflowing value is swallowed and leaves
                    // iDisplayBrightness at 0. For example, "abc" and an absent field both end up
                    // storing 0 while the reply still says 0000.
                    try
                    {
                        // int.Parse accepts a leading sign and surrounding white space, so " 7 "
                        // gives 7 and "-3" gives -3, and either is stored as given.
                        iDisplayBrightness = int.Parse(prmKeyValuePair.Value);
                    }
                    catch
                    {
                    }
                }
            }

            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.RESPONSE_CODE).ToString(), "0000");

            // Assigned unconditionally after the reply is built, so every call overwrites the
            // previous brightness, even a call that carried no brightness field.
            prop_iDisplayBrightness = iDisplayBrightness;

            return bResult;
        }
        /// <summary>
        /// Follows the same parse-and-store pattern as bSetDisplayBrightness, with the result going
        /// to prop_iPrinterIntensity.
        /// </summary>
        private bool bSetPrinterIntensity(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strNoOfProcesses = string.Empty;
            int iPrinterIntensity = 0;

            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_PRINTER_INTENSITY.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_PRINTER_INTENSITY.PRINTER_INTENSITY).ToString())
                {
                    // A bad value falls back to 0. For example, "5x" stores 0, while "12" stores
                    // 12.
                    try
                    {
                        iPrinterIntensity = int.Parse(prmKeyValuePair.Value);
                    }
                    catch
                    {
                    }
                }
            }

            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.RESPONSE_CODE).ToString(), "0000");

            // Overwritten on every call, so a request without an intensity field resets the stored
            // intensity to 0.
            prop_iPrinterIntensity = iPrinterIntensity;

            return bResult;
        }
        /// <summary>
        /// Writes one of 36 department slots, each holding a VAT index, a name, a unit price and a
        /// price limit, chosen by DEPARTMENT_ID. The reply is 0000 and is built before anything is
        /// stored.
        /// </summary>
        private bool bSetDepartment(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            int iDepartmentID = 0;
            int iVatID = 0;
            string strPriceOfOneProduct = string.Empty;
            string strPriceLimit = string.Empty;
            string strDepartmentName = string.Empty;
            string strNoOfProcesses = string.Empty;

            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.DEPARTMENT_ID).ToString())
                {
                    // A non-numeric or overflowing id is swallowed and leaves iDepartmentID at 0,
                    // which the switch below maps to the first slot.
                    try
                    {
                        iDepartmentID = int.Parse(prmKeyValuePair.Value);
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.DEPARTMENT_NAME).ToString())
                {
                    try
                    {
                        strDepartmentName = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.VAT_ID).ToString())
                {
                    try
                    {
                        // A bad VAT id likewise leaves 0, and that 0 is what gets stored as the
                        // slot's VAT index.
                        iVatID = int.Parse(prmKeyValuePair.Value);
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.PRICE_LIMIT).ToString())
                {
                    try
                    {
                        // Both prices are kept as text here and only converted to numbers inside
                        // the switch.
                        strPriceLimit = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.PRICE_OF_ONE_PRODUCT).ToString())
                {
                    try
                    {
                        strPriceOfOneProduct = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
            }

            // Both reply fields are added before the switch, so the code is 0000 even when the id
            // matches no case and nothing is stored.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DEPARTMENT.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DEPARTMENT.RESPONSE_CODE).ToString(), "0000");

            // Request ids are zero-based while property suffixes start at 1. Id 0 fills slot 1, id
            // 4 fills slot 5 and id 35 fills slot 36. An id below 0 or above 35 matches no case
            // and changes nothing.
            switch (iDepartmentID)
            {
                case 0:
                    // VAT index and name are written before the price conversions. If a conversion
                    // throws, these two are already updated while both prices keep their old
                    // values.
                    prop_iDepartmentVatIndex1 = iVatID;
                    prop_strDepartmentName1 = strDepartmentName;
                    prop_decDepartmentPrice1 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation1 = Convert.ToDouble(strPriceLimit);
                    break;
                // Each remaining case repeats this four-property write for the next slot. Adding a
                // department therefore needs a new case plus four new properties.
                case 1:
                    prop_iDepartmentVatIndex2 = iVatID;
                    prop_strDepartmentName2 = strDepartmentName;
                    prop_decDepartmentPrice2 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation2 = Convert.ToDouble(strPriceLimit);
                    break;
                case 2:
                    prop_iDepartmentVatIndex3 = iVatID;
                    prop_strDepartmentName3 = strDepartmentName;
                    prop_decDepartmentPrice3 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation3 = Convert.ToDouble(strPriceLimit);
                    break;
                case 3:
                    prop_iDepartmentVatIndex4 = iVatID;
                    prop_strDepartmentName4 = strDepartmentName;
                    prop_decDepartmentPrice4 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation4 = Convert.ToDouble(strPriceLimit);
                    break;
                case 4:
                    prop_iDepartmentVatIndex5 = iVatID;
                    prop_strDepartmentName5 = strDepartmentName;
                    prop_decDepartmentPrice5 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation5 = Convert.ToDouble(strPriceLimit);
                    break;
                case 5:
                    prop_iDepartmentVatIndex6 = iVatID;
                    prop_strDepartmentName6 = strDepartmentName;
                    prop_decDepartmentPrice6 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation6 = Convert.ToDouble(strPriceLimit);
                    break;
                case 6:
                    prop_iDepartmentVatIndex7 = iVatID;
                    prop_strDepartmentName7 = strDepartmentName;
                    prop_decDepartmentPrice7 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation7 = Convert.ToDouble(strPriceLimit);
                    break;
                case 7:
                    prop_iDepartmentVatIndex8 = iVatID;
                    prop_strDepartmentName8 = strDepartmentName;
                    prop_decDepartmentPrice8 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation8 = Convert.ToDouble(strPriceLimit);
                    break;
                case 8:
                    prop_iDepartmentVatIndex9 = iVatID;
                    prop_strDepartmentName9 = strDepartmentName;
                    prop_decDepartmentPrice9 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation9 = Convert.ToDouble(strPriceLimit);
                    break;
                case 9:
                    prop_iDepartmentVatIndex10 = iVatID;
                    prop_strDepartmentName10 = strDepartmentName;
                    prop_decDepartmentPrice10 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation10 = Convert.ToDouble(strPriceLimit);
                    break;
                case 10:
                    prop_iDepartmentVatIndex11 = iVatID;
                    prop_strDepartmentName11 = strDepartmentName;
                    prop_decDepartmentPrice11 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation11 = Convert.ToDouble(strPriceLimit);
                    break;
                case 11:
                    prop_iDepartmentVatIndex12 = iVatID;
                    prop_strDepartmentName12 = strDepartmentName;
                    prop_decDepartmentPrice12 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation12 = Convert.ToDouble(strPriceLimit);
                    break;
                case 12:
                    prop_iDepartmentVatIndex13 = iVatID;
                    prop_strDepartmentName13 = strDepartmentName;
                    prop_decDepartmentPrice13 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation13 = Convert.ToDouble(strPriceLimit);
                    break;
                case 13:
                    prop_iDepartmentVatIndex14 = iVatID;
                    prop_strDepartmentName14 = strDepartmentName;
                    prop_decDepartmentPrice14 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation14 = Convert.ToDouble(strPriceLimit);
                    break;
                case 14:
                    prop_iDepartmentVatIndex15 = iVatID;
                    prop_strDepartmentName15 = strDepartmentName;
                    prop_decDepartmentPrice15 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation15 = Convert.ToDouble(strPriceLimit);
                    break;
                case 15:
                    prop_iDepartmentVatIndex16 = iVatID;
                    prop_strDepartmentName16 = strDepartmentName;
                    prop_decDepartmentPrice16 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation16 = Convert.ToDouble(strPriceLimit);
                    break;
                case 16:
                    prop_iDepartmentVatIndex17 = iVatID;
                    prop_strDepartmentName17 = strDepartmentName;
                    prop_decDepartmentPrice17 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation17 = Convert.ToDouble(strPriceLimit);
                    break;
                case 17:
                    prop_iDepartmentVatIndex18 = iVatID;
                    prop_strDepartmentName18 = strDepartmentName;
                    prop_decDepartmentPrice18 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation18 = Convert.ToDouble(strPriceLimit);
                    break;
                case 18:
                    prop_iDepartmentVatIndex19 = iVatID;
                    prop_strDepartmentName19 = strDepartmentName;
                    prop_decDepartmentPrice19 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation19 = Convert.ToDouble(strPriceLimit);
                    break;
                case 19:
                    prop_iDepartmentVatIndex20 = iVatID;
                    prop_strDepartmentName20 = strDepartmentName;
                    prop_decDepartmentPrice20 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation20 = Convert.ToDouble(strPriceLimit);
                    break;
                case 20:
                    prop_iDepartmentVatIndex21 = iVatID;
                    prop_strDepartmentName21 = strDepartmentName;
                    prop_decDepartmentPrice21 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation21 = Convert.ToDouble(strPriceLimit);
                    break;
                case 21:
                    prop_iDepartmentVatIndex22 = iVatID;
                    prop_strDepartmentName22 = strDepartmentName;
                    prop_decDepartmentPrice22 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation22 = Convert.ToDouble(strPriceLimit);
                    break;
                case 22:
                    prop_iDepartmentVatIndex23 = iVatID;
                    prop_strDepartmentName23 = strDepartmentName;
                    prop_decDepartmentPrice23 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation23 = Convert.ToDouble(strPriceLimit);
                    break;
                case 23:
                    prop_iDepartmentVatIndex24 = iVatID;
                    prop_strDepartmentName24 = strDepartmentName;
                    prop_decDepartmentPrice24 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation24 = Convert.ToDouble(strPriceLimit);
                    break;
                case 24:
                    prop_iDepartmentVatIndex25 = iVatID;
                    prop_strDepartmentName25 = strDepartmentName;
                    prop_decDepartmentPrice25 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation25 = Convert.ToDouble(strPriceLimit);
                    break;
                case 25:
                    prop_iDepartmentVatIndex26 = iVatID;
                    prop_strDepartmentName26 = strDepartmentName;
                    prop_decDepartmentPrice26 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation26 = Convert.ToDouble(strPriceLimit);
                    break;
                case 26:
                    prop_iDepartmentVatIndex27 = iVatID;
                    prop_strDepartmentName27 = strDepartmentName;
                    prop_decDepartmentPrice27 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation27 = Convert.ToDouble(strPriceLimit);
                    break;
                case 27:
                    prop_iDepartmentVatIndex28 = iVatID;
                    prop_strDepartmentName28 = strDepartmentName;
                    prop_decDepartmentPrice28 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation28 = Convert.ToDouble(strPriceLimit);
                    break;
                case 28:
                    prop_iDepartmentVatIndex29 = iVatID;
                    prop_strDepartmentName29 = strDepartmentName;
                    prop_decDepartmentPrice29 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation29 = Convert.ToDouble(strPriceLimit);
                    break;
                case 29:
                    prop_iDepartmentVatIndex30 = iVatID;
                    prop_strDepartmentName30 = strDepartmentName;
                    prop_decDepartmentPrice30 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation30 = Convert.ToDouble(strPriceLimit);
                    break;
                case 30:
                    prop_iDepartmentVatIndex31 = iVatID;
                    prop_strDepartmentName31 = strDepartmentName;
                    prop_decDepartmentPrice31 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation31 = Convert.ToDouble(strPriceLimit);
                    break;
                case 31:
                    prop_iDepartmentVatIndex32 = iVatID;
                    prop_strDepartmentName32 = strDepartmentName;
                    prop_decDepartmentPrice32 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation32 = Convert.ToDouble(strPriceLimit);
                    break;
                case 32:
                    prop_iDepartmentVatIndex33 = iVatID;
                    prop_strDepartmentName33 = strDepartmentName;
                    prop_decDepartmentPrice33 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation33 = Convert.ToDouble(strPriceLimit);
                    break;
                case 33:
                    prop_iDepartmentVatIndex34 = iVatID;
                    prop_strDepartmentName34 = strDepartmentName;
                    prop_decDepartmentPrice34 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation34 = Convert.ToDouble(strPriceLimit);
                    break;
                case 34:
                    prop_iDepartmentVatIndex35 = iVatID;
                    prop_strDepartmentName35 = strDepartmentName;
                    prop_decDepartmentPrice35 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation35 = Convert.ToDouble(strPriceLimit);
                    break;
                case 35:
                    prop_iDepartmentVatIndex36 = iVatID;
                    prop_strDepartmentName36 = strDepartmentName;
                    prop_decDepartmentPrice36 = Convert.ToDouble(strPriceOfOneProduct);
                    prop_decDepartmentPriceLimitation36 = Convert.ToDouble(strPriceLimit);
                    break;
            }
            // Returns true even when the id matched no case.
            return bResult;
        }
        /// <summary>
        /// Stores the name and password of one of four cashiers. bSetMode later compares a login
        /// attempt against the password saved here.
        /// </summary>
        private bool bSetCashier(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strNoOfProcesses = string.Empty;
            // Defaults to 1, so a request without CASHIER_ID, or with one that fails to parse,
            // updates cashier 1.
            int iCashierID = 1;
            string strCashierName = string.Empty;
            // Name and password start empty and are written unconditionally below. A request that
            // omits either field therefore overwrites the stored value with an empty string.
            string strCashierPassword = string.Empty;

            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_CASHIER.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_ID).ToString())
                {
                    try
                    {
                        iCashierID = int.Parse(prmKeyValuePair.Value);
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_NAME).ToString())
                {
                    try
                    {
                        strCashierName = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_PASSWORD).ToString())
                {
                    try
                    {
                        strCashierPassword = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
            }

            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.RESPONSE_CODE).ToString(), "0000");

            // Ids 1 to 4 map directly to the four cashier slots, with no zero-based offset, unlike
            // departments. Any other id stores nothing, while the reply added above still says
            // 0000.
            switch (iCashierID)
            {
                case 1:
                    prop_strCashier1Name = strCashierName;
                    prop_strCashier1Password = strCashierPassword;
                    break;
                case 2:
                    prop_strCashier2Name = strCashierName;
                    prop_strCashier2Password = strCashierPassword;
                    break;
                case 3:
                    prop_strCashier3Name = strCashierName;
                    prop_strCashier3Password = strCashierPassword;
                    break;
                case 4:
                    prop_strCashier4Name = strCashierName;
                    prop_strCashier4Password = strCashierPassword;
                    break;
            }

            return bResult;
        }
        /// <summary>
        /// Replaces the single supervisor password that bSetMode checks for every cashier.
        /// </summary>
        private bool bSetSupervisor(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strNoOfProcesses = string.Empty;
            string strSupervisorPassword = string.Empty;

            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.SUPERVISOR_PASSWORD).ToString())
                {
                    try
                    {
                        strSupervisorPassword = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
            }

            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            // The reply is always 0000, even when no password field was sent.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.RESPONSE_CODE).ToString(), "0000");

            // Assigned unconditionally, so a request without SUPERVISOR_PASSWORD stores an empty
            // string as the supervisor password.
            prop_strSupervisorPassword = strSupervisorPassword;

            return bResult;
        }
        private bool bSetRecieptHeader(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strNoOfProcesses = string.Empty;

            // Each line is written as soon as its key is seen. Header lines the request omits keep
            // their earlier values, unlike bSetCashier, which blanks fields that are absent.
            foreach (KeyValuePair<string, string> prmKeyValuePair in prm_xDictionaryRequestFields)
            {
                if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.PROCESS_NUMBER).ToString())
                {
                    strNoOfProcesses = prmKeyValuePair.Value;
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE1).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine1 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE2).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine2 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE3).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine3 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE4).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine4 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE5).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine5 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE6).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine6 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE7).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine7 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE8).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine8 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE9).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine9 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
                else if (prmKeyValuePair.Key == (FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE10).ToString())
                {
                    try
                    {
                        prop_strReceiptHeaderLine10 = prmKeyValuePair.Value;
                    }
                    catch
                    {
                    }
                }
            }

            // The reply is 0000 whichever lines were sent, including none.
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_HEADER.PROCESS_NUMBER).ToString(), strNoOfProcesses);
            prm_xDictionaryResponseFields.Add((FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_HEADER.RESPONSE_CODE).ToString(), "0000");

            return bResult;
        }
    }
}
#endregion // #region Source Code
