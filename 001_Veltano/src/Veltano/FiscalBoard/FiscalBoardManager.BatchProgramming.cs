/*
 * Pushes bulk configuration to a fiscal device: PLU items, departments, VAT rates and currencies,
 * plus a switch for printing sold-item barcodes. Each list method checks authorization and builds
 * a TLV tree with one container per entry. Each container holds a zero-based four-digit index and
 * zero-padded fields, and a PRINT_REPORT flag of "0" is appended after the last container. The
 * tree goes through m_iFloppyCommunication. The reply is unwrapped one level when the GMP3 version
 * setting is 2 and scanned for the response-code tag, and ResponseMessage.Parse on that code gives
 * the return value. The barcode switch uses the flat dictionary request and response form instead
 * of a TLV tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    partial class FiscalBoardManager : IDisposable
    {
        #region METHODS
        #region PUBLIC METHODS

        /// <summary>
        /// Sets the batch plu.
        /// </summary>
        /// <param name="prm_PluEntrys">The PLU entrys.</param>
        /// <param name="prm_xListResponseMessageEntry">The error messages.</param>
        /// <returns>Operation success as <see cref="bool"/></returns>
        public bool bSetBatchPLU(List<Floppy.DataModel.PluEntry> prm_PluEntrys, out List<Floppy.DataModel.ResponseMessageEntry> prm_xListResponseMessageEntry)
        {
            // The list is assigned before the authorization check, so callers get a non-null list
            // on every return. It is empty when the call stops early or communication fails.
            prm_xListResponseMessageEntry = new List<Floppy.DataModel.ResponseMessageEntry>();

            // Without authorization nothing is sent and false is returned. Every method in this
            // file opens with the same guard.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // Top-level request elements are one SALES_ITEM_DATA container per PLU, in input
            // order, followed by the PRINT_REPORT flag. An empty input list sends only that flag.
            List<GMP.TLVDataObject> xTLVData = new List<GMP.TLVDataObject>();

            // Zero-based position of the entry in prm_PluEntrys, sent as four digits ("0000",
            // "0001", ...). Per-item results in the reply carry a SOLD_ITEM_INDEX that is read
            // back into iMessageIndex.
            int iSoldItemIndex = 0;
            foreach (Floppy.DataModel.PluEntry xPluEntry in prm_PluEntrys)
            {
                //'FLOPPY_REQUEST_FIELDS.SALES_ITEM_DATA'
                xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU.SALES_ITEM_DATA, "");
                // AddTLVData has just appended the container, so Last() refers to it. Every field
                // below goes into this fresh child list rather than to the top level.
                xTLVData.Last().xChildren = new List<GMP.TLVDataObject>();

                //'FLOPPY_REQUEST_FIELDS_SALESITEMDATA.SOLD_ITEM_INDEX'
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.SOLD_ITEM_INDEX, string.Format("{0:0000}", iSoldItemIndex));

                //'FLOPPY_REQUEST_FIELDS_SALESITEMDATA.ITEMDATA'-----------------------------------------------------
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.PLU_ID, string.Format("{0:000000}", xPluEntry.iPluId));
                // The barcode is parsed as a number and left-padded to 14 digits, so "8690001"
                // becomes "00000008690001". Int64.Parse throws on an empty or non-numeric barcode,
                // and then nothing is sent.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.BARCODE, string.Format("{0:00000000000000}", Int64.Parse(xPluEntry.strBarcode))); //8 -> 14
                // Prices travel as integer hundredths in eight digits: 12.50 * 100 = 1250.00,
                // which is sent as "00001250". The custom format has no decimal point, so any
                // fraction left after scaling is rounded away.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.UNIT_PRICE, string.Format("{0:00000000}", xPluEntry.decUnitPrice * 100));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.DEPARTMENT_ID, string.Format("{0:00}", xPluEntry.iDepartmentId));
                // The name is passed as given, with no padding or length check at this point.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.PLU_NAME, xPluEntry.strName);
                // The upper price limit uses the same hundredths scaling as the unit price.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.PRICE_UPPER_LIMIT, string.Format("{0:00000000}", xPluEntry.decPriceLimitation * 100));
                // Stock is scaled by 1000 and padded to 16 digits, so a stock of 2.5 becomes
                // "0000000000002500".
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA.STOCK, string.Format("{0:0000000000000000}", xPluEntry.decStock * 1000));
                iSoldItemIndex++;
            }

            //'FLOPPY_REQUEST_FIELDS.PRINT_REPORT'
            xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU.PRINT_REPORT, "0");

            List<GMP.TLVDataObject> yResponseMessage;
            Floppy.DataModel.ResponseMessage.RESPONSE_CODE eResponseCode;
            // Sends the tree as SET_BATCH_PLU and parses the reply with the floppy parser. On a
            // communication failure, bCommunicationError decides the result from eResponseCode,
            // and no per-item entries are collected.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, xTLVData, out yResponseMessage, out eResponseCode, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return Floppy.DataModel.ResponseMessage.bCommunicationError(eResponseCode);
            }

            String response_code = string.Empty;

            // With the GMP3 version setting at 2, the reply fields sit under the first returned
            // element. Its children replace the list when there are any; otherwise the top level
            // is scanned as it is. First() requires the reply to hold at least one element.
            if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                if (yResponseMessage.First().xChildren.Count > 0)
                {
                    yResponseMessage = yResponseMessage.First().xChildren;
                }
            }

            // A single pass over the reply does two things. The overall code goes to
            // response_code, with a later match overwriting an earlier one. Each
            // RESPONSE_CODE_DATA group becomes one per-item entry.
            foreach (GMP.TLVDataObject xTLVDataObject in yResponseMessage)
            {
                if (xTLVDataObject.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_CODE))
                {
                    response_code = xTLVDataObject.strValue;
                }
                else if (xTLVDataObject.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_CODE_DATA))
                {
                    //'FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_CODE_DATA'
                    if (xTLVDataObject.xChildren.Count == 2)
                    {
                        // Only groups with exactly two children, the item index and its code,
                        // become entries; any other group is skipped.
                        Floppy.DataModel.ResponseMessageEntry temp = new Floppy.DataModel.ResponseMessageEntry();
                        //'FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_SOLD_ITEM_INDEX'
                        temp.iMessageIndex = int.Parse(xTLVDataObject.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.SOLD_ITEM_INDEX)).FirstOrDefault().strValue);
                        //'FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.RESPONSE_SOLD_ITEM_RESPONSE_CODE'
                        String strValue = xTLVDataObject.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU.SOLD_ITEM_RESPONSE_CODE)).FirstOrDefault().strValue;
                        // Parse leaves its text in the static
                        // ResponseMessage.strResponseDescription. It must be read right after this
                        // call, before the next Parse (including the final one) overwrites it.
                        Floppy.DataModel.ResponseMessage.Parse(ref strValue);
                        temp.strResponseMessage = Floppy.DataModel.ResponseMessage.strResponseDescription;
                        //list responses
                        prm_xListResponseMessageEntry.Add(temp);
                    }
                }
            }

            // The overall result comes from the device's top-level code; per-item codes only fill
            // the out list. If no RESPONSE_CODE tag arrived, response_code is still empty when
            // passed here.
            return Floppy.DataModel.ResponseMessage.Parse(ref response_code);
        }

        /// <summary>
        /// Sets all departments.
        /// </summary>
        /// <param name="prm_DepartmentEntrys">The department entrys.</param>
        /// <returns>Operation success as <see cref="bool"/></returns>
        public bool bSetAllDepartments(List<Floppy.DataModel.DepartmentEntry> prm_DepartmentEntrys)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // One DEPARTMENTS_DATA container per department in input order, then PRINT_REPORT "0".
            // With an empty list only the flag is sent.
            List<GMP.TLVDataObject> xTLVData = new List<GMP.TLVDataObject>();

            // Zero-based position in prm_DepartmentEntrys, sent as a four-digit ITEM_INDEX.
            int iSoldItemIndex = 0;
            foreach (Floppy.DataModel.DepartmentEntry xDepartmentEntry in prm_DepartmentEntrys)
            {
                //'FLOPPY_REQUEST_FIELDS.DEPARTMENTS_DATA'
                xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS.DEPARTMENTS_DATA, "");
                // The department's fields are children of the container that was just appended.
                xTLVData.Last().xChildren = new List<GMP.TLVDataObject>();

                //'FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.ITEM_INDEX'
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.ITEM_INDEX, string.Format("{0:0000}", iSoldItemIndex));
                // Department and VAT ids are padded to at least two digits, so 3 becomes "03".
                // Values above 99 keep all their digits.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.DEPARTMENT_ID, string.Format("{0:00}", xDepartmentEntry.iDepartmentId));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.VAT_ID, string.Format("{0:00}", xDepartmentEntry.iVatId));
                // The price and the price limit use hundredths in eight digits, so 7.25 becomes
                // "00000725".
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.UNIT_PRICE, string.Format("{0:00000000}", xDepartmentEntry.decPrice * 100));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.PRICE_LIMIT, string.Format("{0:00000000}", xDepartmentEntry.decPriceLimitation * 100));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA.DEPARTMENT_NAME, xDepartmentEntry.strName);
                iSoldItemIndex++;
            }

            //'FLOPPY_REQUEST_FIELDS.PRINT_REPORT'
            xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS.PRINT_REPORT, "0");

            List<GMP.TLVDataObject> yResponseMessage;
            Floppy.DataModel.ResponseMessage.RESPONSE_CODE eResponseCode;
            // Same send-and-fail path as bSetBatchPLU, under the SET_ALL_DEPARTMENTS message type.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS, xTLVData, out yResponseMessage, out eResponseCode, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return Floppy.DataModel.ResponseMessage.bCommunicationError(eResponseCode);
            }
            String response_code = string.Empty;
            // Same unwrapping of the first element's children for GMP3 version 2.
            if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                if (yResponseMessage.First().xChildren.Count > 0)
                {
                    yResponseMessage = yResponseMessage.First().xChildren;
                }
            }
            // Only the overall RESPONSE_CODE is read; departments get no per-entry results.
            foreach (GMP.TLVDataObject xTLVDataObject in yResponseMessage)
            {
                if (xTLVDataObject.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_ALL_DEPARTMENTS.RESPONSE_CODE))
                {
                    response_code = xTLVDataObject.strValue;
                    //'FLOPPY_RESPONSE_FIELDS_SET_ALL_DEPARTMENTS.RESPONSE_CODE'
                }
            }

            // The result is whatever Parse reports for the last RESPONSE_CODE found, or for the
            // empty initial value.
            return Floppy.DataModel.ResponseMessage.Parse(ref response_code);
        }

        /// <summary>
        /// Sets all vats.
        /// </summary>
        /// <param name="prm_VatEntrys">The vat entrys.</param>
        /// <returns>Operation success as <see cref="bool"/></returns>
        public bool bSetAllVats(List<Floppy.DataModel.VatEntry> prm_VatEntrys)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // One VATS_DATA container per VAT entry in input order, then PRINT_REPORT "0".
            List<GMP.TLVDataObject> xTLVData = new List<GMP.TLVDataObject>();

            int iSoldItemIndex = 0;
            foreach (Floppy.DataModel.VatEntry xVatEntry in prm_VatEntrys)
            {
                //'FLOPPY_REQUEST_FIELDS.VATS_DATA'
                xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_VATS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_VATS.VATS_DATA, "");
                xTLVData.Last().xChildren = new List<GMP.TLVDataObject>();

                //'FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA.ITEM_INDEX'
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_VATS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA.ITEM_INDEX, string.Format("{0:0000}", iSoldItemIndex));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_VATS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA.VAT_ID, string.Format("{0:00}", xVatEntry.iVatId));
                // The rate is scaled by 100 and padded to at least two digits. A value of 0.18
                // becomes "18", while a value of 8 would go out as "800".
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_VATS, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA.VAT_RATE, string.Format("{0:00}", xVatEntry.decVatRate * 100));
                iSoldItemIndex++;
            }

            //'FLOPPY_REQUEST_FIELDS.PRINT_REPORT'
            xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_VATS.PRINT_REPORT, "0");

            List<GMP.TLVDataObject> yResponseMessage;
            Floppy.DataModel.ResponseMessage.RESPONSE_CODE eResponseCode;
            // Same send-and-fail path, under the SET_ALL_VATS message type.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_VATS, xTLVData, out yResponseMessage, out eResponseCode, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return Floppy.DataModel.ResponseMessage.bCommunicationError(eResponseCode);
            }
            String response_code = string.Empty;
            // Same unwrapping for GMP3 version 2.
            if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                if (yResponseMessage.First().xChildren.Count > 0)
                {
                    yResponseMessage = yResponseMessage.First().xChildren;
                }
            }
            // Only the top-level RESPONSE_CODE is collected; a later match replaces an earlier
            // one.
            foreach (GMP.TLVDataObject xTLVDataObject in yResponseMessage)
            {
                if (xTLVDataObject.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_ALL_VATS.RESPONSE_CODE))
                {
                    //'FLOPPY_RESPONSE_FIELDS_SET_ALL_VATS.RESPONSE_CODE'
                    response_code = xTLVDataObject.strValue;
                    
                }
            }
            // The outcome is decided entirely by Parse on the collected code.
            return Floppy.DataModel.ResponseMessage.Parse(ref response_code);
        }

        /// <summary>
        /// Sets all currencies.
        /// </summary>
        /// <param name="prm_CurrencyEntrys">The currency entrys.</param>
        /// <returns>Operation success as <see cref="bool"/></returns>
        public bool bSetAllCurrencies(List<Floppy.DataModel.CurrencyEntry> prm_CurrencyEntrys)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // One CURRENCIES_DATA container per currency in input order, then PRINT_REPORT "0".
            List<GMP.TLVDataObject> xTLVData = new List<GMP.TLVDataObject>();

            int iSoldItemIndex = 0;
            foreach (Floppy.DataModel.CurrencyEntry xCurrencyEntry in prm_CurrencyEntrys)
            {
                //'FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES.CURRENCIES_DATA'
                xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES.CURRENCIES_DATA, "");
                xTLVData.Last().xChildren = new List<GMP.TLVDataObject>();

                // Zero-based position in prm_CurrencyEntrys as a four-digit ITEM_INDEX.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.ITEM_INDEX, string.Format("{0:0000}", iSoldItemIndex));
                // The currency id is padded to at least two digits, so 5 becomes "05".
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_ID, string.Format("{0:00}", xCurrencyEntry.iCurrencyId));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_NAME, xCurrencyEntry.strName);
                // The rate is scaled by 10,000 and padded to eight digits, so 1.2345 gives 12345,
                // which is sent as "00012345".
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_RATE, string.Format("{0:00000000}", xCurrencyEntry.decRateOfCurrency * 100 * 100)); //one 100 for "y.xx" , one 100 for floppy language
                // The currency number is padded to four digits, so 42 becomes "0042".
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_NUMBER, string.Format("{0:0000}", xCurrencyEntry.iCurrencyNumber));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_CODE, string.Format("{0:000}", xCurrencyEntry.strCurrencyCode));
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_SIGN, string.Format("{0:0}", xCurrencyEntry.strSign));
                // Only the first character of strSignDirection is sent. Substring(0, 1) throws on
                // an empty string, so the field needs at least one character.
                xTLVData.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA.CURRENCY_SIGN_POSITION, string.Format("{0:0}", xCurrencyEntry.strSignDirection.Substring(0, 1)));
                iSoldItemIndex++;
            }

            //'FLOPPY_REQUEST_FIELDS.PRINT_REPORT'
            xTLVData.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES.PRINT_REPORT, "0");

            List<GMP.TLVDataObject> yResponseMessage;
            Floppy.DataModel.ResponseMessage.RESPONSE_CODE eResponseCode;
            // Same send-and-fail path, under the SET_ALL_CURRENCIES message type.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES, xTLVData, out yResponseMessage, out eResponseCode, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return Floppy.DataModel.ResponseMessage.bCommunicationError(eResponseCode);
            }
            String response_code = string.Empty;
            // Same unwrapping for GMP3 version 2.
            if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                if (yResponseMessage.First().xChildren.Count > 0)
                {
                    yResponseMessage = yResponseMessage.First().xChildren;
                }
            }
            // Only the top-level RESPONSE_CODE is collected.
            foreach (GMP.TLVDataObject xTLVDataObject in yResponseMessage)
            {
                if (xTLVDataObject.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_ALL_CURRENCIES.RESPONSE_CODE))
                {
                    //'FLOPPY_RESPONSE_FIELDS_SET_ALL_CURRENCIES.RESPONSE_CODE'
                    response_code = xTLVDataObject.strValue;
                }
            }
            // The outcome is decided by Parse on the collected code.
            return Floppy.DataModel.ResponseMessage.Parse(ref response_code);
        }

        /// <summary>
        /// Sets the print sold items barcodes.
        /// </summary>
        /// <param name="prm_bOpen">if set to <c>true</c> [PRM_B open].</param>
        /// <returns>Operation success as <see cref="bool"/></returns>
        public bool bSetPrintSoldItemsBarcode(bool prm_bOpen)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // The request is flat: keys are enum member names from ToString(), unlike the TLV
            // methods above, which build tags from StringEnum.GetStringValue.
            Dictionary<String, String> dictTLVData = new Dictionary<string, string>();

            // Convert.ToInt16 maps true to 1 and false to 0, so the flag goes out as "01" or "00".
            dictTLVData.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_PRINT_SOLDITEMS_BARCODE.PRINT_BARCODE.ToString(), string.Format("{0:00}", Convert.ToInt16(prm_bOpen)));

            Dictionary<String, String> yResponseMessage;
            Floppy.DataModel.ResponseMessage.RESPONSE_CODE eResponseCode;
            // This uses the dictionary variant of the send call. A communication failure again
            // defers to bCommunicationError.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.SET_PRINT_SOLDITEMS_BARCODE, dictTLVData, out yResponseMessage, out eResponseCode, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return Floppy.DataModel.ResponseMessage.bCommunicationError(eResponseCode);
            }

            String response_code = string.Empty;
            // Response keys are compared by enum member name as well. The last matching key wins,
            // and if none matches, response_code stays empty.
            foreach (KeyValuePair<String, String> kvpItem in yResponseMessage)
            {
                if (kvpItem.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_PRINT_SOLDITEMS_BARCODE.RESPONSE_CODE.ToString())
                {
                    response_code = kvpItem.Value;
                }
            }

            // Parse on the device's response code gives the result.
            return Floppy.DataModel.ResponseMessage.Parse(ref response_code);
        }

        #endregion //PUBLIC METHODS

        #endregion //METHODS
    }
}
