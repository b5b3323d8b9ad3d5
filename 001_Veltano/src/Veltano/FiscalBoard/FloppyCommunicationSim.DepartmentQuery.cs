/*
 * Answers a department query by copying one department's stored settings into a response field
 * map. bGetDepartment first scans the request map for a process number and a department id. It
 * always echoes the process number back. A non-empty id that matches one of the strings "0"
 * through "99" selects one of one hundred numbered property groups: VAT index, price, price limit
 * and name, where the group number is the id plus one. A response code closes every reply. The
 * method only reads the instance's department properties and never changes them, so the values
 * returned are whatever other code last stored there.
 */
using System;
using System.Collections.Generic;
using Veltano.DataTypes;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
          /// <summary>
          /// Builds a fresh response map from the request map and returns true whenever it
          /// completes without an exception, because bRetVal is never changed after it is set. The
          /// result has one of three shapes. A matched id gives six entries: process number,
          /// VAT_ID, PRICE_OF_ONE_PRODUCT, PRICE_LIMIT, DEPARTMENT_NAME and RESPONSE_CODE "0000".
          /// An unmatched non-empty id gives two entries: process number and "0000". An empty or
          /// missing id gives two entries: process number and "0012". Callers must inspect
          /// RESPONSE_CODE and the presence of the data keys, not the return value.
          /// </summary>
          private bool bGetDepartment(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Nothing below assigns this flag, so the method's bool result carries no success or
            // failure information. The outcome is reported only through RESPONSE_CODE in the
            // response map.
            bool bRetVal = true;

            // The out parameter is given a new, empty dictionary before any other work, as C#
            // requires it to be assigned before the method returns. Every Add below targets this
            // fresh instance, so no key can already be present and Add cannot throw for a
            // duplicate key on any path.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            // Stays empty when the request has no PROCESS_NUMBER entry. In that case the response
            // still gets a PROCESS_NUMBER key, but its value is an empty string.
            string strProcessNumber = string.Empty;
            // Stays empty when the request has no DEPARTMENT_ID entry. This later sends control to
            // the "0012" branch instead of the switch, because string.IsNullOrEmpty treats the
            // empty initial value as missing.
            string strDepartmentId = string.Empty;

            // Scans every request entry rather than looking keys up directly, and ignores any key
            // that is neither of the two recognised names. Because a dictionary holds each key at
            // most once, each variable is assigned at most once. For example, a request holding
            // OPERATOR, PROCESS_NUMBER="17" and DEPARTMENT_ID="3" leaves strProcessNumber as "17"
            // and strDepartmentId as "3", and drops OPERATOR.
            foreach (var xDataItem in prm_xDictionaryRequestFields)
            {
                // Enum ToString yields the member name, so the expected request keys are the
                // literal strings "PROCESS_NUMBER" and "DEPARTMENT_ID". The == operator on strings
                // is ordinal and case-sensitive. A key such as "Process_Number" therefore matches
                // neither branch, even if the request dictionary was built with a case-insensitive
                // comparer. A null value stored under a matching key is copied as null.
                if (xDataItem.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT.PROCESS_NUMBER.ToString())
                    strProcessNumber = xDataItem.Value;
                else if (xDataItem.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT.DEPARTMENT_ID.ToString())
                    strDepartmentId = xDataItem.Value;
            }

            // The process number is echoed first and unconditionally, so it appears in all three
            // response shapes, including the error reply. A null request value is passed through
            // as a null dictionary value, since Add accepts null values.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PROCESS_NUMBER.ToString(), strProcessNumber);
            // Only null or zero-length ids are rejected here; whitespace is not. An id of " 7" or
            // "abc" passes this test, reaches the switch and matches no case.
            if (!string.IsNullOrEmpty(strDepartmentId))
            {
                // Matching is by exact string, not by parsed number. Only the one-hundred literal
                // strings "0" through "99" select data. "07", "+7", "7 ", "100" and "-1" all fall
                // through without a default branch, so no department fields are added for them.
                // The selected property group is always the id plus one: "0" reads the ...1
                // properties and "99" reads the ...100 properties. Each case adds the same four
                // response keys, so callers read the data with the same names whatever department
                // was asked for.
                switch (strDepartmentId)
                {
                    // Id "0" is the lowest accepted value and reads the first group:
                    // prop_iDepartmentVatIndex1, prop_decDepartmentPrice1,
                    // prop_decDepartmentPriceLimitation1 and prop_strDepartmentName1. A caller
                    // numbering departments from one must therefore send its number minus one.
                    case "0":
                        // string.Format with "{0}" calls the argument's own string conversion. A
                        // numeric VAT index of 2 is sent as "2", with no padding or fixed width.
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex1));
                        // Formatting goes through the current culture, so a decimal price of 12.50
                        // is sent as "12.50" on an invariant or English culture and as "12,50" on
                        // a culture using a decimal comma. Trailing zeros held in the decimal's
                        // scale are kept, so 12.50m and 12.5m give different strings.
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice1));
                        // The price limit uses the same culture-dependent formatting as the price.
                        // Both numbers in one reply therefore always share the same decimal
                        // separator.
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation1));
                        // string.Format renders a null argument as an empty string, so a
                        // department whose name property is null still gets a DEPARTMENT_NAME
                        // entry, with value "".
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName1));
                        // Each case must end in break because C# forbids falling into the next
                        // case. After the break, control continues to the shared RESPONSE_CODE
                        // "0000" line below the switch.
                        break;
                    // Id "1" reads the second group, the properties ending in 2. The mapping stays
                    // one-off for every case down to the last.
                    case "1":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex2));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice2));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation2));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName2));
                        break;
                    case "2":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex3));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice3));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation3));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName3));
                        break;
                    // Id "3" reads the group ending in 4. A caller that sends "4" meaning the
                    // fourth department gets the fifth group instead.
                    case "3":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex4));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice4));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation4));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName4));
                        break;
                    case "4":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex5));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice5));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation5));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName5));
                        break;
                    case "5":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex6));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice6));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation6));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName6));
                        break;
                    case "6":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex7));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice7));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation7));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName7));
                        break;
                    case "7":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex8));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice8));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation8));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName8));
                        break;
                    case "8":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex9));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice9));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation9));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName9));
                        break;
                    // Id "9" is the last single-digit string accepted. Because matching is
                    // textual, "09" does not reach this case even though it has the same numeric
                    // value.
                    case "9":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex10));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice10));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation10));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName10));
                        break;
                    // Id "10" is the first two-digit case and reads the group ending in 11.
                    // Leading zeros are never accepted, so "010" matches nothing and yields only
                    // the process number and "0000".
                    case "10":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex11));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice11));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation11));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName11));
                        break;
                    case "11":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex12));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice12));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation12));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName12));
                        break;
                    case "12":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex13));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice13));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation13));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName13));
                        break;
                    case "13":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex14));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice14));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation14));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName14));
                        break;
                    case "14":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex15));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice15));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation15));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName15));
                        break;
                    case "15":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex16));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice16));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation16));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName16));
                        break;
                    case "16":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex17));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice17));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation17));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName17));
                        break;
                    case "17":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex18));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice18));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation18));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName18));
                        break;
                    case "18":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex19));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice19));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation19));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName19));
                        break;
                    case "19":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex20));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice20));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation20));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName20));
                        break;
                    // Id "20" reads the group ending in 21. As in every case, the four values are
                    // read at the moment of the query, so any later change to these properties is
                    // not reflected in a map already returned.
                    case "20":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex21));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice21));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation21));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName21));
                        break;
                    case "21":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex22));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice22));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation22));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName22));
                        break;
                    case "22":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex23));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice23));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation23));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName23));
                        break;
                    case "23":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex24));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice24));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation24));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName24));
                        break;
                    case "24":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex25));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice25));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation25));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName25));
                        break;
                    case "25":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex26));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice26));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation26));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName26));
                        break;
                    case "26":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex27));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice27));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation27));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName27));
                        break;
                    case "27":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex28));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice28));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation28));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName28));
                        break;
                    case "28":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex29));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice29));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation29));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName29));
                        break;
                    case "29":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex30));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice30));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation30));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName30));
                        break;
                    // Id "30" reads the group ending in 31. The case body has the same four Adds
                    // in the same order as every other case, so insertion order is identical
                    // across departments.
                    case "30":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex31));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice31));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation31));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName31));
                        break;
                    case "31":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex32));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice32));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation32));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName32));
                        break;
                    case "32":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex33));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice33));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation33));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName33));
                        break;
                    case "33":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex34));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice34));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation34));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName34));
                        break;
                    case "34":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex35));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice35));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation35));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName35));
                        break;
                    case "35":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex36));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice36));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation36));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName36));
                        break;
                    case "36":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex37));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice37));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation37));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName37));
                        break;
                    case "37":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex38));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice38));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation38));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName38));
                        break;
                    case "38":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex39));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice39));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation39));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName39));
                        break;
                    case "39":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex40));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice40));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation40));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName40));
                        break;
                    // Id "40" reads the group ending in 41. Any change to how one department is
                    // reported, such as a new response field, has to be repeated in all one
                    // hundred cases to keep the reply shape uniform.
                    case "40":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex41));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice41));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation41));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName41));
                        break;
                    case "41":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex42));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice42));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation42));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName42));
                        break;
                    case "42":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex43));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice43));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation43));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName43));
                        break;
                    case "43":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex44));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice44));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation44));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName44));
                        break;
                    case "44":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex45));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice45));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation45));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName45));
                        break;
                    case "45":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex46));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice46));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation46));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName46));
                        break;
                    case "46":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex47));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice47));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation47));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName47));
                        break;
                    case "47":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex48));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice48));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation48));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName48));
                        break;
                    case "48":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex49));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice49));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation49));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName49));
                        break;
                    case "49":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex50));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice50));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation50));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName50));
                        break;
                    // Id "50" reads the group ending in 51, the midpoint of the range. For this
                    // id, a full reply has six entries: process number, the four values taken from
                    // the ...51 properties, and "0000".
                    case "50":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex51));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice51));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation51));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName51));
                        break;
                    case "51":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex52));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice52));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation52));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName52));
                        break;
                    case "52":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex53));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice53));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation53));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName53));
                        break;
                    case "53":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex54));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice54));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation54));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName54));
                        break;
                    case "54":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex55));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice55));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation55));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName55));
                        break;
                    case "55":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex56));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice56));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation56));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName56));
                        break;
                    case "56":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex57));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice57));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation57));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName57));
                        break;
                    case "57":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex58));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice58));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation58));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName58));
                        break;
                    case "58":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex59));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice59));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation59));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName59));
                        break;
                    case "59":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex60));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice60));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation60));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName60));
                        break;
                    // Id "60" reads the group ending in 61. The culture-dependent number
                    // formatting described for the first case applies here and in every case.
                    case "60":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex61));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice61));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation61));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName61));
                        break;
                    case "61":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex62));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice62));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation62));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName62));
                        break;
                    case "62":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex63));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice63));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation63));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName63));
                        break;
                    case "63":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex64));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice64));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation64));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName64));
                        break;
                    case "64":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex65));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice65));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation65));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName65));
                        break;
                    case "65":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex66));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice66));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation66));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName66));
                        break;
                    case "66":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex67));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice67));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation67));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName67));
                        break;
                    case "67":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex68));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice68));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation68));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName68));
                        break;
                    case "68":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex69));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice69));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation69));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName69));
                        break;
                    case "69":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex70));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice70));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation70));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName70));
                        break;
                    // Id "70" reads the group ending in 71. A null name property here also becomes
                    // an empty DEPARTMENT_NAME value, not a missing key.
                    case "70":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex71));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice71));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation71));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName71));
                        break;
                    case "71":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex72));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice72));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation72));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName72));
                        break;
                    case "72":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex73));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice73));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation73));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName73));
                        break;
                    case "73":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex74));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice74));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation74));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName74));
                        break;
                    case "74":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex75));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice75));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation75));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName75));
                        break;
                    case "75":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex76));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice76));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation76));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName76));
                        break;
                    case "76":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex77));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice77));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation77));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName77));
                        break;
                    case "77":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex78));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice78));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation78));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName78));
                        break;
                    case "78":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex79));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice79));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation79));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName79));
                        break;
                    case "79":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex80));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice80));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation80));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName80));
                        break;
                    // Id "80" reads the group ending in 81. The VAT_ID sent is the stored index
                    // value itself; no lookup or conversion happens in this method.
                    case "80":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex81));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice81));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation81));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName81));
                        break;
                    case "81":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex82));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice82));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation82));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName82));
                        break;
                    case "82":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex83));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice83));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation83));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName83));
                        break;
                    case "83":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex84));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice84));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation84));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName84));
                        break;
                    case "84":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex85));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice85));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation85));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName85));
                        break;
                    case "85":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex86));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice86));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation86));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName86));
                        break;
                    case "86":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex87));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice87));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation87));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName87));
                        break;
                    case "87":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex88));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice88));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation88));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName88));
                        break;
                    case "88":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex89));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice89));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation89));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName89));
                        break;
                    case "89":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex90));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice90));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation90));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName90));
                        break;
                    // Id "90" reads the group ending in 91. Ids "90" to "99" are the last ten
                    // accepted strings before the range ends.
                    case "90":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex91));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice91));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation91));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName91));
                        break;
                    case "91":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex92));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice92));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation92));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName92));
                        break;
                    case "92":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex93));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice93));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation93));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName93));
                        break;
                    case "93":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex94));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice94));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation94));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName94));
                        break;
                    case "94":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex95));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice95));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation95));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName95));
                        break;
                    case "95":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex96));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice96));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation96));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName96));
                        break;
                    case "96":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex97));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice97));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation97));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName97));
                        break;
                    case "97":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex98));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice98));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation98));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName98));
                        break;
                    case "98":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex99));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice99));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation99));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName99));
                        break;
                    // Id "99" is the highest accepted string and reads the hundredth group, the
                    // properties ending in 100. "100" or any larger number matches no case, so the
                    // reply carries only the process number and "0000", with no department fields.
                    case "99":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0}", prop_iDepartmentVatIndex100));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0}", prop_decDepartmentPrice100));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0}", prop_decDepartmentPriceLimitation100));
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.DEPARTMENT_NAME.ToString(), string.Format("{0}", prop_strDepartmentName100));
                        // Ends the final case; no default branch follows, so unmatched ids leave
                        // the map holding only the process number at this point.
                        break;
                }

                // Added after the switch for every non-empty id, whether or not a case matched.
                // For example, id "5" gives six entries ending in "0000", while id "500" gives
                // just PROCESS_NUMBER and "0000". A caller cannot tell from the code alone that
                // nothing was found; it has to check for the VAT_ID or DEPARTMENT_NAME keys.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                // Reached only when DEPARTMENT_ID was absent, null or empty. For example, a
                // request with only PROCESS_NUMBER="17" yields exactly two entries:
                // PROCESS_NUMBER="17" and RESPONSE_CODE="0012".
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT.RESPONSE_CODE.ToString(), "0012");
            }


            // Always true at this point, since the flag is never reassigned; the result of the
            // query is carried entirely in prm_xDictionaryResponseFields.
            return bRetVal;
        }
    }
}
