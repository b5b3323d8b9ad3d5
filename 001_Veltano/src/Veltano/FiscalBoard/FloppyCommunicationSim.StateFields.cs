/*
 * Exposes the class's working state as private typed properties, each bound to one string key
 * passed to vSetFiledValue and strGetFiledValue. Setters write the value as text: integers through
 * string.Format, strings unchanged. Getters read the text back, parse it with int.Parse or
 * long.Parse where the type is numeric, and treat any exception as missing data. On failure a
 * getter writes its fallback text under the same key and returns the fallback, so reading a
 * property can change what is stored. The properties form groups: receipt and last-item figures,
 * display and printer settings, identity strings, an event record, cashier names and passwords,
 * ten receipt header lines and five footer lines, VAT amounts for slots 1 through 8, daily and
 * cumulative totals, barcode types 20 through 29, and department VAT indexes 1 through 14.
 */
using System;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
#region VARS
        /// <summary>
        /// Holds a whole-number amount under "ReceiptTotalPayment". There is no unit or scale
        /// handling here, so any decimal placement is up to callers. Every long property below
        /// follows the same write-format, read-parse, fall-back-to-zero cycle.
        /// </summary>
        long prop_lReceiptTotalPayment
        {
            set
            {
                // For a long, string.Format("{0}", value) gives plain digits, with a leading minus
                // for negatives and no group separators. For example, 12550 is written as "12550",
                // which long.Parse on the read side accepts again.
                vSetFiledValue("ReceiptTotalPayment", string.Format("{0}", value));
            }
            get
            {
                // The bare catch covers a throw from strGetFiledValue as well as every long.Parse
                // failure. A null string raises ArgumentNullException, "12,50" raises
                // FormatException, and "99999999999999999999" is above long.MaxValue and raises
                // OverflowException.
                try
                {
                    return long.Parse(strGetFiledValue("ReceiptTotalPayment"));
                }
                catch
                {
                    // After any such failure the key is rewritten to "0" before the getter
                    // returns. If vSetFiledValue throws here, that exception is not caught and
                    // leaves the getter.
                    vSetFiledValue("ReceiptTotalPayment", string.Format("{0}", 0));
                }
                // Reached only through the catch, because the try block returns directly when
                // parsing succeeds.
                return 0;
            }
        }
        /// <summary>
        /// Stores an identifier as a long under "LastDepartmentId". A stored "7" reads back as 7. A
        /// stored empty string fails with FormatException, so the key becomes "0" and 0 is
        /// returned.
        /// </summary>
        long prop_lLastDepartmentId
        {
            set
            {
                vSetFiledValue("LastDepartmentId", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("LastDepartmentId"));
                }
                catch
                {
                    vSetFiledValue("LastDepartmentId", string.Format("{0}", 0));
                }
                return 0;
            }
        }
        /// <summary>
        /// Same long round trip under "LastPluId". The setter accepts any long, including zero and
        /// negatives, because no range check is done here.
        /// </summary>
        long prop_lLastPluId
        {
            set
            {
                vSetFiledValue("LastPluId", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("LastPluId"));
                }
                catch
                {
                    vSetFiledValue("LastPluId", string.Format("{0}", 0));
                }
                return 0;
            }
        }
        /// <summary>
        /// Stored as an integer, so a decimal string cannot be read back. long.Parse uses the
        /// Integer number style, which rejects a decimal point: "12.50" throws FormatException, the
        /// key is reset to "0", and 0 is returned.
        /// </summary>
        long prop_lLastProductPrice
        {
            set
            {
                vSetFiledValue("LastProductPrice", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("LastProductPrice"));
                }
                catch
                {
                    vSetFiledValue("LastProductPrice", string.Format("{0}", 0));
                }
                return 0;
            }
        }
        /// <summary>
        /// Whole-number value under "LastProductVat", with the same zero fallback as the other long
        /// properties.
        /// </summary>
        long prop_lLastProductVat
        {
            set
            {
                vSetFiledValue("LastProductVat", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("LastProductVat"));
                }
                catch
                {
                    vSetFiledValue("LastProductVat", string.Format("{0}", 0));
                }
                return 0;
            }
        }
        /// <summary>
        /// Stored as an int, so the readable range is int.MinValue to int.MaxValue. A stored
        /// "2147483648" overflows int.Parse, the key is reset to "0", and 0 is returned. The setter
        /// writes any int without clamping.
        /// </summary>
        int prop_iDisplayBrightness
        {
            set
            {
                vSetFiledValue("DisplayBrightness", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    // int.Parse in its default Integer style allows leading and trailing white
                    // space and a leading sign. As a result, " 5 " reads as 5 and "-3" reads as -3
                    // without reaching the fallback.
                    return int.Parse(strGetFiledValue("DisplayBrightness"));
                }
                catch
                {
                    vSetFiledValue("DisplayBrightness", string.Format("{0}", 0));
                }
                return 0;
            }
        }
        /// <summary>
        /// Int setting under "PrinterIntensity". It is read and reset exactly like
        /// DisplayBrightness, and no valid range is enforced in this code.
        /// </summary>
        int prop_iPrinterIntensity
        {
            set
            {
                vSetFiledValue("PrinterIntensity", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("PrinterIntensity"));
                }
                catch
                {
                    vSetFiledValue("PrinterIntensity", string.Format("{0}", 0));
                }
                return 0;
            }
        }
        /// <summary>
        /// A string property, so nothing is parsed. The catch runs only if strGetFiledValue itself
        /// throws. A null that strGetFiledValue returns without throwing is passed through to the
        /// caller unchanged.
        /// </summary>
        string prop_strIdleMessage
        {
            set
            {
                vSetFiledValue("IdleMessage", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("IdleMessage");
                }
                catch
                {
                    // The fallback written back for a failed read is the empty string, and it is
                    // the same value the getter returns.
                    vSetFiledValue("IdleMessage", "");
                }
                return "";
            }
        }

        /// <summary>
        /// Unlike the daily and cumulative totals further down, this amount is kept as free text.
        /// It is neither formatted on write nor parsed on read, so a non-numeric value is stored
        /// and returned as given.
        /// </summary>
        string prop_strRevolvingTotalAmount
        {
            set
            {
                vSetFiledValue("RevolvingTotalAmount", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("RevolvingTotalAmount");
                }
                catch
                {
                    vSetFiledValue("RevolvingTotalAmount", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Text counterpart to RevolvingTotalAmount with the same empty-string fallback. Nothing
        /// here checks that the two values agree with each other.
        /// </summary>
        string prop_strRevolvingVatAmount
        {
            set
            {
                vSetFiledValue("RevolvingVatAmount", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("RevolvingVatAmount");
                }
                catch
                {
                    vSetFiledValue("RevolvingVatAmount", "");
                }
                return "";
            }
        }
        /// <summary>
        /// The identity strings from here to ProcessNumber are written exactly as passed, with no
        /// length, digit or format check. An empty string is a valid stored value and is returned
        /// without triggering the fallback.
        /// </summary>
        string prop_strNationalIdNumber
        {
            set
            {
                vSetFiledValue("NationalIdNumber", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("NationalIdNumber");
                }
                catch
                {
                    vSetFiledValue("NationalIdNumber", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Free-text value under "FiscalCode" with an empty-string fallback.
        /// </summary>
        string prop_strFiscalCode
        {
            set
            {
                vSetFiledValue("FiscalCode", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("FiscalCode");
                }
                catch
                {
                    vSetFiledValue("FiscalCode", "");
                }
                return "";
            }
        }
        /// <summary>
        /// The only property here whose fallback is 1 instead of 0. A stored "x" therefore reads as
        /// 1 and rewrites the key to "1".
        /// </summary>
        int prop_iFiscalNumber
        {
            set
            {
                vSetFiledValue("FiscalNumber", string.Format("{0}", value));
            }
            get
            {
                // iTemp starts at 1, but the catch sets it to 1 again explicitly, so the fallback
                // does not depend on this initial value. If int.Parse throws, the assignment
                // inside the try never happens.
                int iTemp = 1;
                try
                {
                    iTemp = int.Parse(strGetFiledValue("FiscalNumber"));
                }
                catch
                {
                    iTemp = 1;
                    // Writing "1" back means that, if strGetFiledValue then returns that same
                    // text, the next read parses 1 without an exception.
                    vSetFiledValue("FiscalNumber", string.Format("{0}", iTemp));
                    
                }
                // A single exit point serves both the parsed value and the fallback of 1.
                return iTemp;
            }
        }
        /// <summary>
        /// Free text under "TaxIdNumber" with an empty fallback. The value is not checked against
        /// NationalIdNumber or any other identifier here.
        /// </summary>
        string prop_strTaxIdNumber
        {
            set
            {
                vSetFiledValue("TaxIdNumber", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("TaxIdNumber");
                }
                catch
                {
                    vSetFiledValue("TaxIdNumber", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Stored and returned unchanged under its own key, with an empty fallback.
        /// </summary>
        string prop_strMersisIdNumber
        {
            set
            {
                vSetFiledValue("MersisIdNumber", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("MersisIdNumber");
                }
                catch
                {
                    vSetFiledValue("MersisIdNumber", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Kept as plain text with no URL parsing or validation in this code.
        /// </summary>
        string prop_strCompanyWebAddress
        {
            set
            {
                vSetFiledValue("CompanyWebAddress", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("CompanyWebAddress");
                }
                catch
                {
                    vSetFiledValue("CompanyWebAddress", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Free text with an empty fallback, following the same pattern as the other identity
        /// strings.
        /// </summary>
        string prop_strRegistrationNumber
        {
            set
            {
                vSetFiledValue("RegistrationNumber", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("RegistrationNumber");
                }
                catch
                {
                    vSetFiledValue("RegistrationNumber", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Despite the name, this is held as a string and never parsed, so leading zeros and
        /// non-digit characters survive the round trip.
        /// </summary>
        string prop_strProcessNumber
        {
            set
            {
                vSetFiledValue("ProcessNumber", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ProcessNumber");
                }
                catch
                {
                    vSetFiledValue("ProcessNumber", "");
                }
                return "";
            }
        }
        /// <summary>
        /// The fallback here is "0000" instead of an empty string. A failed read therefore stores
        /// and returns "0000", and the setter writes the value exactly as passed.
        /// </summary>
        string prop_strSupervisorPassword
        {
            set
            {
                vSetFiledValue("SupervisorPassword", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("SupervisorPassword");
                }
                catch
                {
                    // After this write, a later read that gets "0000" back from strGetFiledValue
                    // returns "0000" without reaching the catch.
                    vSetFiledValue("SupervisorPassword", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Every event property from EventId to EventCashierName falls back to "0000", whatever
        /// kind of value its key holds. Each one is stored under its own key, so the fields are not
        /// written or read together.
        /// </summary>
        string prop_strEventId
        {
            set
            {
                vSetFiledValue("EventId", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventId");
                }
                catch
                {
                    vSetFiledValue("EventId", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// No parsing, so any text is kept. A failed read stores and returns "0000".
        /// </summary>
        string prop_strEventData
        {
            set
            {
                vSetFiledValue("EventData", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventData");
                }
                catch
                {
                    vSetFiledValue("EventData", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Kept as a string rather than a DateTime, so no date format is checked on write or read.
        /// The "0000" fallback is returned as text.
        /// </summary>
        string prop_strEventDate
        {
            set
            {
                vSetFiledValue("EventDate", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventDate");
                }
                catch
                {
                    vSetFiledValue("EventDate", "0000");
                }
                return "0000";
            }
            
        }
        /// <summary>
        /// Text value with no time parsing in this code. It falls back to "0000" in the same way as
        /// EventDate.
        /// </summary>
        string prop_strEventTime
        {
            set
            {
                vSetFiledValue("EventTime", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventTime");
                }
                catch
                {
                    vSetFiledValue("EventTime", "0000");
                }
                return "0000";
            }

        }
        /// <summary>
        /// Stored as text even if callers treat it as a code. A failed read yields "0000".
        /// </summary>
        string prop_strEventType
        {
            set
            {
                vSetFiledValue("EventType", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventType");
                }
                catch
                {
                    vSetFiledValue("EventType", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Free-text description under its own key, with the shared "0000" fallback.
        /// </summary>
        string prop_strEventDescription
        {
            set
            {
                vSetFiledValue("EventDescription", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventDescription");
                }
                catch
                {
                    vSetFiledValue("EventDescription", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Priority is text here, so nothing orders or compares values in this code.
        /// </summary>
        string prop_strEventPriority
        {
            set
            {
                vSetFiledValue("EventPriority", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventPriority");
                }
                catch
                {
                    vSetFiledValue("EventPriority", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Same "0000" fallback, with no check on what the source string contains.
        /// </summary>
        string prop_strEventSource
        {
            set
            {
                vSetFiledValue("EventSource", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventSource");
                }
                catch
                {
                    vSetFiledValue("EventSource", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Text under "EventCashRegisterMode". It is not linked to any other mode value in this
        /// code.
        /// </summary>
        string prop_strEventCashRegisterMode
        {
            set
            {
                vSetFiledValue("EventCashRegisterMode", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventCashRegisterMode");
                }
                catch
                {
                    vSetFiledValue("EventCashRegisterMode", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Stores the name as text. Unlike the Cashier1Name to Cashier4Name properties, its
        /// fallback is "0000" rather than a default name.
        /// </summary>
        string prop_strEventCashierName
        {
            set
            {
                vSetFiledValue("EventCashierName", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("EventCashierName");
                }
                catch
                {
                    vSetFiledValue("EventCashierName", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Each of the four cashier name properties has its own fallback literal containing its
        /// slot number. A failed read for slot 1 stores and returns the slot-1 literal.
        /// </summary>
        string prop_strCashier1Name
        {
            set
            {
                vSetFiledValue("Cashier1Name", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier1Name");
                }
                catch
                {
                    // The default is written back so that the same text comes back on later reads
                    // instead of repeating the failure path.
                    vSetFiledValue("Cashier1Name", "KASİYER 1");
                }
                return "KASİYER 1";
            }
        }
        /// <summary>
        /// Slot 2 name, stored under its own key with its own slot-2 fallback literal.
        /// </summary>
        string prop_strCashier2Name
        {
            set
            {
                vSetFiledValue("Cashier2Name", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier2Name");
                }
                catch
                {
                    vSetFiledValue("Cashier2Name", "KASİYER 2");
                }
                return "KASİYER 2";
            }
        }
        /// <summary>
        /// Slot 3 name, following the same fallback-and-write-back pattern.
        /// </summary>
        string prop_strCashier3Name
        {
            set
            {
                vSetFiledValue("Cashier3Name", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier3Name");
                }
                catch
                {
                    vSetFiledValue("Cashier3Name", "KASİYER 3");
                }
                return "KASİYER 3";
            }
        }
        /// <summary>
        /// Slot 4 name, the last of the four cashier name slots.
        /// </summary>
        string prop_strCashier4Name
        {
            set
            {
                vSetFiledValue("Cashier4Name", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier4Name");
                }
                catch
                {
                    vSetFiledValue("Cashier4Name", "KASİYER 4");
                }
                return "KASİYER 4";
            }
        }
        /// <summary>
        /// The four cashier passwords use the same "0000" fallback as SupervisorPassword and are
        /// written exactly as passed. Nothing here stops two slots from holding the same value.
        /// </summary>
        string prop_strCashier1Password
        {
            set
            {
                vSetFiledValue("Cashier1Password", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier1Password");
                }
                catch
                {
                    vSetFiledValue("Cashier1Password", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Slot 2 password with the "0000" fallback.
        /// </summary>
        string prop_strCashier2Password
        {
            set
            {
                vSetFiledValue("Cashier2Password", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier2Password");
                }
                catch
                {
                    vSetFiledValue("Cashier2Password", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Slot 3 password, following the same pattern.
        /// </summary>
        string prop_strCashier3Password
        {
            set
            {
                vSetFiledValue("Cashier3Password", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier3Password");
                }
                catch
                {
                    vSetFiledValue("Cashier3Password", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// Slot 4 password, the last of the four.
        /// </summary>
        string prop_strCashier4Password
        {
            set
            {
                vSetFiledValue("Cashier4Password", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("Cashier4Password");
                }
                catch
                {
                    vSetFiledValue("Cashier4Password", "0000");
                }
                return "0000";
            }
        }
        /// <summary>
        /// The ten header lines are independent keys, ReceiptHeaderLine1 to ReceiptHeaderLine10,
        /// each with an empty fallback. No line length is enforced here, and an empty line is
        /// stored like any other value.
        /// </summary>
        string prop_strReceiptHeaderLine1
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine1", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine1");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine1", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Second header line, with the same empty fallback.
        /// </summary>
        string prop_strReceiptHeaderLine2
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine2", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine2");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine2", "");
                }
                return "";
            }
        }
        string prop_strReceiptHeaderLine3
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine3", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine3");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine3", "");
                }
                return "";
            }
        }
        string prop_strReceiptHeaderLine4
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine4", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine4");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine4", "");
                }
                return "";
            }
        }
        string prop_strReceiptHeaderLine5
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine5", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine5");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine5", "");
                }
                return "";
            }
        }
        string prop_strReceiptHeaderLine6
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine6", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine6");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine6", "");
                }
                return "";
            }
        }
        string prop_strReceiptHeaderLine7
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine7", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine7");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine7", "");
                }
                return "";
            }
        }

        /// <summary>
        /// Eighth header line, stored like the others.
        /// </summary>
        string prop_strReceiptHeaderLine8
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine8", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine8");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine8", "");
                }
                return "";
            }
        }

        string prop_strReceiptHeaderLine9
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine9", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine9");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine9", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Tenth and last header line.
        /// </summary>
        string prop_strReceiptHeaderLine10
        {
            set
            {
                vSetFiledValue("ReceiptHeaderLine10", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptHeaderLine10");
                }
                catch
                {
                    vSetFiledValue("ReceiptHeaderLine10", "");
                }
                return "";
            }
        }
        /// <summary>
        /// The five footer lines, ReceiptFooterLine1 to ReceiptFooterLine5, follow the header
        /// pattern: free text with an empty fallback and no length check.
        /// </summary>
        string prop_strReceiptFooterLine1
        {
            set
            {
                vSetFiledValue("ReceiptFooterLine1", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptFooterLine1");
                }
                catch
                {
                    vSetFiledValue("ReceiptFooterLine1", "");
                }
                return "";
            }
        }
        string prop_strReceiptFooterLine2
        {
            set
            {
                vSetFiledValue("ReceiptFooterLine2", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptFooterLine2");
                }
                catch
                {
                    vSetFiledValue("ReceiptFooterLine2", "");
                }
                return "";
            }
        }
        string prop_strReceiptFooterLine3
        {
            set
            {
                vSetFiledValue("ReceiptFooterLine3", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptFooterLine3");
                }
                catch
                {
                    vSetFiledValue("ReceiptFooterLine3", "");
                }
                return "";
            }
        }
        string prop_strReceiptFooterLine4
        {
            set
            {
                vSetFiledValue("ReceiptFooterLine4", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptFooterLine4");
                }
                catch
                {
                    vSetFiledValue("ReceiptFooterLine4", "");
                }
                return "";
            }
        }
        /// <summary>
        /// Fifth and last footer line.
        /// </summary>
        string prop_strReceiptFooterLine5
        {
            set
            {
                vSetFiledValue("ReceiptFooterLine5", value);
            }
            get
            {
                try
                {
                    return strGetFiledValue("ReceiptFooterLine5");
                }
                catch
                {
                    vSetFiledValue("ReceiptFooterLine5", "");
                }
                return "";
            }
        }
        /// <summary>
        /// VAT amounts are kept per slot 1 through 8. Each TotalVatAmountN is paired with
        /// TotalVatSalesAmountN of the same number. Both are stored as longs, and nothing here
        /// keeps the two values of a pair consistent.
        /// </summary>
        long prop_lTotalVatAmount1
        {
            set
            {
                vSetFiledValue("TotalVatAmount1", string.Format("{0}",value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount1"));
                }
                catch
                {
                    // The literal "0" written here is the same text that string.Format("{0}", 0)
                    // would produce, so it parses back as 0.
                    vSetFiledValue("TotalVatAmount1", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Sales amount for slot 1. It is a separate key from TotalVatAmount1 and is updated only
        /// when its own setter runs.
        /// </summary>
        long prop_lTotalVatSalesAmount1
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount1", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount1"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount1", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Slot 2 VAT amount, with the same zero fallback.
        /// </summary>
        long prop_lTotalVatAmount2
        {
            set
            {
                vSetFiledValue("TotalVatAmount2", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount2"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount2", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatSalesAmount2
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount2", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount2"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount2", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatAmount3
        {
            set
            {
                vSetFiledValue("TotalVatAmount3", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount3"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount3", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatSalesAmount3
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount3", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount3"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount3", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Slot 4 VAT amount. Slots are fixed properties, so adding a ninth slot means adding
        /// another pair of properties here.
        /// </summary>
        long prop_lTotalVatAmount4
        {
            set
            {
                vSetFiledValue("TotalVatAmount4", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount4"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount4", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatSalesAmount4
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount4", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount4"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount4", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatAmount5
        {
            set
            {
                vSetFiledValue("TotalVatAmount5", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount5"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount5", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatSalesAmount5
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount5", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount5"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount5", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatAmount6
        {
            set
            {
                vSetFiledValue("TotalVatAmount6", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount6"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount6", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatSalesAmount6
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount6", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount6"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount6", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatAmount7
        {
            set
            {
                vSetFiledValue("TotalVatAmount7", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount7"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount7", "0");
                }
                return 0;
            }
        }
        long prop_lTotalVatSalesAmount7
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount7", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount7"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount7", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Slot 8 VAT amount, the highest slot.
        /// </summary>
        long prop_lTotalVatAmount8
        {
            set
            {
                vSetFiledValue("TotalVatAmount8", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatAmount8"));
                }
                catch
                {
                    vSetFiledValue("TotalVatAmount8", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Slot 8 sales amount, the last property of the eight pairs.
        /// </summary>
        long prop_lTotalVatSalesAmount8
        {
            set
            {
                vSetFiledValue("TotalVatSalesAmount8", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("TotalVatSalesAmount8"));
                }
                catch
                {
                    vSetFiledValue("TotalVatSalesAmount8", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Whole-number daily total. Its setter only writes the value it is given, so any
        /// accumulation happens in callers.
        /// </summary>
        long prop_lDailyTotalAmount
        {
            set
            {
                vSetFiledValue("DailyTotalAmount", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("DailyTotalAmount"));
                }
                catch
                {
                    vSetFiledValue("DailyTotalAmount", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Daily VAT total as a long, with a zero fallback.
        /// </summary>
        long prop_lDailyTotalVat
        {
            set
            {
                vSetFiledValue("DailyTotalVat", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("DailyTotalVat"));
                }
                catch
                {
                    vSetFiledValue("DailyTotalVat", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Cumulative total under its own key. The getter never adds in DailyTotalAmount; each
        /// value changes only through its own setter.
        /// </summary>
        long prop_lCumulativeTotalAmount
        {
            set
            {
                vSetFiledValue("CumulativeTotalAmount", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("CumulativeTotalAmount"));
                }
                catch
                {
                    vSetFiledValue("CumulativeTotalAmount", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Cumulative VAT as a long. A parse failure resets only this key to "0" and leaves the
        /// other totals untouched.
        /// </summary>
        long prop_lCumulativeTotalVat
        {
            set
            {
                vSetFiledValue("CumulativeTotalVat", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("CumulativeTotalVat"));
                }
                catch
                {
                    vSetFiledValue("CumulativeTotalVat", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Barcode20Type to Barcode29Type are ten int settings under separate keys. Each is written
        /// with no range check and falls back to 0 on a failed read.
        /// </summary>
        int prop_iBarcode20Type
        {
            set
            {
                vSetFiledValue("Barcode20Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode20Type"));
                }
                catch
                {
                    // Writes the literal "0", which parses back as 0 on the next read.
                    vSetFiledValue("Barcode20Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode21Type
        {
            set
            {
                vSetFiledValue("Barcode21Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode21Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode21Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode22Type
        {
            set
            {
                vSetFiledValue("Barcode22Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode22Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode22Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode23Type
        {
            set
            {
                vSetFiledValue("Barcode23Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode23Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode23Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode24Type
        {
            set
            {
                vSetFiledValue("Barcode24Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode24Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode24Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode25Type
        {
            set
            {
                vSetFiledValue("Barcode25Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode25Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode25Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode26Type
        {
            set
            {
                vSetFiledValue("Barcode26Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode26Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode26Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode27Type
        {
            set
            {
                vSetFiledValue("Barcode27Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode27Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode27Type", "0");
                }
                return 0;
            }
        }
        int prop_iBarcode28Type
        {
            set
            {
                vSetFiledValue("Barcode28Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode28Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode28Type", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// Barcode29Type is the last of the ten barcode type keys.
        /// </summary>
        int prop_iBarcode29Type
        {
            set
            {
                vSetFiledValue("Barcode29Type", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("Barcode29Type"));
                }
                catch
                {
                    vSetFiledValue("Barcode29Type", "0");
                }
                return 0;
            }
        }
        /// <summary>
        /// The department VAT indexes run from 1 to 14. Each is an int written through
        /// string.Format and read with int.Parse, and the getter returns 0 on failure.
        /// </summary>
        int prop_iDepartmentVatIndex1
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex1", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex1"));
                }
                catch
                {
                    // Unlike the other numeric properties, this catch writes an empty string
                    // instead of "0". If strGetFiledValue later returns that empty text, int.Parse
                    // throws FormatException again, so each later read also goes through this
                    // branch and returns 0 until the setter runs.
                    vSetFiledValue("DepartmentVatIndex1", "");
                }
                // 0 is returned even though the key now holds an empty string, so a caller cannot
                // tell a stored 0 from a failed read.
                return 0;
            }
        }
        /// <summary>
        /// Index 2 has the same empty-string write-back and 0 result as index 1.
        /// </summary>
        int prop_iDepartmentVatIndex2
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex2", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex2"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex2", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex3
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex3", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex3"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex3", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex4
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex4", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex4"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex4", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex5
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex5", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex5"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex5", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex6
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex6", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex6"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex6", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex7
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex7", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex7"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex7", "");
                }
                return 0;
            }
        }
        /// <summary>
        /// Index 8, following the same pattern.
        /// </summary>
        int prop_iDepartmentVatIndex8
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex8", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex8"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex8", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex9
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex9", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex9"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex9", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex10
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex10", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex10"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex10", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex11
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex11", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex11"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex11", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex12
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex12", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex12"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex12", "");
                }
                return 0;
            }
        }
        int prop_iDepartmentVatIndex13
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex13", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex13"));
                }
                catch
                {
                    vSetFiledValue("DepartmentVatIndex13", "");
                }
                return 0;
            }
        }
        /// <summary>
        /// Index 14 is the highest department VAT index.
        /// </summary>
        int prop_iDepartmentVatIndex14
        {
            set
            {
                vSetFiledValue("DepartmentVatIndex14", string.Format("{0}", value));
            }
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("DepartmentVatIndex14"));
                }
                catch
                {
                    // Index 14 also writes an empty string back on failure, so repeated reads
                    // return 0 until a value is set.
                    vSetFiledValue("DepartmentVatIndex14", "");
                }
                return 0;
            }
        }
#endregion
    }
}
