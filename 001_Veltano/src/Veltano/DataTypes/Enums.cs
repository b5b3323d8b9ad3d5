/*
 * Pairs enum members with short code strings for a message protocol, and maps message types back
 * to their names. Every request, response and item field set gets its own enum, so one code string
 * can carry a different member name, position or marker in each. Most members carry a StringValue
 * attribute, and some add a TextValue or ByteValue marker. Numeric values come from declaration
 * position unless set explicitly, so they are unrelated to the code strings. The one method reads
 * member names through reflection, which is why System.Reflection is imported.
 */
using System.Reflection;

namespace Veltano.DataTypes
{
    /// <summary>
    /// Browsable(false) keeps the type out of designer property grids, and EditorBrowsable(Never)
    /// keeps it out of completion lists in editors that honour the attribute. Neither changes
    /// runtime behaviour. Being internal, the class is already unreachable from other assemblies by
    /// normal compile-time access, and it holds only nested enums and one static method.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal class Enums
    {
        #region Enums

        /// <summary>
        /// The StringValue of each member is the member's numeric value written with four digits.
        /// UNDEFINED_ERROR is 0 with "0000", and DEVICE_NOT_RECOGNIZED is 18 with "0018". A member
        /// appended after DEVICE_NOT_RECOGNIZED would get 19 by position, so "0019" keeps that
        /// pairing. Inserting a member higher up shifts every later value by one and breaks the
        /// match with the strings.
        /// </summary>
        public enum ErrorCode
        {
            [StringValue("0000")]
            UNDEFINED_ERROR,
            [StringValue("0001")]
            UNDEFINED_ECR,
            [StringValue("0002")]
            TABLE_UNDEFINED,
            [StringValue("0003")]
            TABLE_LOCKED,
            [StringValue("0004")]
            ORDER_UNDEFINED,
            [StringValue("0005")]
            ORDER_LOCKED,
            [StringValue("0006")]
            PAYMENT_ALREADY_RECEIVED,
            [StringValue("0007")]
            SUB_TABLE_UNDEFINED,
            [StringValue("0008")]
            SUBTABLE_LOCKED,
            [StringValue("0009")]
            PAYMENT_ALREADY_SENT,
            [StringValue("0010")]
            Z_REPORT_ALREADY_SENT,
            [StringValue("0011")]
            SYSTEM_ERROR,
            [StringValue("0012")]
            EJ_IS_NOT_RECOGNIZED,
            [StringValue("0013")]
            REQUEST_TIMED_OUT,
            [StringValue("0014")]
            INVALID_COMMAND,
            [StringValue("0015")]
            MESSAGE_FORMAT_ERROR,
            [StringValue("0016")]
            SYNCHRONIZATION_ERROR,
            [StringValue("0017")]
            NO_PLU_DEFINITION,
            [StringValue("0018")]
            DEVICE_NOT_RECOGNIZED,

            /// <summary>
            /// The explicit 9999 keeps the four-digit pairing for this member. Without it the
            /// member would take 19 by position while its string still read "9999". Because it is
            /// the last member, nothing after it depends on this value.
            /// </summary>
            [StringValue("9999")]
            CUSTOM_ERROR = 9999,
        }

        /// <summary>
        /// Members take numeric values 0, 1, 2 … by declaration position; for example
        /// REQUEST_FOR_COUPLING is 0 and ECHO is 4. strFLOPPY_MESSAGE_TYPES_Description depends on
        /// those values matching the declaration order. New members therefore go at the end, as the
        /// last few here do, which leaves every existing value unchanged. The code strings are not
        /// sorted in declaration order, so code order and numeric order can differ.
        /// </summary>
        public enum FLOPPY_MESSAGE_TYPES
        {
            /// <summary>
            /// The first four members, and RESTART, use strings starting FF8. The rest start BC9
            /// and fall into runs that follow the member groups: controls BC9011–BC9016, sales
            /// BC9021–BC9032, reports BC9041–BC9047, then X, EJ, service, set and get runs.
            /// </summary>
            [StringValue("FF8011")]
            REQUEST_FOR_COUPLING,
            [StringValue("FF8A60")]
            AUTHENTICATE_FOR_COUPLING,
            [StringValue("FF8A62")]
            AUTHENTICATION_KEY_REQUEST,
            [StringValue("FF8A63")]
            AUTHENTICATION_FINISH,
            /// <summary>
            /// ECHO is the fifth member, so its numeric value is 4. It is used in the worked
            /// example in strFLOPPY_MESSAGE_TYPES_Description below.
            /// </summary>
            [StringValue("BC9010")]
            ECHO,
            [StringValue("FF8112")]
            RESTART,
            [StringValue("BC9011")]
            CONTROL_CHECK_DATA_INTEGRITY,
            [StringValue("BC9012")]
            CONTROL_HARDWARE_INFO,
            [StringValue("BC9013")]
            CONTROL_HARDWARE_TEST,
            [StringValue("BC9014")]
            CONTROL_PRINTER_TEST,
            [StringValue("BC9015")]
            CONTROL_TAMPER_SWITCH,
            [StringValue("BC9016")]
            ADMINISTRATION_SWITCH_NO_MODE,
            /// <summary>
            /// SALES_MODE opens the BC902x run that the sales, cancel, discount and payment members
            /// continue in code order up to BATCH_ITEM_SALE at BC9032. PRINTED_INVOICE continues
            /// that code run at BC9033, but it is declared far below.
            /// </summary>
            [StringValue("BC9021")]
            SALES_MODE,
            [StringValue("BC9022")]
            CUSTOMER_CARD_READ,
            [StringValue("BC9023")]
            DEPARTMENT_SALES,
            [StringValue("BC9024")]
            PLU_SALES,
            [StringValue("BC9025")]
            CANCEL_LAST_TRANSACTION,
            [StringValue("BC9026")]
            DEPARTMENT_CANCEL,
            [StringValue("BC9027")]
            PLU_CANCEL,
            [StringValue("BC9028")]
            CANCEL_RECEIPT,
            [StringValue("BC9029")]
            AMOUNT_DISCOUNT,
            [StringValue("BC902A")]
            PERCENT_DISCOUNT_OR_SURCHARGE,
            [StringValue("BC902B")]
            SUB_TOTAL,
            [StringValue("BC902C")]
            PAYMENT,
            [StringValue("BC902D")]
            CREDIT_PAYMENT_STATUS,
            [StringValue("BC902E")]
            FISCAL_RECEIPT_FREE_LINE,
            [StringValue("BC902F")]
            DEPARTMENT_SALES_GIFT,
            [StringValue("BC9030")]
            PLU_SALES_GIFT,
            [StringValue("BC9031")]
            INVOICE_COLLECTION,
            [StringValue("BC9032")]
            BATCH_ITEM_SALE,
            /// <summary>
            /// Z_MODE through PREVIOUS_DAILY_MEMORY_REPORT run BC9041–BC9047.
            /// MONTHLY_FISCAL_MEMORY_REPORT carries BC9048, the next code in this run, but it is
            /// declared as the very last member, so its numeric value is the highest in the enum.
            /// </summary>
            [StringValue("BC9041")]
            Z_MODE,
            [StringValue("BC9042")]
            Z_REPORT,
            [StringValue("BC9043")]
            Z_PLU_REPORT,
            [StringValue("BC9044")]
            FISCAL_MEMORY_SUMMARY_REPORT,
            [StringValue("BC9045")]
            FISCAL_MEMORY_REPORT,
            [StringValue("BC9046")]
            FISCAL_MEMORY_SALES_REPORT,
            [StringValue("BC9047")]
            PREVIOUS_DAILY_MEMORY_REPORT,
            /// <summary>
            /// The X members jump to BC904A; BC9048 is used by MONTHLY_FISCAL_MEMORY_REPORT at the
            /// end of the enum.
            /// </summary>
            [StringValue("BC904A")]
            X_MODE,
            [StringValue("BC904B")]
            X_REPORT,
            [StringValue("BC904C")]
            X_PLU_REPORT,
            [StringValue("BC9051")]
            EJ_MODE,
            [StringValue("BC9052")]
            EJ_DETAIL_REPORT,
            [StringValue("BC9053")]
            EJ_Z_DETAIL_REPORT,
            [StringValue("BC9054")]
            EJ_RECEIPT_DETAIL_REPORT,
            [StringValue("BC9055")]
            EJ_RECEIPT_COPY,
            [StringValue("BC9056")]
            EJ_PERIODIC_RECEIPT_COPY,
            /// <summary>
            /// The service members run without gaps from BC9061 to BC9077. Each has a request and a
            /// response field enum further down with the same suffix, for example
            /// FLOPPY_REQUEST_FIELDS_SERVICE_MODE.
            /// </summary>
            [StringValue("BC9061")]
            SERVICE_REQUEST_CODE,
            [StringValue("BC9062")]
            SERVICE_MODE,
            [StringValue("BC9063")]
            SERVICE_COMPANY_INFO,
            [StringValue("BC9064")]
            SERVICE_TRAINING_MODE,
            [StringValue("BC9065")]
            SERVICE_FISCAL_MODE,
            [StringValue("BC9066")]
            SERVICE_DATE_TIME,
            [StringValue("BC9067")]
            SERVICE_SOFTWARE_VERSION,
            [StringValue("BC9068")]
            SERVICE_DOWNLOAD_PARAMETERS,
            [StringValue("BC9069")]
            SERVICE_TSM_CONFIGURATION,
            [StringValue("BC906A")]
            SERVICE_RECEIPT_LIMIT,
            [StringValue("BC906B")]
            SERVICE_SET_APN,
            [StringValue("BC906C")]
            SERVICE_CHANGE_FISCAL_CERTIFICATE,
            [StringValue("BC906D")]
            SERVICE_DELETE_LOGO,
            [StringValue("BC906E")]
            SERVICE_CHANGE_EJ,
            [StringValue("BC906F")]
            SERVICE_SCRAPPING_FISCAL_MODULE,
            [StringValue("BC9070")]
            SERVICE_RESET_PASSWORDS,
            [StringValue("BC9071")]
            SERVICE_RESET_TO_FACTORY_MODE,
            [StringValue("BC9072")]
            SERVICE_TAKEOVER_PROCESS,
            [StringValue("BC9073")]
            SERVICE_EVENT_LOG_LIST,
            [StringValue("BC9074")]
            SERVICE_SUMMARY_EVENT_LOG_LIST,
            [StringValue("BC9075")]
            SERVICE_SOFTWARE_DOWNLOAD,
            [StringValue("BC9076")]
            SERVICE_CASH_REGISTER_ACTIVE,
            [StringValue("BC9077")]
            SERVICE_AUTHORIZED_ACCESS,
            /// <summary>
            /// The set members run BC9081–BC9096. They include document control (START_DOCUMENT,
            /// END_DOCUMENT, CHANGE_DOCUMENT_TYPE, REMOTE_END_DOCUMENT) as well as settings.
            /// </summary>
            [StringValue("BC9081")]
            SET_MODE,
            [StringValue("BC9082")]
            SET_DISPLAY_BRIGHTNESS,
            [StringValue("BC9083")]
            SET_PRINTER_INTENSITY,
            [StringValue("BC9084")]
            SET_CASHIER,
            [StringValue("BC9085")]
            SET_SUPERVISOR,
            [StringValue("BC9086")]
            SET_RECEIPT_HEADER,
            [StringValue("BC9087")]
            SET_RECEIPT_FOOTER,
            [StringValue("BC9088")]
            SET_IDLE_MESSAGE,
            [StringValue("BC9089")]
            SET_BARCODE,
            [StringValue("BC908A")]
            SET_VAT,
            [StringValue("BC908B")]
            SET_DEPARTMENT,
            [StringValue("BC908C")]
            SET_CURRENCY,
            [StringValue("BC908D")]
            SET_PLU,
            [StringValue("BC908E")]
            SET_DISCOUNT_RATE,
            [StringValue("BC908F")]
            SET_SURCHARGE_RATE,
            [StringValue("BC9090")]
            SET_BATCH_PLU,
            [StringValue("BC9091")]
            START_DOCUMENT,
            [StringValue("BC9092")]
            END_DOCUMENT,
            [StringValue("BC9093")]
            NON_FISCAL_RECEIPT_FREE_LINE,
            [StringValue("BC9094")]
            CHANGE_DOCUMENT_TYPE,
            [StringValue("BC9095")]
            OPEN_CASH_DRAWER,
            [StringValue("BC9096")]
            REMOTE_END_DOCUMENT,
            /// <summary>
            /// The get and POS members run BC9201–BC9229 in hex order, then jump to BC9230 for
            /// GET_Z_REPORT. BC922A–BC922D are declared after it, near the end.
            /// </summary>
            [StringValue("BC9201")]
            GET_SCREEN,
            [StringValue("BC9202")]
            GET_DOCUMENT_TYPE,
            [StringValue("BC9203")]
            GET_DEPARTMENT_STATE,
            [StringValue("BC9204")]
            GET_PLU_STATE,
            [StringValue("BC9205")]
            GET_DISPLAY_BRIGHTNESS,
            [StringValue("BC9206")]
            GET_PRINTER_INTENSITY,
            [StringValue("BC9207")]
            GET_CASHIER,
            [StringValue("BC9208")]
            GET_SUPERVISOR,
            [StringValue("BC9209")]
            GET_RECEIPT_HEADER,
            [StringValue("BC920A")]
            GET_RECEIPT_FOOTER,
            [StringValue("BC920B")]
            GET_IDLE_MESSAGE,
            [StringValue("BC920C")]
            GET_COMPANY_INFO,
            [StringValue("BC920D")]
            GET_BARCODE,
            [StringValue("BC920E")]
            GET_VAT,
            [StringValue("BC920F")]
            GET_DEPARTMENT,
            [StringValue("BC9210")]
            GET_CURRENCY,
            [StringValue("BC9211")]
            GET_PLU,
            [StringValue("BC9212")]
            GET_DISCOUNT_SURCHARGE_RATE,
            [StringValue("BC9213")]
            GET_FISCAL_CODE_NUMBER,
            [StringValue("BC9214")]
            GET_DATE_TIME,
            [StringValue("BC9215")]
            GET_RECEIPT_LIMIT,
            [StringValue("BC9216")]
            GET_LAST_RECEIPT_STATUS,
            [StringValue("BC9217")]
            GET_EJ_NO,
            [StringValue("BC9218")]
            GET_TSM_CONNECTION,
            [StringValue("BC9219")]
            GET_APN,
            [StringValue("BC921A")]
            GET_OPEN_DOCUMENTS,
            [StringValue("BC921B")]
            GET_ECR_MODE,
            [StringValue("BC921C")]
            POS_BANKS_LIST,
            [StringValue("BC921D")]
            BANK_RESPONSE_QUERY_INFO,
            [StringValue("BC921E")]
            POS_CONFIGURATION,
            [StringValue("BC921F")]
            POS_START_MAINTANCE,
            [StringValue("BC9220")]
            POS_START_END_OF_DAY,
            [StringValue("BC9221")]
            POS_PAYMENT_REQUEST,
            [StringValue("BC9222")]
            POS_GET_RESPONSE_MESSAGE,
            [StringValue("BC9223")]
            POS_OTHER_TRANSACTIONS_MESSAGE,
            /// <summary>
            /// The SET_ALL and GET_ALL pairs take consecutive codes (BC9224 and BC9225, BC9226 and
            /// BC9227, BC9228 and BC9229). Their request field enums likewise use adjacent data
            /// codes DFC344/DFC345, DFC346/DFC347 and DFC348/DFC349.
            /// </summary>
            [StringValue("BC9224")]
            SET_ALL_DEPARTMENTS,
            [StringValue("BC9225")]
            GET_ALL_DEPARTMENTS,
            [StringValue("BC9226")]
            SET_ALL_VATS,
            [StringValue("BC9227")]
            GET_ALL_VATS,
            [StringValue("BC9228")]
            SET_ALL_CURRENCIES,
            [StringValue("BC9229")]
            GET_ALL_CURRENCIES,
            [StringValue("BC9230")]
            GET_Z_REPORT,
            /// <summary>
            /// PRINTED_INVOICE carries BC9033, next to BATCH_ITEM_SALE in code order, but it is
            /// declared after GET_Z_REPORT. Its numeric value follows GET_Z_REPORT's by one, not
            /// BATCH_ITEM_SALE's, and moving it up beside BATCH_ITEM_SALE would shift every member
            /// in between.
            /// </summary>
            [StringValue("BC9033")]
            PRINTED_INVOICE,
            /// <summary>
            /// TEST_MESSAGE's code stands apart from every run here. Its request enum adds a
            /// MESSAGE_ID field with DF9881, which also appears in no other enum.
            /// </summary>
            [StringValue("BC9880")]
            TEST_MESSAGE,
            [StringValue("BC922A")]
            SET_PRINT_SOLDITEMS_BARCODE,
            [StringValue("BC922B")]
            SET_PRINT_RECEIPT_BARCODE,
            [StringValue("BC922C")]
            RECEIVED_ON_ACCOUNT,
            [StringValue("BC922D")]
            PAID_OUT,
            /// <summary>
            /// Appended last, MONTHLY_FISCAL_MEMORY_REPORT leaves every earlier numeric value
            /// unchanged even though its code belongs beside FISCAL_MEMORY_REPORT.
            /// </summary>
            [StringValue("BC9048")]
            MONTHLY_FISCAL_MEMORY_REPORT,
        }

        /// <summary>
        /// Request field enums open with PROCESS_NUMBER, PROCESS_DATE and PROCESS_TIME on DFC002,
        /// DFC003 and DFC004, which gives them values 0, 1 and 2. Any field specific to a message
        /// therefore starts at 3. Here the trio is the whole enum.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_ADMINISTRATION_SWITCH_NO_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// DOCUMENT_GUID uses DFC314 with TextValue in every request enum that lists it, but its
        /// position differs from one enum to the next. Here it is value 3.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_AMOUNT_DISCOUNT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            /// <summary>
            /// DFC123 is DISCOUNT_AMOUNT here and in the PERCENT_DISCOUNT_OR_SURCHARGE response. It
            /// is SUBTOTAL_DISCOUNT_AMOUNT in BATCH_ITEM_SALE and RECEIPT_SUBTOTAL_DISCOUNT in the
            /// GET_LAST_RECEIPT_STATUS response.
            /// </summary>
            [StringValue("DFC123")]
            DISCOUNT_AMOUNT,
        }

        /// <summary>
        /// This enum and the two other authentication request enums use DF02, DF8208, DF8209 and
        /// DF820A for the process fields. GMP_PROCESS_GROUP uses the same four strings. Because
        /// PROCESS_GROUP comes first, PROCESS_NUMBER is value 1 here rather than 0. The three group
        /// members (PROCESS_GROUP, EXTERNAL_DATA_GROUP, PAIRING_DATA_GROUP) have four-character
        /// codes, and each is declared ahead of the fields listed after it.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            PROCESS_DATE,
            [StringValue("DF820A")]
            PROCESS_TIME,
            [StringValue("DF41")]
            EXTERNAL_DATA_GROUP,
            /// <summary>
            /// The PC_POS fields carry TextValue here. CONTROL_HARDWARE_INFO lists DFC107–DFC109
            /// under the same names with no marker.
            /// </summary>
            [StringValue("DFC107"), TextValue]
            PC_POS_BRAND,
            [StringValue("DFC108"), TextValue]
            PC_POS_MODEL,
            [StringValue("DFC109"), TextValue]
            PC_POS_SERIAL_MODEL,
            [StringValue("DF6F")]
            PAIRING_DATA_GROUP,
            [StringValue("DFEF0B"), TextValue]
            DRIVER_VERSION,
            /// <summary>
            /// DFC10D is RANDOM_NUMBER with ByteValue here, but MODULE_NAME without a marker in
            /// CONTROL_CHECK_DATA_INTEGRITY. Which field a code denotes depends on the enum it is
            /// read through. The matching response field RANDOM_NUMBER uses DFC10E.
            /// </summary>
            [StringValue("DFC10D"), ByteValue]
            RANDOM_NUMBER,
        }

        /// <summary>
        /// This enum names DFC10A–DFC10C FISCAL_BOARD_BRAND, FISCAL_BOARD_MODEL and
        /// FISCAL_BOARD_SERIAL_MODEL. AUTHENTICATION_KEY_REQUEST names the same three codes
        /// FISCAL_PRINTER_*. AUTHENTICATION_UNIQUE_ID at value 5 pushes the PC_POS fields to 6–8,
        /// one later than in AUTHENTICATE_FOR_COUPLING.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            PROCESS_DATE,
            [StringValue("DF820A")]
            PROCESS_TIME,
            [StringValue("DF41")]
            EXTERNAL_DATA_GROUP,
            [StringValue("DFC106")]
            AUTHENTICATION_UNIQUE_ID,
            [StringValue("DFC107"), TextValue]
            PC_POS_BRAND,
            [StringValue("DFC108"), TextValue]
            PC_POS_MODEL,
            [StringValue("DFC109"), TextValue]
            PC_POS_SERIAL_MODEL,
            [StringValue("DFC10A"), TextValue]
            FISCAL_BOARD_BRAND,
            [StringValue("DFC10B"), TextValue]
            FISCAL_BOARD_MODEL,
            [StringValue("DFC10C"), TextValue]
            FISCAL_BOARD_SERIAL_MODEL,
            [StringValue("DF6F")]
            PAIRING_DATA_GROUP,
            /// <summary>
            /// KEY_CHECK_DATA is marked ByteValue, while EXTERNAL_DEVICE_INDEX on DFEF09 carries no
            /// marker in any enum that lists it.
            /// </summary>
            [StringValue("DFEF0E"), ByteValue]
            KEY_CHECK_DATA,
            [StringValue("DFEF09")]
            EXTERNAL_DEVICE_INDEX,
        }

        /// <summary>
        /// This enum mirrors AUTHENTICATION_FINISH in shape, with B_PUBLIC (DFEF03, ByteValue) in
        /// place of KEY_CHECK_DATA and no unique-id field. Its PC_POS fields are therefore values
        /// 5–7 and its fiscal fields 8–10.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            PROCESS_DATE,
            [StringValue("DF820A")]
            PROCESS_TIME,
            [StringValue("DF41")]
            EXTERNAL_DATA_GROUP,
            [StringValue("DFC107"), TextValue]
            PC_POS_BRAND,
            [StringValue("DFC108"), TextValue]
            PC_POS_MODEL,
            [StringValue("DFC109"), TextValue]
            PC_POS_SERIAL_MODEL,
            [StringValue("DFC10A"), TextValue]
            FISCAL_PRINTER_BRAND,
            [StringValue("DFC10B"), TextValue]
            FISCAL_PRINTER_MODEL,
            [StringValue("DFC10C"), TextValue]
            FISCAL_PRINTER_SERIAL_MODEL,
            [StringValue("DF6F")]
            PAIRING_DATA_GROUP,
            /// <summary>
            /// DFEF03 is B_PUBLIC here and A_PUBLIC in the AUTHENTICATION_KEY_REQUEST response;
            /// both carry ByteValue.
            /// </summary>
            [StringValue("DFEF03"), ByteValue]
            B_PUBLIC,
            [StringValue("DFEF09")]
            EXTERNAL_DEVICE_INDEX,
        }

        /// <summary>
        /// The sub-fields sit inline in this enum instead of in a separate item enum. AB4B and AB4C
        /// follow POINT_INFORMATION (DFC32C), and AB4E and AB4F follow DISCOUNT_INFORMATION
        /// (DFC32D). TOTAL_PRICE reuses DFC119, which the sales responses also call TOTAL_PRICE.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_BANK_RESPONSE_QUERY_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC32A")]
            TRANSACTION_TYPE,
            [StringValue("DFC32B")]
            INSTALLMENT_NUMBER,
            [StringValue("DFC119")]
            TOTAL_PRICE,
            [StringValue("DFC32C")]
            POINT_INFORMATION,
            [StringValue("AB4B")]
            TYPE_OF_POINT,
            [StringValue("AB4C")]
            USAGE_POINT,
            [StringValue("DFC32D")]
            DISCOUNT_INFORMATION,
            [StringValue("AB4E")]
            TYPE_OF_DISCOUNT,
            [StringValue("AB4F")]
            USAGE_DISCOUNT,
        }

        /// <summary>
        /// SALES_ITEM_DATA (DFC316) has its item fields in
        /// FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA. The two subtotal percentages
        /// reuse DFC120 and DFC121 from PERCENT_DISCOUNT_OR_SURCHARGE, where they appear without
        /// the SUBTOTAL prefix.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC316")]
            SALES_ITEM_DATA,
            [StringValue("DFC123")]
            SUBTOTAL_DISCOUNT_AMOUNT,
            [StringValue("DFC120")]
            SUBTOTAL_SURCHARGEPERCENTAGE,
            [StringValue("DFC121")]
            SUBTOTAL_DISCOUNTPERCENTAGE,
        }

        /// <summary>
        /// Every code in this enum is an AB code. SOLD_ITEM_INDEX (AB41) comes first, and the
        /// BATCH_ITEM_SALE response repeats AB41 next to SOLD_ITEM_RESPONSE_CODE (AB42). PLU_NAME
        /// is the only member with TextValue.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA
        {
            [StringValue("AB41")]
            SOLD_ITEM_INDEX,
            [StringValue("AB30")]
            PLU_ID,
            [StringValue("AB31")]
            BARCODE,
            [StringValue("AB32")]
            UNIT_PRICE,
            [StringValue("AB33")]
            QUANTITY,
            [StringValue("AB34")]
            DEPARTMENT_ID,
            [StringValue("AB35")]
            VAT_RATE,
            [StringValue("AB36")]
            ITEM_DISCOUNT_AMOUNT,
            [StringValue("AB37"), TextValue]
            PLU_NAME,
            [StringValue("AB38")]
            PRICE_UPPER_LIMIT,
            /// <summary>
            /// PERCENT_DISCOUNT and PERCENT_SURCHARGE reuse AB67 and AB68, as in the sold-item enum
            /// of the GET_LAST_RECEIPT_STATUS response.
            /// </summary>
            [StringValue("AB67")]
            PERCENT_DISCOUNT,
            [StringValue("AB68")]
            PERCENT_SURCHARGE,
        }

        /// <summary>
        /// This enum and CANCEL_RECEIPT, CREDIT_PAYMENT_STATUS and SUB_TOTAL have the same four
        /// members in the same order. A member's numeric value is therefore the same in all four,
        /// with DOCUMENT_GUID at 3.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_CANCEL_LAST_TRANSACTION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        public enum FLOPPY_REQUEST_FIELDS_CANCEL_RECEIPT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        /// <summary>
        /// The document fields repeat START_DOCUMENT's codes at different positions. DOCUMENT_GUID
        /// takes value 3 here, so DOCUMENT_TYPE is 4 here but 3 in START_DOCUMENT. Numeric values
        /// cannot be carried from one enum to the other.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC126")]
            DOCUMENT_TYPE,
            [StringValue("DFC318")]
            SUB_DOCUMENT_TYPE,
            [StringValue("DFC14B")]
            NATIONAL_ID_NUMBER,
            [StringValue("DFC14C")]
            TAX_ID_NUMBER,
            [StringValue("DFC31D"), TextValue]
            INVOICE_SERIAL_CODE,
            [StringValue("DFC31E"), TextValue]
            INVOICE_SERIAL_NUMBER,
        }

        /// <summary>
        /// MODULE_NAME carries no TextValue even though its code DFC10D is the ByteValue
        /// RANDOM_NUMBER in AUTHENTICATE_FOR_COUPLING.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_CONTROL_CHECK_DATA_INTEGRITY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC10D")]
            MODULE_NAME,
        }

        /// <summary>
        /// This enum uses the DFC002 trio, so PC_POS_BRAND is value 3 here against 5 in the
        /// coupling enums, though both use DFC107.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_CONTROL_HARDWARE_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC107")]
            PC_POS_BRAND,
            [StringValue("DFC108")]
            PC_POS_MODEL,
            [StringValue("DFC109")]
            PC_POS_SERIAL_MODEL,
        }

        /// <summary>
        /// The trio-only request enums (this one, CONTROL_PRINTER_TEST, CONTROL_TAMPER_SWITCH,
        /// ECHO, RESTART, the EJ and X and Z report enums, most GET and SERVICE enums) give their
        /// members the same values 0–2.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_CONTROL_HARDWARE_TEST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_CONTROL_PRINTER_TEST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_CONTROL_TAMPER_SWITCH
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_CREDIT_PAYMENT_STATUS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        /// <summary>
        /// DOCUMENT_GUID is last here (value 6), while DEPARTMENT_SALES puts it at 3. DEPARTMENT_ID
        /// is 3 here but 4 in DEPARTMENT_SALES.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        /// <summary>
        /// DFC114, DFC115 and DFC116 also appear in the PLU request enums under the same names, so
        /// a department line and a PLU line share the codes for price and quantity.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
        }

        /// <summary>
        /// PRICE_OF_ONE_PRODUCT is absent from this enum, so QUANTITY_OF_PRODUCT moves from value 6
        /// (in DEPARTMENT_SALES) to 5.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
        }

        public enum FLOPPY_REQUEST_FIELDS_ECHO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_EJ_DETAIL_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// CASHIER_ID, CASHIER_PASSWORD and SUPERVISOR_PASSWORD (DFC111–DFC113) form the same
        /// three-field tail in EJ_MODE, SET_MODE, X_MODE and Z_MODE, at values 3–5. SALES_MODE
        /// omits the supervisor field.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_EJ_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        /// <summary>
        /// The range bounds come as three pairs: DFC17B and DFC17C for Z numbers, DFC1BA and DFC1BB
        /// for receipt numbers, DFC17D and DFC17E for date-times. The fiscal memory report enums
        /// reuse DFC17B–DFC17E under START_Z_NO, END_Z_NO, START_DATE and END_DATE.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC17B")]
            START_Z_NUMBER,
            [StringValue("DFC17C")]
            END_Z_NUMBER,
            [StringValue("DFC1BA")]
            START_RECEIPT_NUMBER,
            [StringValue("DFC1BB")]
            END_RECEIPT_NUMBER,
            [StringValue("DFC17D")]
            START_Z_DATE_TIME,
            [StringValue("DFC17E")]
            END_Z_DATE_TIME,
        }

        /// <summary>
        /// DFC117 and DFC118 are the Z and receipt number codes that most sales responses also
        /// return. RECEIPT_DATE and RECEIPT_TIME use DFC1BC and DFC1BD, next to the DFC1BA/DFC1BB
        /// pair of EJ_PERIODIC_RECEIPT_COPY.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC1BC")]
            RECEIPT_DATE,
            [StringValue("DFC1BD")]
            RECEIPT_TIME,
        }

        /// <summary>
        /// The same Z-number and date-time bounds as EJ_PERIODIC_RECEIPT_COPY, without the
        /// receipt-number pair, so START_Z_DATE_TIME is value 5 here against 7 there.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_DETAIL_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC17B")]
            START_Z_NUMBER,
            [StringValue("DFC17C")]
            END_Z_NUMBER,
            [StringValue("DFC17D")]
            START_Z_DATE_TIME,
            [StringValue("DFC17E")]
            END_Z_DATE_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_EJ_Z_DETAIL_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// DOCUMENT_CLOSING_REASON (DFC315) is the field after DOCUMENT_GUID's DFC314.
        /// REMOTE_END_DOCUMENT keeps both at 3 and 4 and adds one more field.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_END_DOCUMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC315")]
            DOCUMENT_CLOSING_REASON,
        }

        /// <summary>
        /// In this enum DF02 leads the DFC002 trio, so PROCESS_NUMBER is value 1. DF6F is named
        /// EXTERNAL_DATA_GROUP here but PAIRING_DATA_GROUP in the authentication enums, where DF41
        /// is the external group. DF7F appears in no other enum. HASH_DATA's DFEF0F is A_SECRET in
        /// the AUTHENTICATION_FINISH response.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_EXIT_MODE
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DF7F")]
            FLOPPY_DATA_GROUP,
            [StringValue("DF6F")]
            EXTERNAL_DATA_GROUP,
            [StringValue("DFEF0F")]
            HASH_DATA,
        }

        /// <summary>
        /// This enum and FISCAL_MEMORY_SUMMARY_REPORT have identical members, codes and values, so
        /// a value from one names the same field in the other.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC17B")]
            START_Z_NO,
            [StringValue("DFC17C")]
            END_Z_NO,
            [StringValue("DFC17D")]
            START_DATE,
            [StringValue("DFC17E")]
            END_DATE,
        }

        /// <summary>
        /// Z_NO uses DFC117, the code the response enums call Z_NUMBER.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SALES_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC117")]
            Z_NO,
        }

        public enum FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC17B")]
            START_Z_NO,
            [StringValue("DFC17C")]
            END_Z_NO,
            [StringValue("DFC17D")]
            START_DATE,
            [StringValue("DFC17E")]
            END_DATE,
        }

        /// <summary>
        /// LINE_INFO (DFC125, TextValue) has its sub-fields in the _INFO enum that follows. Unlike
        /// the non-fiscal free-line request, this one has no DOCUMENT_GUID, so LINE_INFO is value 3
        /// here against 4 there.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC125"), TextValue]
            LINE_INFO,
        }

        /// <summary>
        /// This enum and FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE_INFO are identical in
        /// names, codes and values. AB6C here is LINE_ALIGNMENT, but SOLDITEM_STATUS in the
        /// sold-item enum of GET_LAST_RECEIPT_STATUS.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE_INFO
        {
            [StringValue("AB2E")]
            LINE_NUMBER,
            [StringValue("AB2F"), TextValue]
            LINE_CONTENT,
            [StringValue("AB6C")]
            LINE_ALIGNMENT,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_ALL_CURRENCIES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_ALL_DEPARTMENTS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_ALL_VATS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_APN
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// BARCODE_STARTING_NUMBER reuses DFC152 from SET_BARCODE. The GET_BARCODE response returns
        /// only TYPE_OF_BARCODE on DFC153.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_GET_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC152")]
            BARCODE_STARTING_NUMBER,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_CASHIER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_COMPANY_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// DFC158 is CURRENCY_INDEX here and in PAYMENT, but CURRENCY_ID in SET_CURRENCY.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_GET_CURRENCY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC158")]
            CURRENCY_INDEX,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_DATE_TIME
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// GET_DEPARTMENT and GET_DEPARTMENT_STATE have identical members, with DEPARTMENT_ID at
        /// value 3. The responses differ: one returns the department's settings, the other a single
        /// DEPARTMENT_STATE field.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT_STATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_DISCOUNT_SURCHARGE_RATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_DISPLAY_BRIGHTNESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_DOCUMENT_TYPE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_ECR_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_EJ_NO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_FISCAL_CODE_NUMBER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_IDLE_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// The request carries only the DOCUMENT_GUID after the trio. The matching response enum is
        /// the largest response here, with nested sold-item and payment-item enums.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_GET_LAST_RECEIPT_STATUS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_OPEN_DOCUMENTS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// GET_PLU and GET_PLU_STATE take both PLU_ID (DFC11C) and BARCODE (DFC11D), at values 3
        /// and 4.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_GET_PLU
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_PLU_STATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_PRINTER_INTENSITY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_RECEIPT_FOOTER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_RECEIPT_HEADER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_RECEIPT_LIMIT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_SCREEN
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_SUPERVISOR
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_TSM_CONNECTION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// VAT_ID uses DFC154, the same code as in SET_VAT and SET_DEPARTMENT.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_GET_VAT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC154")]
            VAT_ID,
        }

        public enum FLOPPY_REQUEST_FIELDS_GET_Z_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC117")]
            Z_NUMBER,
        }

        /// <summary>
        /// The invoice fields use DFC180–DFC182 plus DFC1C7 for the date, and only INVOICE_SERIAL
        /// carries TextValue. The response returns just the common process, Z, receipt and EJ
        /// fields.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC180"), TextValue]
            INVOICE_SERIAL,
            [StringValue("DFC181")]
            INVOICE_NO,
            [StringValue("DFC182")]
            INVOICE_PRICE,
            [StringValue("DFC1C7")]
            INVOICE_DATE,
        }

        /// <summary>
        /// This enum matches FISCAL_MEMORY_REPORT through END_Z_NO (values 0–4). DFC17D is then
        /// named REPORT_DATE, and there is no DFC17E member.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC17B")]
            START_Z_NO,
            [StringValue("DFC17C")]
            END_Z_NO,
            [StringValue("DFC17D")]
            REPORT_DATE,
        }

        /// <summary>
        /// DOCUMENT_GUID at 3 pushes LINE_INFO to 4. Its sub-fields are in the _INFO enum that
        /// follows, which matches the fiscal free-line one.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC125"), TextValue]
            LINE_INFO,
        }

        public enum FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE_INFO
        {
            [StringValue("AB2E")]
            LINE_NUMBER,
            [StringValue("AB2F"), TextValue]
            LINE_CONTENT,
            [StringValue("AB6C")]
            LINE_ALIGNMENT,
        }

        public enum FLOPPY_REQUEST_FIELDS_OPEN_CASH_DRAWER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// DFC11F is PAYMENT_AMOUNT here and in PAYMENT and POS_PAYMENT_REQUEST, but ADVANCE_AMOUNT
        /// in RECEIVED_ON_ACCOUNT. Both enums put it at value 3.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PAID_OUT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC11F")]
            PAYMENT_AMOUNT,
        }

        /// <summary>
        /// ORDER_PROCESS_GROUP (DFC12D), at value 9, has its sub-fields in
        /// FLOPPY_REQUEST_FIELDS_PAYMENT_ORDER_PROCESS_GROUP. DFC12A is FOODCARD_COMPANY here, but
        /// RECEIPT_SUBTOTAL_PERCENT_DISCOUNT in the GET_LAST_RECEIPT_STATUS response.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PAYMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC11E")]
            PAYMENT_TYPE,
            [StringValue("DFC11F")]
            PAYMENT_AMOUNT,
            /// <summary>
            /// INSTALLMENTS uses DFC1CC, the code the card-status responses also call INSTALLMENTS.
            /// </summary>
            [StringValue("DFC1CC")]
            INSTALLMENTS,
            [StringValue("DFC158")]
            CURRENCY_INDEX,
            [StringValue("DFC12A")]
            FOODCARD_COMPANY,
            [StringValue("DFC12D")]
            ORDER_PROCESS_GROUP,
        }

        /// <summary>
        /// AB41 is SUB_ORDER_INDEX here, but SOLD_ITEM_INDEX in the batch item enums.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PAYMENT_ORDER_PROCESS_GROUP
        {
            [StringValue("AB41")]
            SUB_ORDER_INDEX,
            [StringValue("AB51")]
            SUB_ORDER_PROCESS_NUMBER,
        }

        /// <summary>
        /// Both percentages sit in one request: SURCHARGEPERCENTAGE (DFC120) at 4 and
        /// DISCOUNTPERCENTAGE (DFC121) at 5. The GET_DISCOUNT_SURCHARGE_RATE response lists them in
        /// the opposite order.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC120")]
            SURCHARGEPERCENTAGE,
            [StringValue("DFC121")]
            DISCOUNTPERCENTAGE,
        }

        /// <summary>
        /// DOCUMENT_GUID is last here (value 7), whereas PLU_SALES puts it at 3 and shifts PLU_ID
        /// from 3 to 4.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PLU_CANCEL
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        /// <summary>
        /// PLU_SALES and PLU_SALES_GIFT list the same codes in the same order, so every value
        /// matches between them. Only the names for DFC115 and DFC156 differ: PRICE_OF_ONE_PRODUCT
        /// and PRICE_LIMIT here, PRICE and PRICE_UPPER_LIMIT there.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PLU_SALES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            /// <summary>
            /// DFC155 is VAT_RATE here, but RATE_OF_VAT in SET_VAT and in the GET_VAT response.
            /// </summary>
            [StringValue("DFC155")]
            VAT_RATE,
            [StringValue("DFC156")]
            PRICE_LIMIT,
            [StringValue("DFC14F"), TextValue]
            PLU_NAME,
        }

        /// <summary>
        /// DFC115 is named PRICE and DFC156 PRICE_UPPER_LIMIT here, but each keeps the value it has
        /// in PLU_SALES: 6 and 10.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
            [StringValue("DFC115")]
            PRICE,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC155")]
            VAT_RATE,
            [StringValue("DFC156")]
            PRICE_UPPER_LIMIT,
            [StringValue("DFC14F"), TextValue]
            PLU_NAME,
        }

        public enum FLOPPY_REQUEST_FIELDS_POS_BANKS_LIST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// POS_CONNECTION_INFO (DFC330) has its sub-fields in the _ITEM_DATA enum that follows.
        /// BANK_ACQUIRER_ID on DFC327 recurs in the POS maintenance, end-of-day and payment
        /// requests.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC32E")]
            ECR_OPTIONS,
            [StringValue("DFC327")]
            BANK_ACQUIRER_ID,
            [StringValue("DFC32F")]
            ECR_PROTOCOL_VERSION,
            [StringValue("DFC330")]
            POS_CONNECTION_INFO,
        }

        /// <summary>
        /// Each member carries TextValue. The main, disaster, upload and dial-up address and port
        /// pairs run AB52–AB59, and the telephone number is AB5A.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA
        {
            [StringValue("AB52"), TextValue]
            POS_IP_ADDRESS_MAIN,
            [StringValue("AB53"), TextValue]
            POS_PORT_MAIN,
            [StringValue("AB54"), TextValue]
            POS_IP_ADDRESS_DISASTER,
            [StringValue("AB55"), TextValue]
            POS_PORT_DISASTER,
            [StringValue("AB56"), TextValue]
            POS_IP_ADDRESS_UPLOAD,
            [StringValue("AB57"), TextValue]
            POS_PORT_UPLOAD,
            [StringValue("AB58"), TextValue]
            POS_IP_ADDRESS_DIALUP,
            [StringValue("AB59"), TextValue]
            POS_PORT_DIALUP,
            [StringValue("AB5A"), TextValue]
            TELEPHONE_NUMBER_POS,
        }

        public enum FLOPPY_REQUEST_FIELDS_POS_GET_RESPONSE_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// TERMINAL_ID uses DFC001 with TextValue, the same string as TERMINAL_ID in
        /// GMP_GIB_SECRET_DATA_GROUP. The text-marked fields are the authorization code, reference
        /// number, merchant id and terminal id. The date, time, amount and id fields carry no
        /// marker.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_POS_PAYMENT_REQUEST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
            [StringValue("DFC11F")]
            PAYMENT_AMOUNT,
            [StringValue("DFC32A")]
            TRANSACTION_TYPE,
            [StringValue("DFC327")]
            BANK_ACQUIRER_ID,
            [StringValue("DFC328")]
            ISSUER_ID,
            [StringValue("DFC334"), TextValue]
            OTORIZATION_CODE,
            [StringValue("DFC335"), TextValue]
            REFERANCE_NUMBER,
            [StringValue("DFC336")]
            TRANSACTION_DATE,
            [StringValue("DFC337")]
            TRANSACTION_TIME,
            [StringValue("DFC339"), TextValue]
            MERCHANT_ID,
            [StringValue("DFC001"), TextValue]
            TERMINAL_ID,
            [StringValue("DFC33A")]
            DECIMAL_POINT,
            [StringValue("DFC32B")]
            INSTALLMENT_NUMBER,
            [StringValue("DFC15B")]
            CURRENCY_CODE,
            [StringValue("DFC33B")]
            BATCH_NO,
            [StringValue("DFC33C")]
            STAN_NO,
        }

        /// <summary>
        /// POS_START_END_OF_DAY and POS_START_MAINTANCE take BANK_ACQUIRER_ID on DFC327. In
        /// maintenance it follows MAINTANCE_TYPE (DFC332), so it is value 4 there and 3 here.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_POS_START_END_OF_DAY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC327")]
            BANK_ACQUIRER_ID,
        }

        public enum FLOPPY_REQUEST_FIELDS_POS_START_MAINTANCE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC332")]
            MAINTANCE_TYPE,
            [StringValue("DFC327")]
            BANK_ACQUIRER_ID,
        }

        /// <summary>
        /// PRINTED_INVOICE_DATA uses DFC12E. The response carries only the two leading fields.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_PRINTED_INVOICE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC12E")]
            PRINTED_INVOICE_DATA,
        }

        public enum FLOPPY_REQUEST_FIELDS_RECEIVED_ON_ACCOUNT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC11F")]
            ADVANCE_AMOUNT,
        }

        /// <summary>
        /// This matches END_DOCUMENT through DOCUMENT_CLOSING_REASON. It then adds DFC10C as
        /// FISCAL_CODE_AND_NUMBER, a code most other enums name as a serial model.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_REMOTE_END_DOCUMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC315")]
            DOCUMENT_CLOSING_REASON,
            [StringValue("DFC10C"), TextValue]
            FISCAL_CODE_AND_NUMBER,
        }

        /// <summary>
        /// REQUEST_FOR_COUPLING has an FF8 message code but uses the DFC002 trio, not the DF8208
        /// set of the authentication messages. AUTHENTICATION_GROUP uses DF65, found in no other
        /// enum.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_REQUEST_FOR_COUPLING
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DF65")]
            AUTHENTICATION_GROUP,
        }

        public enum FLOPPY_REQUEST_FIELDS_RESTART
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// Only cashier id and password follow the trio here. The other mode requests add
        /// SUPERVISOR_PASSWORD at value 5.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SALES_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_AUTHORIZED_ACCESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_CASH_REGISTER_ACTIVE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_CHANGE_EJ
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// NATIONAL_ID_NUMBER through REGISTRATION_NUMBER (DFC14B–DFC14E, DFC164) reappear as the
        /// tail of SERVICE_FISCAL_MODE and SERVICE_TAKEOVER_PROCESS. Their values differ:
        /// NATIONAL_ID_NUMBER is 3 here, 7 in SERVICE_FISCAL_MODE and 5 in
        /// SERVICE_TAKEOVER_PROCESS.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC14B")]
            NATIONAL_ID_NUMBER,
            [StringValue("DFC14C")]
            TAX_ID_NUMBER,
            [StringValue("DFC14D")]
            MERSIS_ID_NUMBER,
            [StringValue("DFC14E"), TextValue]
            WEB_ADDRESS,
            [StringValue("DFC164")]
            REGISTRATION_NUMBER,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_DATE_TIME
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_DELETE_LOGO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_DOWNLOAD_PARAMETERS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            /// <summary>
            /// MODE on DFC1BF sits next to DFC1BE, which the GET_ECR_MODE response calls ECR_MODE.
            /// </summary>
            [StringValue("DFC1BF")]
            MODE,
        }

        /// <summary>
        /// FISCAL_CODE (DFC160, TextValue) and FISCAL_NUMBER (DFC161) are also the whole body of
        /// SERVICE_TRAINING_MODE and of the GET_FISCAL_CODE_NUMBER response. The revolving totals
        /// on DFC162 and DFC163 follow them.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC160"), TextValue]
            FISCAL_CODE,
            [StringValue("DFC161")]
            FISCAL_NUMBER,
            [StringValue("DFC162")]
            REVOLVING_TOTAL_AMOUNT,
            [StringValue("DFC163")]
            REVOLVING_VAT_AMOUNT,
            [StringValue("DFC14B")]
            NATIONAL_ID_NUMBER,
            [StringValue("DFC14C")]
            TAX_ID_NUMBER,
            [StringValue("DFC14D")]
            MERSIS_ID_NUMBER,
            [StringValue("DFC14E"), TextValue]
            WEB_ADDRESS,
            [StringValue("DFC164")]
            REGISTRATION_NUMBER,
        }

        /// <summary>
        /// PASSWORD uses DFC101 with TextValue. SERVICE_SET_APN has its own PASSWORD on DFC1A5, so
        /// the two PASSWORD members are separate fields.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC101"), TextValue]
            PASSWORD,
        }

        /// <summary>
        /// RECEIPT_LIMIT on DFC1A2 is also what the GET_RECEIPT_LIMIT response returns.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_RECEIPT_LIMIT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC1A2")]
            RECEIPT_LIMIT,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_REQUEST_CODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_RESET_PASSWORDS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_RESET_TO_FACTORY_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// APN_NAME, USERNAME and PASSWORD run DFC1A3–DFC1A5 with TextValue. The GET_APN response
        /// lists the same three codes without the marker.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC1A3"), TextValue]
            APN_NAME,
            [StringValue("DFC1A4"), TextValue]
            USERNAME,
            [StringValue("DFC1A5"), TextValue]
            PASSWORD,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_SOFTWARE_DOWNLOAD
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_SOFTWARE_VERSION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// This is SERVICE_FISCAL_MODE without the two fiscal code fields. REVOLVING_TOTAL_AMOUNT
        /// is therefore value 3 here against 5 there.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC162")]
            REVOLVING_TOTAL_AMOUNT,
            [StringValue("DFC163")]
            REVOLVING_VAT_AMOUNT,
            [StringValue("DFC14B")]
            NATIONAL_ID_NUMBER,
            [StringValue("DFC14C")]
            TAX_ID_NUMBER,
            [StringValue("DFC14D")]
            MERSIS_ID_NUMBER,
            [StringValue("DFC14E"), TextValue]
            WEB_ADDRESS,
            [StringValue("DFC164")]
            REGISTRATION_NUMBER,
        }

        public enum FLOPPY_REQUEST_FIELDS_SERVICE_TRAINING_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC160"), TextValue]
            FISCAL_CODE,
            [StringValue("DFC161")]
            FISCAL_NUMBER,
        }

        /// <summary>
        /// The nineteen configuration fields run DFC187–DFC199 in order. They appear again in the
        /// GET_TSM_CONNECTION response behind two leading fields instead of three: FIRST_IP is 3
        /// here and 2 there, and TCP_READ_TIMEOUT is 21 here and 20 there.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC187")]
            FIRST_IP,
            [StringValue("DFC188")]
            FIRST_IP_GMP_PORT,
            [StringValue("DFC189")]
            FIRST_IP_EDIP_PORT,
            [StringValue("DFC18A")]
            FIRST_IP_UPLOAD_PORT,
            [StringValue("DFC18B")]
            FIRST_IP_NTP_PORT,
            [StringValue("DFC18C")]
            SECOND_IP,
            [StringValue("DFC18D")]
            SECOND_IP_GMP_PORT,
            [StringValue("DFC18E")]
            SECOND_IP_EDIP_PORT,
            [StringValue("DFC18F")]
            SECOND_IP_UPLOAD_PORT,
            [StringValue("DFC190")]
            SECOND_IP_NTP_PORT,
            [StringValue("DFC191")]
            FIRST_GMP_TEL_NO,
            [StringValue("DFC192")]
            SECOND_GMP_TEL_NO,
            [StringValue("DFC193")]
            FIRST_EDIP_TEL_NO,
            [StringValue("DFC194")]
            SECOND_EDIP_TEL_NO,
            [StringValue("DFC195")]
            FIRST_UPLOAD_TEL_NO,
            [StringValue("DFC196")]
            SECOND_UPLOAD_TEL_NO,
            [StringValue("DFC197")]
            TONE_OR_PULSE,
            [StringValue("DFC198")]
            EXTERNAL_LINE_OUT,
            [StringValue("DFC199")]
            TCP_READ_TIMEOUT,
        }

        /// <summary>
        /// CURRENCIES_DATA (DFC348) has its items in the _ITEM_DATA enum that follows. PRINT_REPORT
        /// on DFC34A is shared with the other bulk set requests and the PLU report requests, always
        /// as the last member.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC348")]
            CURRENCIES_DATA,
            [StringValue("DFC34A")]
            PRINT_REPORT,
        }

        /// <summary>
        /// ITEM_INDEX (AB61) leads each item, as in the department and VAT item enums. CURRENCY_ID
        /// reuses AB2A, which the X and Z report foreign-currency enums also use as CURRENCY_ID.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_ALL_CURRENCIES_ITEM_DATA
        {
            [StringValue("AB61")]
            ITEM_INDEX,
            [StringValue("AB2A")]
            CURRENCY_ID,
            [StringValue("AB63"), TextValue]
            CURRENCY_NAME,
            [StringValue("AB3E")]
            CURRENCY_RATE,
            [StringValue("AB64"), TextValue]
            CURRENCY_CODE,
            /// <summary>
            /// CURRENCY_NUMBER is AB3F and CURRENCY_RATE AB3E here. The payment-item enum of
            /// GET_LAST_RECEIPT_STATUS names the same two codes CURRENCY_ID and RATE_OF_CURRENCY.
            /// </summary>
            [StringValue("AB3F")]
            CURRENCY_NUMBER,
            [StringValue("AB65"), TextValue]
            CURRENCY_SIGN,
            [StringValue("AB66"), TextValue]
            CURRENCY_SIGN_POSITION,

        }

        /// <summary>
        /// DEPARTMENTS_DATA is DFC344, one below the DFC345 that the GET_ALL_DEPARTMENTS response
        /// uses for its list.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC344")]
            DEPARTMENTS_DATA,
            [StringValue("DFC34A")]
            PRINT_REPORT,
        }

        /// <summary>
        /// The department item fields reuse the AB codes of the batch item enums for DEPARTMENT_ID
        /// (AB34), UNIT_PRICE (AB32) and PRICE_LIMIT (AB38). VAT_ID is AB1D, as in the report VAT
        /// data.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_ALL_DEPARTMENTS_ITEM_DATA
        {
            [StringValue("AB61")]
            ITEM_INDEX,
            [StringValue("AB34")]
            DEPARTMENT_ID,
            [StringValue("AB1D")]
            VAT_ID,
            [StringValue("AB32")]
            UNIT_PRICE,
            [StringValue("AB38")]
            PRICE_LIMIT,
            [StringValue("AB62"), TextValue]
            DEPARTMENT_NAME,
        }

        /// <summary>
        /// VATS_DATA is DFC346. The GET_ALL_VATS response list is DFC347.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_ALL_VATS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC346")]
            VATS_DATA,
            [StringValue("DFC34A")]
            PRINT_REPORT,
        }

        /// <summary>
        /// VAT_RATE here is AB35, the same code the batch sale items use for VAT_RATE. The X and Z
        /// report VAT data instead carry the rate on AB1E.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_ALL_VATS_ITEM_DATA
        {
            [StringValue("AB61")]
            ITEM_INDEX,
            [StringValue("AB1D")]
            VAT_ID,
            [StringValue("AB35")]
            VAT_RATE,
        }

        public enum FLOPPY_REQUEST_FIELDS_SET_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC152")]
            BARCODE_STARTING_NUMBER,
            [StringValue("DFC153")]
            TYPE_OF_BARCODE,
        }

        /// <summary>
        /// This has the same outer shape as BATCH_ITEM_SALE's SALES_ITEM_DATA field on DFC316,
        /// without a document id or subtotal fields. PRINT_REPORT closes the enum.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC316")]
            SALES_ITEM_DATA,
            [StringValue("DFC34A")]
            PRINT_REPORT,
        }

        /// <summary>
        /// Compared with the batch sale item enum, this one drops VAT rate, discount and percentage
        /// fields, and adds STOCK on AB43. SOLD_ITEM_INDEX through DEPARTMENT_ID share values 0–5
        /// in both enums, but PLU_NAME is 6 here against 8 there.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_BATCH_PLU_ITEM_DATA
        {
            [StringValue("AB41")]
            SOLD_ITEM_INDEX,
            [StringValue("AB30")]
            PLU_ID,
            [StringValue("AB31")]
            BARCODE,
            [StringValue("AB32")]
            UNIT_PRICE,
            [StringValue("AB33")]
            QUANTITY,
            [StringValue("AB34")]
            DEPARTMENT_ID,
            [StringValue("AB37"), TextValue]
            PLU_NAME,
            [StringValue("AB38")]
            PRICE_UPPER_LIMIT,
            [StringValue("AB43")]
            STOCK,
        }

        /// <summary>
        /// CASHIER_NAME (DFC132, TextValue) sits between id and password, so CASHIER_PASSWORD is
        /// value 5 here, while the mode requests put it at 4.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_CASHIER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC132"), TextValue]
            CASHIER_NAME,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
        }

        /// <summary>
        /// The currency fields run DFC158–DFC15E. The GET_CURRENCY response returns DFC159–DFC15E,
        /// with no id and no TextValue markers.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_CURRENCY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC158")]
            CURRENCY_ID,
            [StringValue("DFC159"), TextValue]
            CURRENCY_NAME,
            [StringValue("DFC15A")]
            CURRENCY_RATE,
            [StringValue("DFC15B"), TextValue]
            CURRENCY_CODE,
            [StringValue("DFC15C")]
            CURRENCY_NUMBER,
            [StringValue("DFC15D"), TextValue]
            CURRENCY_SIGN,
            [StringValue("DFC15E"), TextValue]
            CURRENCY_SIGN_POSITION,
        }

        /// <summary>
        /// Only VAT_ID is sent here. The GET_DEPARTMENT response returns both VAT_ID (DFC154) and
        /// VAT_RATE (DFC155).
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC154")]
            VAT_ID,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC156")]
            PRICE_LIMIT,
            [StringValue("DFC157"), TextValue]
            DEPARTMENT_NAME,
        }

        /// <summary>
        /// SET_DISCOUNT_RATE uses DFC121 and SET_SURCHARGE_RATE uses DFC120, the same codes as the
        /// percentage fields of PERCENT_DISCOUNT_OR_SURCHARGE.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_DISCOUNT_RATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC121")]
            DISCOUNT_PERCENTAGE,
        }

        /// <summary>
        /// DISPLAY_BRIGHTNESS is DFC130 and PRINTER_INTENSITY DFC131 in both their set requests and
        /// get responses.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_DISPLAY_BRIGHTNESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC130")]
            DISPLAY_BRIGHTNESS,
        }

        /// <summary>
        /// IDLE_MESSAGE uses DFC14A with TextValue, and the GET_IDLE_MESSAGE response marks it the
        /// same way.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_IDLE_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC14A"), TextValue]
            IDLE_MESSAGE,
        }

        public enum FLOPPY_REQUEST_FIELDS_SET_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        /// <summary>
        /// The field order differs from PLU_SALES: DEPARTMENT_ID comes before the price here (value
        /// 5 against 8), and there is no VAT rate. The GET_PLU response keeps this order one value
        /// lower, with PLU_ID at 2.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_PLU
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC156")]
            PRICE_LIMIT,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
            [StringValue("DFC14F"), TextValue]
            PLU_NAME,
        }

        public enum FLOPPY_REQUEST_FIELDS_SET_PRINTER_INTENSITY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC131")]
            PRINTER_INTENSITY,
        }

        /// <summary>
        /// SET_PRINT_RECEIPT_BARCODE and SET_PRINT_SOLDITEMS_BARCODE have identical members. Both
        /// use DFC34B for PRINT_BARCODE, so only the message type tells them apart.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_PRINT_RECEIPT_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC34B")]
            PRINT_BARCODE,
        }

        public enum FLOPPY_REQUEST_FIELDS_SET_PRINT_SOLDITEMS_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC34B")]
            PRINT_BARCODE,
        }

        /// <summary>
        /// The five footer lines run DFC13D–DFC141. The header codes end at DFC13C, so header and
        /// footer lines form one run of fifteen codes.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC13D"), TextValue]
            FOOTER_LINE1,
            [StringValue("DFC13E"), TextValue]
            FOOTER_LINE2,
            [StringValue("DFC13F"), TextValue]
            FOOTER_LINE3,
            [StringValue("DFC140"), TextValue]
            FOOTER_LINE4,
            [StringValue("DFC141"), TextValue]
            FOOTER_LINE5,
        }

        /// <summary>
        /// The ten header lines run DFC133–DFC13C, at values 3–12. The GET_RECEIPT_HEADER response
        /// has them at 2–11.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC133"), TextValue]
            HEADER_LINE1,
            [StringValue("DFC134"), TextValue]
            HEADER_LINE2,
            [StringValue("DFC135"), TextValue]
            HEADER_LINE3,
            [StringValue("DFC136"), TextValue]
            HEADER_LINE4,
            [StringValue("DFC137"), TextValue]
            HEADER_LINE5,
            [StringValue("DFC138"), TextValue]
            HEADER_LINE6,
            [StringValue("DFC139"), TextValue]
            HEADER_LINE7,
            [StringValue("DFC13A"), TextValue]
            HEADER_LINE8,
            [StringValue("DFC13B"), TextValue]
            HEADER_LINE9,
            [StringValue("DFC13C"), TextValue]
            HEADER_LINE10,
        }

        public enum FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        public enum FLOPPY_REQUEST_FIELDS_SET_SURCHARGE_RATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC120")]
            SURCHARGE_PERCENTAGE,
        }

        /// <summary>
        /// RATE_OF_VAT is DFC155 with VAT_ID DFC154, values 3 and 4.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_SET_VAT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC154")]
            VAT_ID,
            [StringValue("DFC155")]
            RATE_OF_VAT,
        }

        /// <summary>
        /// There is no DOCUMENT_GUID in this request. The START_DOCUMENT response returns DFC314,
        /// the code the later document requests use for DOCUMENT_GUID. The invoice fields run
        /// DFC31D–DFC323, five of them text-marked.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_START_DOCUMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC126")]
            DOCUMENT_TYPE,
            [StringValue("DFC318")]
            SUB_DOCUMENT_TYPE,
            [StringValue("DFC14B")]
            NATIONAL_ID_NUMBER,
            [StringValue("DFC14C")]
            TAX_ID_NUMBER,
            [StringValue("DFC31D"), TextValue]
            INVOICE_SERIAL_CODE,
            [StringValue("DFC31E"), TextValue]
            INVOICE_SERIAL_NUMBER,
            [StringValue("DFC31F"), TextValue]
            INVOICE_DATE_TIME,
            [StringValue("DFC320"), TextValue]
            INVOICE_COMPANY_NAME,
            [StringValue("DFC321"), TextValue]
            INVOICE_TELEPHONE_NUMBER,
            [StringValue("DFC322")]
            INVOICE_COMISSION_PRICE,
            [StringValue("DFC323")]
            INVOICE_TOTAL_PRICE,
        }

        public enum FLOPPY_REQUEST_FIELDS_SUB_TOTAL
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        /// <summary>
        /// MESSAGE_ID uses DF9881, a code found in no other enum.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_TEST_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DF9881")]
            MESSAGE_ID,
        }

        public enum FLOPPY_REQUEST_FIELDS_X_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        /// <summary>
        /// X_PLU_REPORT and Z_PLU_REPORT have identical members. START_PLU_ID and END_PLU_ID
        /// (DFC165, DFC166) bound the PLU range, followed by PRINT_REPORT.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_X_PLU_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC165")]
            START_PLU_ID,
            [StringValue("DFC166")]
            END_PLU_ID,
            [StringValue("DFC34A")]
            PRINT_REPORT,
        }

        public enum FLOPPY_REQUEST_FIELDS_X_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        public enum FLOPPY_REQUEST_FIELDS_Z_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        /// <summary>
        /// Only SUPERVISOR_PASSWORD follows the trio, on the same DFC113 as in the mode requests.
        /// The matching response has just the two leading fields.
        /// </summary>
        public enum FLOPPY_REQUEST_FIELDS_Z_PERIODIC_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        public enum FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
            [StringValue("DFC165")]
            START_PLU_ID,
            [StringValue("DFC166")]
            END_PLU_ID,
            [StringValue("DFC34A")]
            PRINT_REPORT,
        }

        public enum FLOPPY_REQUEST_FIELDS_Z_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC003")]
            PROCESS_DATE,
            [StringValue("DFC004")]
            PROCESS_TIME,
        }

        /// <summary>
        /// Response enums lead with PROCESS_NUMBER on DFC002 and RESPONSE_CODE on DFC005, at values
        /// 0 and 1. The exceptions are the authentication responses, FISCAL_RECEIPT_FREE_LINE and
        /// GET_ECR_MODE, where RESPONSE_CODE has a different code or position. Here the pair is the
        /// whole enum.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_ADMINISTRATION_SWITCH_NO_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// Z_NUMBER, RECEIPT_NUMBER and EJ_NO (DFC117, DFC118, DFC17F) form the block that most
        /// sales and document responses carry after the leading pair. RECEIPT_TOTAL_PRICE and
        /// RECEIPT_TOTAL_VAT use DFC11A and DFC11B.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        /// <summary>
        /// RESPONSE_CODE here uses DFEF06, not DFC005, and sits at value 13, not 1. CERTIFICATE,
        /// DH_PRIME, DH_GENERATOR and RANDOM_NUMBER are ByteValue fields. RANDOM_NUMBER uses
        /// DFC10E, while the request's RANDOM_NUMBER uses DFC10D.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            PROCESS_DATE,
            [StringValue("DF820A")]
            PROCESS_TIME,
            [StringValue("DF41")]
            EXTERNAL_DATA_GROUP,
            [StringValue("DFC10A"), TextValue]
            FISCAL_BOARD_BRAND,
            [StringValue("DFC10B"), TextValue]
            FISCAL_BOARD_MODEL,
            [StringValue("DFC10C"), TextValue]
            FISCAL_BOARD_SERIAL_MODEL,
            [StringValue("DF6F")]
            PAIRING_DATA_GROUP,
            [StringValue("DFEF0B"), TextValue]
            DRIVER_VERSION,
            [StringValue("DFEF01"), ByteValue]
            CERTIFICATE,
            [StringValue("DFEF0C"), ByteValue]
            DH_PRIME,
            [StringValue("DFEF0D"), ByteValue]
            DH_GENERATOR,
            [StringValue("DFEF06")]
            RESPONSE_CODE,
            [StringValue("DFEF09")]
            EXTERNAL_DEVICE_INDEX,
            [StringValue("DFC10E"), ByteValue]
            RANDOM_NUMBER,
        }

        /// <summary>
        /// KEY_CANCEL_COUNTER is DFEF02. A_SECRET is DFEF0F, the code the EXIT_MODE request calls
        /// HASH_DATA. RESPONSE_CODE is on DFEF06 at value 5.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            PROCESS_DATE,
            [StringValue("DF820A")]
            PROCESS_TIME,
            [StringValue("DF6F")]
            PAIRING_DATA_GROUP,
            [StringValue("DFEF06")]
            RESPONSE_CODE,
            [StringValue("DFEF02")]
            KEY_CANCEL_COUNTER,
            [StringValue("DFEF09")]
            EXTERNAL_DEVICE_INDEX,
            [StringValue("DFEF0F")]
            A_SECRET,
        }

        /// <summary>
        /// A_PUBLIC (DFEF03) and A_SIGNATURE (DFEF0A) are ByteValue fields. The request's B_PUBLIC
        /// uses the same DFEF03.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            PROCESS_DATE,
            [StringValue("DF820A")]
            PROCESS_TIME,
            [StringValue("DF6F")]
            PAIRING_DATA_GROUP,
            [StringValue("DFEF03"), ByteValue]
            A_PUBLIC,
            [StringValue("DFEF06")]
            RESPONSE_CODE,
            [StringValue("DFEF09")]
            EXTERNAL_DEVICE_INDEX,
            [StringValue("DFEF0A"), ByteValue]
            A_SIGNATURE,
        }

        /// <summary>
        /// TRANSACTION_TYPE_LIST (DFC343) has its entries in the _ITEM_DATA enum that follows.
        /// CARD_PREFIX is the only text-marked field. BANK_ACQUIRER_ID and ISSUER_ID reuse DFC327
        /// and DFC328 from the POS payment request.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC325")]
            BANK_QUERY_INFO,
            [StringValue("DFC326"), TextValue]
            CARD_PREFIX,
            [StringValue("DFC327")]
            BANK_ACQUIRER_ID,
            [StringValue("DFC328")]
            ISSUER_ID,
            [StringValue("DFC329")]
            INFORMATION_OF_POINTS,
            [StringValue("DFC343")]
            TRANSACTION_TYPE_LIST,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
        }

        /// <summary>
        /// Each transaction type entry is a value on AB5F and a name on AB60, and only the name is
        /// text-marked.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_BANK_RESPONSE_QUERY_INFO_ITEM_DATA
        {
            [StringValue("AB5F")]
            TRANSACTION_TYPE_VALUE,
            [StringValue("AB60"), TextValue]
            TRANSACTION_TYPE_NAME,
        }

        /// <summary>
        /// RESPONSE_CODE_DATA is DFC006. The per-item pair SOLD_ITEM_INDEX (AB41) and
        /// SOLD_ITEM_RESPONSE_CODE (AB42) sits inline at values 3 and 4, with no separate item
        /// enum. DFC11A and DFC11B are named TOTAL_AMOUNT and TOTAL_VAT here, but
        /// RECEIPT_TOTAL_PRICE and RECEIPT_TOTAL_VAT elsewhere.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC006")]
            RESPONSE_CODE_DATA,
            [StringValue("AB41")]
            SOLD_ITEM_INDEX,
            [StringValue("AB42")]
            SOLD_ITEM_RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
            [StringValue("DFC11A")]
            TOTAL_AMOUNT,
            [StringValue("DFC11B")]
            TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            /// <summary>
            /// CANCELED_AMOUNT on DFC124 appears only in the cancel responses: this one,
            /// DEPARTMENT_CANCEL and PLU_CANCEL.
            /// </summary>
            [StringValue("DFC124")]
            CANCELED_AMOUNT,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_CHANGE_DOCUMENT_TYPE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_CONTROL_CHECK_DATA_INTEGRITY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// The fiscal brand, model and serial fields reuse DFC10A–DFC10C, followed by DFC10E,
        /// DFC10F and DFC110 for three further serials. DFC10E is RANDOM_NUMBER in the coupling
        /// response, so the meaning again follows the enum.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC10A")]
            FISCAL_PRINTER_BRAND,
            [StringValue("DFC10B")]
            FISCAL_PRINTER_MODEL,
            [StringValue("DFC10C")]
            FISCAL_PRINTER_SERIAL_MODEL,
            [StringValue("DFC10E")]
            FISCAL_BOARD_SERIAL_MODEL,
            [StringValue("DFC10F")]
            FISCAL_MEMORY_SERIAL_MODEL,
            [StringValue("DFC110")]
            ELECTRONIC_JOURNAL_SERIAL_MODEL,
        }

        /// <summary>
        /// The twelve status fields run DFC301–DFC30C in order, at values 2–13. MESH_STATUS and
        /// TAMPER_STATUS share DFC30B and DFC30C with MESH_DETECTED and TAMPER_DETECTED in
        /// CONTROL_TAMPER_SWITCH.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC301")]
            FLASH_STATUS,
            [StringValue("DFC302")]
            DDR_RAM_STATUS,
            [StringValue("DFC303")]
            SRAM_STATUS,
            [StringValue("DFC304")]
            ETHERNET_STATUS,
            [StringValue("DFC305")]
            SMARTCARD_STATUS,
            [StringValue("DFC306")]
            SDCARD_STATUS,
            [StringValue("DFC307")]
            EJ_VERSION,
            [StringValue("DFC308")]
            FM_VERSION,
            [StringValue("DFC309")]
            BACKUP_BATTERY_STATUS,
            [StringValue("DFC30A")]
            PRINTER_STATUS,
            [StringValue("DFC30B")]
            MESH_STATUS,
            [StringValue("DFC30C")]
            TAMPER_STATUS,
        }

        public enum FLOPPY_RESPONSE_FIELDS_CONTROL_PRINTER_TEST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC30B")]
            MESH_DETECTED,
            [StringValue("DFC30C")]
            TAMPER_DETECTED,
        }

        /// <summary>
        /// The card fields DFC1C8–DFC1D2 form one run at values 8–18. The POS_GET_RESPONSE_MESSAGE
        /// response repeats it at the same positions, since both enums share every member before it
        /// as well.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
            [StringValue("DFC172")]
            RECEIPT_TOTAL_BALANCE,
            [StringValue("DFC1C8")]
            CREDIT_CARD_NUMBER,
            [StringValue("DFC1C9")]
            CREDIT_CARD_ISSUER,
            [StringValue("DFC1CA")]
            CREDIT_CARD_ACQUIRER,
            [StringValue("DFC1CB")]
            APPROVAL_CODE,
            [StringValue("DFC1CC")]
            INSTALLMENTS,
            [StringValue("DFC1CD")]
            BATCH_NUMBER,
            [StringValue("DFC1CE")]
            STAN_SEQUENCE_NO,
            [StringValue("DFC1CF")]
            UTN_REFERENCE_NO,
            [StringValue("DFC1D0")]
            CREDIT_CARD_ARCODE,
            [StringValue("DFC1D1")]
            CREDIT_CARD_ERROR_MESSAGE,
            [StringValue("DFC1D2")]
            CREDIT_CARD_DISCOUNT_AMOUNT,
        }

        /// <summary>
        /// EJ_NO comes before RECEIPT_NUMBER here, so EJ_NO is 3 and RECEIPT_NUMBER 4. In
        /// DEPARTMENT_SALES and most other responses RECEIPT_NUMBER is 3 and EJ_NO 4.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC124")]
            CANCELED_AMOUNT,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        /// <summary>
        /// TOTAL_PRICE (DFC119) and RECEIPT_TOTAL_PRICE (DFC11A) are separate fields.
        /// DEPARTMENT_SALES, DEPARTMENT_SALES_GIFT, PLU_SALES and PLU_SALES_GIFT responses all have
        /// this same layout.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC119")]
            TOTAL_PRICE,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC119")]
            TOTAL_PRICE,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        /// <summary>
        /// STATUS uses DFC324, the code the POS_BANKS_LIST response names BANK_APPLICATION.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_ECHO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC324")]
            STATUS,
        }

        /// <summary>
        /// The first and last sales markers use DFC167–DFC16E, and the first and last Z markers
        /// DFC19A–DFC1A1. Each marker has date, time, Z number and receipt number, in that order.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC167")]
            EJ_FIRST_SALES_DATE,
            [StringValue("DFC168")]
            EJ_FIRST_SALES_TIME,
            [StringValue("DFC169")]
            EJ_FIRST_SALES_Z_NUMBER,
            [StringValue("DFC16A")]
            EJ_FIRST_SALES_RECEIPT_NUMBER,
            [StringValue("DFC16B")]
            EJ_LAST_SALES_DATE,
            [StringValue("DFC16C")]
            EJ_LAST_SALES_TIME,
            [StringValue("DFC16D")]
            EJ_LAST_SALES_Z_NUMBER,
            [StringValue("DFC16E")]
            EJ_LAST_SALES_RECEIPT_NUMBER,
            [StringValue("DFC19A")]
            EJ_FIRST_Z_DATE,
            [StringValue("DFC19B")]
            EJ_FIRST_Z_TIME,
            [StringValue("DFC19C")]
            EJ_FIRST_Z_NUMBER,
            [StringValue("DFC19D")]
            EJ_FIRST_Z_RECEIPT_NUMBER,
            [StringValue("DFC19E")]
            EJ_LAST_Z_DATE,
            [StringValue("DFC19F")]
            EJ_LAST_Z_TIME,
            [StringValue("DFC1A0")]
            EJ_LAST_Z_NUMBER,
            [StringValue("DFC1A1")]
            EJ_LAST_Z_RECEIPT_NUMBER,
        }

        public enum FLOPPY_RESPONSE_FIELDS_EJ_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_EJ_PERIODIC_RECEIPT_COPY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_COPY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_DETAIL_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// This enum shares the sales markers DFC167–DFC16E at values 2–9 with EJ_DETAIL_REPORT. It
        /// then has EJ_DATA (DFC16F) followed inline by its AB08–AB0B sub-fields, instead of the Z
        /// markers.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC167")]
            EJ_FIRST_SALES_DATE,
            [StringValue("DFC168")]
            EJ_FIRST_SALES_TIME,
            [StringValue("DFC169")]
            EJ_FIRST_SALES_Z_NUMBER,
            [StringValue("DFC16A")]
            EJ_FIRST_SALES_RECEIPT_NUMBER,
            [StringValue("DFC16B")]
            EJ_LAST_SALES_DATE,
            [StringValue("DFC16C")]
            EJ_LAST_SALES_TIME,
            [StringValue("DFC16D")]
            EJ_LAST_SALES_Z_NUMBER,
            [StringValue("DFC16E")]
            EJ_LAST_SALES_RECEIPT_NUMBER,
            [StringValue("DFC16F")]
            EJ_DATA,
            [StringValue("AB08")]
            EJ_DATA_Z_DATE,
            [StringValue("AB09")]
            EJ_DATA_Z_TIME,
            [StringValue("AB0A")]
            EJ_DATA_Z_NUMBER,
            [StringValue("AB0B")]
            EJ_DATA_Z_RECEIPT_NUMBER,
        }

        /// <summary>
        /// END_DOCUMENT, INVOICE_COLLECTION, NON_FISCAL_RECEIPT_FREE_LINE and REMOTE_END_DOCUMENT
        /// responses share this five-member layout. So Z_NUMBER is 2 and EJ_NO 4 in each.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_END_DOCUMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
        }

        public enum FLOPPY_RESPONSE_FIELDS_EXIT_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// FISCAL_MEMORY_Z_DATA (DFC179) has its per-Z fields in the _Z_DATA enum that follows. The
        /// revolving, period and cumulative totals use DFC162/DFC163, DFC177/DFC178 and
        /// DFC1B6/DFC1B7.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC162")]
            REVOLVING_TOTAL_AMOUNT,
            [StringValue("DFC163")]
            REVOLVING_VAT_AMOUNT,
            [StringValue("DFC177")]
            TOTAL_AMOUNT,
            [StringValue("DFC178")]
            VAT_AMOUNT,
            [StringValue("DFC1B6")]
            CUMULATIVE_TOTAL_AMOUNT,
            [StringValue("DFC1B7")]
            CUMULATIVE_VAT_AMOUNT,
            [StringValue("DFC179")]
            FISCAL_MEMORY_Z_DATA,
        }

        /// <summary>
        /// The per-Z record fields run AB0C–AB10. The monthly enum adds AB6D as a sixth member, so
        /// the first five values agree between the two.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT_Z_DATA
        {
            [StringValue("AB0C")]
            FISCAL_MEMORY_Z_DATA_Z_DATE,
            [StringValue("AB0D")]
            FISCAL_MEMORY_Z_DATA_Z_NUMBER,
            [StringValue("AB0E")]
            FISCAL_MEMORY_Z_DATA_EJ_NO,
            [StringValue("AB0F")]
            FISCAL_MEMORY_Z_DATA_TOTAL_AMOUNT,
            [StringValue("AB10")]
            FISCAL_MEMORY_Z_DATA_VAT_AMOUNT,
        }

        /// <summary>
        /// The sales data entries of FISCAL_MEMORY_SALES_REPORT, which lists them under DFC17A, run
        /// AB11–AB13.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_DATA
        {
            [StringValue("AB11")]
            FISCAL_MEMORY_SALES_DATA_SALES_NO,
            [StringValue("AB12")]
            FISCAL_MEMORY_SALES_DATA_CUMULATIVE_TOTAL_AMOUNT,
            [StringValue("AB13")]
            FISCAL_MEMORY_SALES_DATA_CUMULATIVE_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC17A")]
            FISCAL_MEMORY_SALES_DATA,
        }

        /// <summary>
        /// This adds first-Z and last-Z totals (DFC173–DFC176) between the revolving and period
        /// totals. TOTAL_AMOUNT is therefore value 11 here against 7 in FISCAL_MEMORY_REPORT.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC162")]
            REVOLVING_TOTAL_AMOUNT,
            [StringValue("DFC163")]
            REVOLVING_VAT_AMOUNT,
            [StringValue("DFC173")]
            FIRST_Z_TOTAL_AMOUNT,
            [StringValue("DFC174")]
            FIRST_Z_VAT_AMOUNT,
            [StringValue("DFC175")]
            LAST_Z_TOTAL_AMOUNT,
            [StringValue("DFC176")]
            LAST_Z_VAT_AMOUNT,
            [StringValue("DFC177")]
            TOTAL_AMOUNT,
            [StringValue("DFC178")]
            VAT_AMOUNT,
            [StringValue("DFC1B6")]
            CUMULATIVE_TOTAL_AMOUNT,
            [StringValue("DFC1B7")]
            CUMULATIVE_VAT_AMOUNT,
        }

        /// <summary>
        /// RESPONSE_CODE is the only member here, so its value is 0, not the 1 it has in the enums
        /// that start with PROCESS_NUMBER.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_FISCAL_RECEIPT_FREE_LINE
        {
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// GET_ALL_CURRENCIES_DATA (DFC349) has its item fields listed inline after it, using the
        /// AB codes of the set item enum minus ITEM_INDEX. CURRENCY_ID is value 3 here and 1 in the
        /// set item enum.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_ALL_CURRENCIES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC349")]
            GET_ALL_CURRENCIES_DATA,
            [StringValue("AB2A")]
            CURRENCY_ID,
            [StringValue("AB63"), TextValue]
            CURRENCY_NAME,
            [StringValue("AB3E")]
            CURRENCY_RATE,
            [StringValue("AB64"), TextValue]
            CURRENCY_CODE,
            [StringValue("AB3F")]
            CURRENCY_NUMBER,
            [StringValue("AB65"), TextValue]
            CURRENCY_SIGN,
            [StringValue("AB66"), TextValue]
            CURRENCY_SIGN_POSITION,
        }

        /// <summary>
        /// The inline department fields add VAT_RATE (AB35) to the set item fields and drop
        /// ITEM_INDEX.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_ALL_DEPARTMENTS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC345")]
            GET_ALL_DEPARTMENTS_DATA,
            [StringValue("AB34")]
            DEPARTMENT_ID,
            [StringValue("AB1D")]
            VAT_ID,
            [StringValue("AB35")]
            VAT_RATE,
            [StringValue("AB32")]
            UNIT_PRICE,
            [StringValue("AB38")]
            PRICE_LIMIT,
            [StringValue("AB62"), TextValue]
            DEPARTMENT_NAME,
        }

        /// <summary>
        /// The list field is DFC347, with VAT_ID and VAT_RATE inline at values 3 and 4.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_ALL_VATS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC347")]
            GET_ALL_VATS_DATA,
            [StringValue("AB1D")]
            VAT_ID,
            [StringValue("AB35")]
            VAT_RATE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_APN
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1A3")]
            APN_NAME,
            [StringValue("DFC1A4")]
            USERNAME,
            [StringValue("DFC1A5")]
            PASSWORD,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC153")]
            TYPE_OF_BARCODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_CASHIER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC132")]
            CASHIER_NAME,
            [StringValue("DFC112")]
            CASHIER_PASSWORD,
        }

        /// <summary>
        /// DFC164 is named COMMERCIAL_RECORD_NUMBER here, but REGISTRATION_NUMBER in the service
        /// requests that send it. No member here carries TextValue, though WEB_ADDRESS is
        /// text-marked in those requests.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC14B")]
            NATIONAL_ID_NUMBER,
            [StringValue("DFC14C")]
            TAX_ID_NUMBER,
            [StringValue("DFC14D")]
            MERSIS_ID_NUMBER,
            [StringValue("DFC14E")]
            WEB_ADDRESS,
            [StringValue("DFC164")]
            COMMERCIAL_RECORD_NUMBER,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_CURRENCY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC159")]
            CURRENCY_NAME,
            [StringValue("DFC15A")]
            CURRENCY_RATE,
            [StringValue("DFC15B")]
            CURRENCY_CODE,
            [StringValue("DFC15C")]
            CURRENCY_NUMBER,
            [StringValue("DFC15D")]
            CURRENCY_SIGN,
            [StringValue("DFC15E")]
            CURRENCY_SIGN_POSITION,
        }

        /// <summary>
        /// FISCAL_DATE and FISCAL_TIME use DFC170 and DFC171, which appear in no other enum.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC170")]
            FISCAL_DATE,
            [StringValue("DFC171")]
            FISCAL_TIME,
        }

        /// <summary>
        /// Unlike SET_DEPARTMENT, this response carries VAT_RATE (DFC155) next to VAT_ID.
        /// DEPARTMENT_NAME on DFC157 has no TextValue here.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC154")]
            VAT_ID,
            [StringValue("DFC155")]
            VAT_RATE,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC156")]
            PRICE_LIMIT,
            [StringValue("DFC157")]
            DEPARTMENT_NAME,
        }

        /// <summary>
        /// DEPARTMENT_STATE uses DFC128, and the PLU counterpart uses DFC129.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT_STATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC128")]
            DEPARTMENT_STATE,
        }

        /// <summary>
        /// DISCOUNT_PERCENTAGE (DFC121) is value 2 and SURCHARGE_PERCENTAGE (DFC120) value 3, the
        /// reverse of their order in the PERCENT_DISCOUNT_OR_SURCHARGE request.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC121")]
            DISCOUNT_PERCENTAGE,
            [StringValue("DFC120")]
            SURCHARGE_PERCENTAGE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_DISPLAY_BRIGHTNESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC130")]
            DISPLAY_BRIGHTNESS,
        }

        /// <summary>
        /// The document type and sub-type come back on DFC126 and DFC318, the codes START_DOCUMENT
        /// and CHANGE_DOCUMENT_TYPE send them on.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC126")]
            DOCUMENT_TYPE,
            [StringValue("DFC318")]
            SUB_DOCUMENT_TYPE,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        /// <summary>
        /// There is no PROCESS_NUMBER here, so RESPONSE_CODE is 0 and ECR_MODE (DFC1BE) is 1.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_ECR_MODE
        {
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1BE")]
            ECR_MODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_EJ_NO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC17F")]
            EJ_NO,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_FISCAL_CODE_NUMBER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC160")]
            FISCAL_CODE,
            [StringValue("DFC161")]
            FISCAL_NUMBER,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_IDLE_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC14A"), TextValue]
            IDLE_MESSAGE,
        }

        /// <summary>
        /// The ACTIVE_* fields (DFC31A, DFC31B, DFC319) and the plain document fields (DFC126,
        /// DFC318, DFC314) are separate fields. SOLD_ITEMS_DATA and PAYMENT_ITEMS_DATA (DFC316,
        /// DFC317) have their entries in the two enums that follow. DFC12A and DFC12B name subtotal
        /// percentages here, while DFC12A is FOODCARD_COMPANY in the PAYMENT request.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC31A")]
            ACTIVE_DOCUMENT_TYPE,
            [StringValue("DFC31B")]
            ACTIVE_SUB_DOCUMENT_TYPE,
            [StringValue("DFC319"), TextValue]
            ACTIVE_DOCUMENT_GUID,
            [StringValue("DFC126")]
            DOCUMENT_TYPE,
            [StringValue("DFC318")]
            SUB_DOCUMENT_TYPE,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
            [StringValue("DFC111")]
            CASHIER_ID,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
            [StringValue("DFC172")]
            RECEIPT_TOTAL_BALANCE,
            [StringValue("DFC123")]
            RECEIPT_SUBTOTAL_DISCOUNT,
            [StringValue("DFC12A")]
            RECEIPT_SUBTOTAL_PERCENT_DISCOUNT,
            [StringValue("DFC12B")]
            RECEIPT_SUBTOTAL_PERCENT_SURCHARGE,
            [StringValue("DFC316")]
            SOLD_ITEMS_DATA,
            [StringValue("DFC317")]
            PAYMENT_ITEMS_DATA,
        }

        /// <summary>
        /// The payment item fields run AB39–AB40, with the installment number on AB69.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA
        {
            [StringValue("AB39")]
            PAYMENT_TYPE,
            [StringValue("AB3A")]
            CREDIT_CARD_ISSUER_BANK,
            [StringValue("AB3B")]
            POS_ACQUIRER_BANK,
            [StringValue("AB3C")]
            CREDIT_CARD_NUMBER,
            [StringValue("AB3D")]
            BANK_CONFIRMATION_CODE,
            [StringValue("AB3E")]
            RATE_OF_CURRENCY,
            [StringValue("AB3F")]
            CURRENCY_ID,
            [StringValue("AB40")]
            PAYMENT_AMOUNT,
            [StringValue("AB69")]
            CREDIT_CARD_INSTALLMENT_NO,
        }

        /// <summary>
        /// This matches the batch sale item enum from PLU_ID to PERCENT_SURCHARGE but has no
        /// SOLD_ITEM_INDEX, so each shared field is one value lower here. It adds AB6A, AB6B and
        /// AB6C. AB6C is LINE_ALIGNMENT in the free-line info enums.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA
        {
            [StringValue("AB30")]
            PLU_ID,
            [StringValue("AB31")]
            BARCODE,
            [StringValue("AB32")]
            PRICE,
            [StringValue("AB33")]
            QUANTITY,
            [StringValue("AB34")]
            DEPARTMENT_ID,
            [StringValue("AB35")]
            VAT_RATE,
            [StringValue("AB36")]
            DISCOUNT_AMOUNT,
            [StringValue("AB37")]
            PLU_NAME,
            [StringValue("AB38")]
            PRICE_UPPER_LIMIT,
            [StringValue("AB67")]
            PERCENT_DISCOUNT,
            [StringValue("AB68")]
            PERCENT_SURCHARGE,
            [StringValue("AB6A")]
            PERCENT_DISCOUNT_AMOUNT,
            [StringValue("AB6B")]
            PERCENT_SURCHARGE_AMOUNT,
            [StringValue("AB6C")]
            SOLDITEM_STATUS,
        }

        /// <summary>
        /// DATA (DFC31C) has its entries in FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA, whose
        /// four fields run AB44–AB47.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC31C")]
            DATA,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA
        {
            [StringValue("AB44")]
            DOCUMENT_GUID,
            [StringValue("AB45")]
            DOCUMENT_TYPE,
            [StringValue("AB46")]
            DOCUMENT_SUB_TYPE,
            [StringValue("AB47")]
            DOCUMENT_STATE,
        }

        /// <summary>
        /// This follows SET_PLU's field order one value lower, because the response has two leading
        /// fields and the request three. PLU_ID is 2 here and 3 there, and PLU_NAME 8 here and 9
        /// there.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_PLU
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC11C")]
            PLU_ID,
            [StringValue("DFC11D")]
            BARCODE,
            [StringValue("DFC114")]
            DEPARTMENT_ID,
            [StringValue("DFC115")]
            PRICE_OF_ONE_PRODUCT,
            [StringValue("DFC156")]
            PRICE_LIMIT,
            [StringValue("DFC116")]
            QUANTITY_OF_PRODUCT,
            [StringValue("DFC14F")]
            PLU_NAME,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_PLU_STATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC129")]
            PLU_STATE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_PRINTER_INTENSITY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC131")]
            PRINTER_INTENSITY,
        }

        /// <summary>
        /// The footer and header responses reuse the set codes and TextValue markers, with each
        /// line one value lower than in the request.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC13D"), TextValue]
            FOOTER_LINE1,
            [StringValue("DFC13E"), TextValue]
            FOOTER_LINE2,
            [StringValue("DFC13F"), TextValue]
            FOOTER_LINE3,
            [StringValue("DFC140"), TextValue]
            FOOTER_LINE4,
            [StringValue("DFC141"), TextValue]
            FOOTER_LINE5,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC133"), TextValue]
            HEADER_LINE1,
            [StringValue("DFC134"), TextValue]
            HEADER_LINE2,
            [StringValue("DFC135"), TextValue]
            HEADER_LINE3,
            [StringValue("DFC136"), TextValue]
            HEADER_LINE4,
            [StringValue("DFC137"), TextValue]
            HEADER_LINE5,
            [StringValue("DFC138"), TextValue]
            HEADER_LINE6,
            [StringValue("DFC139"), TextValue]
            HEADER_LINE7,
            [StringValue("DFC13A"), TextValue]
            HEADER_LINE8,
            [StringValue("DFC13B"), TextValue]
            HEADER_LINE9,
            [StringValue("DFC13C"), TextValue]
            HEADER_LINE10,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1A2")]
            RECEIPT_LIMIT,
        }

        /// <summary>
        /// SCREEN_NO uses DFC127, which appears in no other enum.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_SCREEN
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC127")]
            SCREEN_NO,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_SUPERVISOR
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC113")]
            SUPERVISOR_PASSWORD,
        }

        /// <summary>
        /// The TSM fields keep the request's DFC187–DFC199 order at values 2–20.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC187")]
            FIRST_IP,
            [StringValue("DFC188")]
            FIRST_IP_GMP_PORT,
            [StringValue("DFC189")]
            FIRST_IP_EDIP_PORT,
            [StringValue("DFC18A")]
            FIRST_IP_UPLOAD_PORT,
            [StringValue("DFC18B")]
            FIRST_IP_NTP_PORT,
            [StringValue("DFC18C")]
            SECOND_IP,
            [StringValue("DFC18D")]
            SECOND_IP_GMP_PORT,
            [StringValue("DFC18E")]
            SECOND_IP_EDIP_PORT,
            [StringValue("DFC18F")]
            SECOND_IP_UPLOAD_PORT,
            [StringValue("DFC190")]
            SECOND_IP_NTP_PORT,
            [StringValue("DFC191")]
            FIRST_GMP_TEL_NO,
            [StringValue("DFC192")]
            SECOND_GMP_TEL_NO,
            [StringValue("DFC193")]
            FIRST_EDIP_TEL_NO,
            [StringValue("DFC194")]
            SECOND_EDIP_TEL_NO,
            [StringValue("DFC195")]
            FIRST_UPLOAD_TEL_NO,
            [StringValue("DFC196")]
            SECOND_UPLOAD_TEL_NO,
            [StringValue("DFC197")]
            TONE_OR_PULSE,
            [StringValue("DFC198")]
            EXTERNAL_LINE_OUT,
            [StringValue("DFC199")]
            TCP_READ_TIMEOUT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_GET_VAT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC155")]
            RATE_OF_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
        }

        /// <summary>
        /// This is the FISCAL_MEMORY_REPORT response plus REVOLVING_SALES_RECEIPT_COUNT (DFC34C) as
        /// the last member. The shared members 0–11 keep the same values in both.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC162")]
            REVOLVING_TOTAL_AMOUNT,
            [StringValue("DFC163")]
            REVOLVING_VAT_AMOUNT,
            [StringValue("DFC177")]
            TOTAL_AMOUNT,
            [StringValue("DFC178")]
            VAT_AMOUNT,
            [StringValue("DFC1B6")]
            CUMULATIVE_TOTAL_AMOUNT,
            [StringValue("DFC1B7")]
            CUMULATIVE_VAT_AMOUNT,
            [StringValue("DFC179")]
            FISCAL_MEMORY_Z_DATA,
            [StringValue("DFC34C")]
            REVOLVING_SALES_RECEIPT_COUNT,
        }

        /// <summary>
        /// This is FISCAL_MEMORY_REPORT_Z_DATA with AB6D added last, at value 5.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_MONTHLY_FISCAL_MEMORY_REPORT_Z_DATA
        {
            [StringValue("AB0C")]
            FISCAL_MEMORY_Z_DATA_Z_DATE,
            [StringValue("AB0D")]
            FISCAL_MEMORY_Z_DATA_Z_NUMBER,
            [StringValue("AB0E")]
            FISCAL_MEMORY_Z_DATA_EJ_NO,
            [StringValue("AB0F")]
            FISCAL_MEMORY_Z_DATA_TOTAL_AMOUNT,
            [StringValue("AB10")]
            FISCAL_MEMORY_Z_DATA_VAT_AMOUNT,
            [StringValue("AB6D")]
            FISCAL_MEMORY_Z_DATA_SALES_RECEIPT_COUNT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
        }

        public enum FLOPPY_RESPONSE_FIELDS_OPEN_CASH_DRAWER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_PAID_OUT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// RECEIPT_TOTAL_BALANCE uses DFC172. The card-status, last-receipt and POS response enums
        /// reuse it.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_PAYMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
            [StringValue("DFC172")]
            RECEIPT_TOTAL_BALANCE,
        }

        /// <summary>
        /// SURCHARGE_AMOUNT is DFC122 and DISCOUNT_AMOUNT DFC123, after the common Z, receipt and
        /// EJ fields.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC122")]
            SURCHARGE_AMOUNT,
            [StringValue("DFC123")]
            DISCOUNT_AMOUNT,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_PLU_CANCEL
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC124")]
            CANCELED_AMOUNT,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_PLU_SALES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC119")]
            TOTAL_PRICE,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC119")]
            TOTAL_PRICE,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        /// <summary>
        /// BANK_APPLICATION (DFC324) is followed inline by its AB fields at values 3–7. The common
        /// Z, receipt and EJ fields come last here, at 8–10, rather than at 2–4.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_BANKS_LIST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC324")]
            BANK_APPLICATION,
            [StringValue("AB48")]
            ACQUIRER_ID,
            [StringValue("AB49")]
            BANK_ERROR_CODE,
            [StringValue("AB5B"), TextValue]
            MERCHANT_ID,
            [StringValue("AB5C"), TextValue]
            TERMINAL_ID,
            [StringValue("AB4A"), TextValue]
            BANK_APPLICATION_VERSION,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
        }

        /// <summary>
        /// POS_ERROR_CODE uses DFC331 ahead of the Z, receipt and EJ block, so Z_NUMBER is 3 here.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC331")]
            POS_ERROR_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
        }

        /// <summary>
        /// This repeats the CREDIT_PAYMENT_STATUS response layout and then adds points information.
        /// DFC32C is followed inline by AB4B, AB4C and the text-marked AB4D.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_GET_RESPONSE_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
            [StringValue("DFC172")]
            RECEIPT_TOTAL_BALANCE,
            [StringValue("DFC1C8")]
            CREDIT_CARD_NUMBER,
            [StringValue("DFC1C9")]
            CREDIT_CARD_ISSUER,
            [StringValue("DFC1CA")]
            CREDIT_CARD_ACQUIRER,
            [StringValue("DFC1CB")]
            APPROVAL_CODE,
            [StringValue("DFC1CC")]
            INSTALLMENTS,
            [StringValue("DFC1CD")]
            BATCH_NUMBER,
            [StringValue("DFC1CE")]
            STAN_SEQUENCE_NO,
            [StringValue("DFC1CF")]
            UTN_REFERENCE_NO,
            [StringValue("DFC1D0")]
            CREDIT_CARD_ARCODE,
            [StringValue("DFC1D1")]
            CREDIT_CARD_ERROR_MESSAGE,
            [StringValue("DFC1D2")]
            CREDIT_CARD_DISCOUNT_AMOUNT,
            [StringValue("DFC32C")]
            POINT_INFORMATION,
            [StringValue("AB4B")]
            TYPE_OF_POINT,
            [StringValue("AB4C")]
            USAGE_POINT,
            [StringValue("AB4D"), TextValue]
            DEFINATION_POINT,
        }

        /// <summary>
        /// This has the same codes and positions as the POS_CONFIGURATION response, except that
        /// POS_ERROR_CODE carries TextValue here.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_OTHER_TRANSACTIONS_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC331"), TextValue]
            POS_ERROR_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
        }

        /// <summary>
        /// This enum has two response codes: RESPONSE_CODE on DFC005 at 1 and POS_RESPONSE_CODE on
        /// DFC33D at 6. INFORMATION_OF_POINTS (DFC329) and DISCOUNT_INFORMATION (DFC32D) take their
        /// entries from the _ITEM_DATA enum that follows.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
            [StringValue("DFC334"), TextValue]
            OTORIZATION_CODE,
            [StringValue("DFC33D"), TextValue]
            POS_RESPONSE_CODE,
            [StringValue("DFC11F")]
            PAYMENT_AMOUNT,
            [StringValue("DFC33E")]
            POSEM_ID,
            [StringValue("DFC32A")]
            TRANSACTION_TYPE,
            [StringValue("DFC327")]
            BANK_ACQUIRER_ID,
            [StringValue("DFC328")]
            ISSUER_ID,
            [StringValue("DFC339"), TextValue]
            MERCHANT_ID,
            [StringValue("DFC001"), TextValue]
            TERMINAL_ID,
            [StringValue("DFC33B")]
            BATCH_NO,
            [StringValue("DFC33C")]
            STAN_NO,
            [StringValue("DFC336")]
            TRANSACTION_DATE,
            [StringValue("DFC337")]
            TRANSACTION_TIME,
            [StringValue("DFC338"), TextValue]
            CARD_NO,
            [StringValue("DFC335"), TextValue]
            REFERANCE_NUMBER,
            [StringValue("DFC33F")]
            CARD_TYPE,
            [StringValue("DFC340"), TextValue]
            RESPONSE_MESSAGE,
            [StringValue("DFC331")]
            POS_ERROR_CODE,
            [StringValue("DFC32B")]
            INSTALLMENT_NUMBER,
            [StringValue("DFC15B")]
            CURRENCY_CODE,
            [StringValue("DFC33A")]
            DECIMAL_POINT,
            [StringValue("DFC329")]
            INFORMATION_OF_POINTS,
            [StringValue("DFC32D")]
            DISCOUNT_INFORMATION,
            [StringValue("DFC341")]
            CONNECTLESS_ID,
        }

        /// <summary>
        /// The point fields run AB4B–AB4D and the discount fields AB4E–AB50, and only the two
        /// DEFINATION fields are text-marked. The BANK_RESPONSE_QUERY_INFO request lists AB4B,
        /// AB4C, AB4E and AB4F inline.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_PAYMENT_REQUEST_ITEM_DATA
        {
            [StringValue("AB4B")]
            TYPE_OF_POINT,
            [StringValue("AB4C")]
            USAGE_POINT,
            [StringValue("AB4D"), TextValue]
            DEFINATION_POINT,
            [StringValue("AB4E")]
            TYPE_OF_DISCOUNT,
            [StringValue("AB4F")]
            USAGE_DISCOUNT,
            [StringValue("AB50"), TextValue]
            DEFINATION_DISCOUNT,
        }

        /// <summary>
        /// END_OF_DAY_INFO (DFC333) has its per-bank entries in the _ITEMS_DATA enum that follows,
        /// at value 2, ahead of the Z, receipt and EJ fields.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC333")]
            END_OF_DAY_INFO,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
        }

        /// <summary>
        /// The per-bank entry reuses AB48, AB49, AB5B and AB5C from the POS_BANKS_LIST response. It
        /// adds a transaction count on AB5D and a total on AB5E.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA
        {
            [StringValue("AB48")]
            ACQUIRER_ID,
            [StringValue("AB5B"), TextValue]
            MERCHANT_ID,
            [StringValue("AB5C"), TextValue]
            TERMINAL_ID,
            [StringValue("AB49")]
            BANK_ERROR_CODE,
            [StringValue("AB5D")]
            NUMBER_OF_TRANSACTION,
            [StringValue("AB5E")]
            TOTAL_PRICE_POS,
        }

        public enum FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
        }

        public enum FLOPPY_RESPONSE_FIELDS_PRINTED_INVOICE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_RECEIVED_ON_ACCOUNT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
        }

        /// <summary>
        /// PASSWORD_CODE uses DFC102, the same code as in the SERVICE_REQUEST_CODE response.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_REQUEST_FOR_COUPLING
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC102")]
            PASSWORD_CODE,
        }

        /// <summary>
        /// The restart response returns the fiscal brand, model and serial on DFC10A–DFC10C, the
        /// same codes and order as the hardware-info response.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_RESTART
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC10A")]
            FISCAL_PRINTER_BRAND,
            [StringValue("DFC10B")]
            FISCAL_PRINTER_MODEL,
            [StringValue("DFC10C")]
            FISCAL_PRINTER_SERIAL_MODEL,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SALES_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_AUTHORIZED_ACCESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_CASH_REGISTER_ACTIVE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC17F")]
            EJ_NO,
        }

        /// <summary>
        /// The fiscal code and number come back on DFC160 and DFC161, with TextValue on the code,
        /// as in the SERVICE_FISCAL_MODE request.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC160"), TextValue]
            FISCAL_CODE,
            [StringValue("DFC161")]
            FISCAL_NUMBER,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_COMPANY_INFO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_DATE_TIME
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_DELETE_LOGO
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_DOWNLOAD_PARAMETERS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// EVENT_DATA (DFC1A8) is followed inline by its nine AB fields, AB14–AB1C, at values 3–11.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1A8")]
            EVENT_DATA,
            [StringValue("AB14")]
            EVENT_ID,
            [StringValue("AB15")]
            EVENT_DATE,
            [StringValue("AB16")]
            EVENT_TIME,
            [StringValue("AB17")]
            EVENT_TYPE,
            [StringValue("AB18")]
            EVENT_DESCRIPTION,
            [StringValue("AB19")]
            EVENT_PRIORITY,
            [StringValue("AB1A")]
            EVENT_SOURCE,
            [StringValue("AB1B")]
            EVENT_CASH_REGISTER_MODE,
            [StringValue("AB1C")]
            EVENT_CASHIER_NAME,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_FISCAL_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_RECEIPT_LIMIT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// SERVICE_DATE and SERVICE_TIME use DFC150 and DFC151 after PASSWORD_CODE.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC102")]
            PASSWORD_CODE,
            [StringValue("DFC150")]
            SERVICE_DATE,
            [StringValue("DFC151")]
            SERVICE_TIME,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_TO_FACTORY_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_SET_APN
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_DOWNLOAD
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// Codes alternate between the DFC10x serial fields and the DFC183–DFC186 version fields,
        /// so code order and value order differ. For example DFC10E is value 6 and DFC184 is 7.
        /// EJ_NO ends the list at 12.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC10A")]
            CASH_REGISTER_BRAND,
            [StringValue("DFC10B")]
            CASH_REGISTER_MODEL,
            [StringValue("DFC10C")]
            CASH_REGISTER_SERIAL_NUMBER,
            [StringValue("DFC183")]
            OPERATING_SYSTEM_VERSION,
            [StringValue("DFC10E")]
            CASH_REGISTER_FISCAL_BOARD_SERIAL_NUMBER,
            [StringValue("DFC184")]
            FIRMWARE_VERSION,
            [StringValue("DFC10F")]
            CASH_REGISTER_FISCAL_MEMORY_SERIAL_NUMBER,
            [StringValue("DFC185")]
            FISCAL_MEMORY_VERSION,
            [StringValue("DFC110")]
            EJ_SERIAL_NUMBER,
            [StringValue("DFC186")]
            EJ_VERSION,
            [StringValue("DFC17F")]
            EJ_NO
        }

        /// <summary>
        /// The event counts run DFC1C0–DFC1C4: total first, then four counts by level.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1C0")]
            EVENT_COUNT,
            [StringValue("DFC1C1")]
            EVENT_INFO_COUNT,
            [StringValue("DFC1C2")]
            EVENT_WARNING_COUNT,
            [StringValue("DFC1C3")]
            EVENT_HIGH_COUNT,
            [StringValue("DFC1C4")]
            EVENT_URGENT_COUNT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_TAKEOVER_PROCESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_TRAINING_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SERVICE_TSM_CONFIGURATION
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// The bulk set responses (currencies, departments, VATs) add RESPONSE_CODE_DATA on DFC006
        /// at value 2.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SET_ALL_CURRENCIES
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC006")]
            RESPONSE_CODE_DATA,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_ALL_DEPARTMENTS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC006")]
            RESPONSE_CODE_DATA,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_ALL_VATS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC006")]
            RESPONSE_CODE_DATA,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// The first five members match the BATCH_ITEM_SALE response in names, codes and values,
        /// including the inline AB41 and AB42 item pair.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SET_BATCH_PLU
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC006")]
            RESPONSE_CODE_DATA,
            [StringValue("AB41")]
            SOLD_ITEM_INDEX,
            [StringValue("AB42")]
            SOLD_ITEM_RESPONSE_CODE,
        }

        /// <summary>
        /// This and the other set responses through SET_VAT carry only the two leading fields, so
        /// PROCESS_NUMBER is 0 and RESPONSE_CODE 1 in each.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_SET_CASHIER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_CURRENCY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_DEPARTMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_DISCOUNT_RATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_IDLE_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_PLU
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_PRINTER_INTENSITY
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_PRINT_RECEIPT_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_PRINT_SOLDITEMS_BARCODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_FOOTER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_HEADER
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_SURCHARGE_RATE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SET_VAT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// DOCUMENT_GUID (DFC314, TextValue) is the last member, at value 5. It uses the same code
        /// as DOCUMENT_GUID in the sales, payment and end-document requests.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_START_DOCUMENT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC314"), TextValue]
            DOCUMENT_GUID,
        }

        public enum FLOPPY_RESPONSE_FIELDS_SUB_TOTAL
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC11A")]
            RECEIPT_TOTAL_PRICE,
            [StringValue("DFC11B")]
            RECEIPT_TOTAL_VAT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_TEST_MESSAGE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_X_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// PLU_DATA (DFC15F) takes its entries from the _PLU_DATA enum that follows. The X and Z
        /// PLU report responses are otherwise identical.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC15F")]
            PLU_DATA,
        }

        /// <summary>
        /// The X PLU entry has eight fields, AB01–AB07 plus DEPARTMENT_ID on AB34 at value 7. The Z
        /// counterpart stops at VAT_RATE, so values 0–6 agree.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA
        {
            [StringValue("AB01")]
            PLU_ID,
            [StringValue("AB02")]
            BARCODE,
            [StringValue("AB03")]
            PLU_NAME,
            [StringValue("AB04")]
            PRICE,
            [StringValue("AB05")]
            QUANTITY,
            [StringValue("AB06")]
            VAT_ID,
            [StringValue("AB07")]
            VAT_RATE,
            [StringValue("AB34")]
            DEPARTMENT_ID,
        }

        /// <summary>
        /// The X and Z report responses list the same codes in the same order, so each position
        /// means the same field in both. Some names differ: EJ_NUMBER and EJ_NO (DFC17F),
        /// CASH_IN_DRAWER and CASH_AMOUNT (DFC1AE), NO_SALE_COUNT and NON_SALE_COUNT (DFC1B2).
        /// VAT_DATA, DEPARTMENT_DATA, QUANTITY_PRICE_DATA, CASHIER_DATA and FOREIGN_CURRENCY_DATA
        /// each have an entry enum.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1A9")]
            DAILY_START_DATE,
            [StringValue("DFC1AA")]
            Z_START_DATE_TIME,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NUMBER,
            [StringValue("DFC1AB")]
            VAT_DATA,
            [StringValue("DFC1AC")]
            DEPARTMENT_DATA,
            [StringValue("DFC1AD")]
            QUANTITY_PRICE_DATA,
            [StringValue("DFC1AE")]
            CASH_IN_DRAWER,
            [StringValue("DFC1AF")]
            TOTAL_RECEIPT_COUNT,
            [StringValue("DFC1B0")]
            FISCAL_RECEIPT_COUNT,
            [StringValue("DFC1B1")]
            NON_FISCAL_RECEIPT_COUNT,
            [StringValue("DFC1B2")]
            NO_SALE_COUNT,
            [StringValue("DFC1B3")]
            RECEIPT_NO_COUNTER,
            [StringValue("DFC1B4")]
            CASHIER_DATA,
            [StringValue("DFC1B5")]
            FOREIGN_CURRENCY_DATA,
            [StringValue("DFC177")]
            TOTAL_AMOUNT,
            [StringValue("DFC178")]
            VAT_AMOUNT,
            [StringValue("DFC1B6")]
            CUMULATIVE_TOTAL_AMOUNT,
            [StringValue("DFC1B7")]
            CUMULATIVE_VAT_AMOUNT,
        }

        /// <summary>
        /// The cashier entries use AB27–AB29, and the Z cashier enum repeats them unchanged.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_REPORT_CASHIER_DATA
        {
            [StringValue("AB27")]
            CASHIER_ID,
            [StringValue("AB28")]
            CASHIER_SALES_COUNT,
            [StringValue("AB29")]
            CASHIER_SALES_TOTAL,
        }

        /// <summary>
        /// The department entries use AB21–AB23, and the Z department enum repeats them unchanged.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_REPORT_DEPARTMENT_DATA
        {
            [StringValue("AB21")]
            DEPARTMENT_ID,
            [StringValue("AB22")]
            DEPARTMENT_SALES_COUNT,
            [StringValue("AB23")]
            DEPARTMENT_SALES_TOTAL,
        }

        /// <summary>
        /// The currency entries use AB2A–AB2D. AB2A is also CURRENCY_ID in the currency item enums.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_REPORT_FOREIGN_CURRENCY_DATA
        {
            [StringValue("AB2A")]
            CURRENCY_ID,
            [StringValue("AB2B")]
            CURRENCY_SALES_COUNT,
            [StringValue("AB2C")]
            CURRENCY_FOREIGN_TOTAL,
            [StringValue("AB2D")]
            CURRENCY_DOMESTIC_TOTAL,
        }

        /// <summary>
        /// The entries pair a PROCESS_TYPE on AB24 with a quantity and a price on AB25 and AB26.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_REPORT_QUANTITY_PRICE_DATA
        {
            [StringValue("AB24")]
            PROCESS_TYPE,
            [StringValue("AB25")]
            QUANTITY,
            [StringValue("AB26")]
            PRICE,
        }

        /// <summary>
        /// The values are explicit, from 1 to 54 with no gaps, and there is no member for 0.
        /// default(FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES) is 0 and prints as "0".
        /// Enum.IsDefined returns false for 0 and for anything above 54. The Z enum below has the
        /// same names and values member for member, so casting a value between the two through int
        /// keeps its name.
        /// </summary>
        public enum FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES
        {
            /// <summary>
            /// These members carry no StringValue attribute, so only the numeric value identifies
            /// them.
            /// </summary>
            PERCENT_SURCHARGE = 1,
            PERCENT_DISCOUNT = 2,
            DISCOUNT = 3,
            NET_SALES = 4,
            RA = 5,
            PO = 6,
            EC = 7,
            ALL_VOID = 8,
            RECEIPT_CANCEL = 9,
            VOID = 10,
            INVOICE = 11,
            PHARMACY = 12,
            VOID_INVOICE = 13,
            VOID_PHARMACY = 14,
            CASH = 15,
            CHECK = 16,
            CREDIT_CARD = 17,
            CREDIT_NOCARD = 18,
            E_PURSE = 19,
            MOBILE_PAYMENT = 20,
            GIFT = 21,
            NO_PAYMENT = 22,
            INVOICE_CASH = 23,
            INVOICE_CHECK = 24,
            INVOICE_CREDIT_CARD = 25,
            INVOICE_CREDIT_CARDLESS = 26,
            INVOICE_E_PURSE = 27,
            INVOICE_MOBILE = 28,
            INVOICE_GIFT = 29,
            INVOICE_NO_PAYMENT = 30,
            PHARMACY_CASH = 31,
            PHARMACY_CHECK = 32,
            PHARMACY_CREDIT_CARD = 33,
            PHARMACY_CREDIT_CARDLESS = 34,
            PHARMACY_E_PURSE = 35,
            PHARMACY_MOBILE = 36,
            PHARMACY_GIFT = 37,
            PHARMACY_NO_PAYMENT = 38,
            CREDIT_CARD2 = 39,
            INVOICE_CREDIT_CARD2 = 40,
            VIRTUAL_POS = 41,
            INVOICE_VIRTUAL_POS = 42,
            BONUS = 43,
            INVOICE_BONUS = 44,
            YEMEK_SEPETI = 45,
            INVOICE_YEMEK_SEPETI = 46,
            GIFT_CHECK_CARD = 47,
            INVOICE_GIFT_CHECK_CARD = 48,
            TRANSFER_EFT = 49,
            INVOICE_TRANSFER_EFT = 50,
            ELECTRONIC_MONEY_QUICK_MONEY_TRANSFER = 51,
            INVOICE_ELEKTRONIC_MONEY_QUICK_MONEY_TRANSFER = 52,
            OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT = 53,
            INVOICE_OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT = 54,
        }

        /// <summary>
        /// The VAT entries use AB1D–AB20, with the rate on AB1E. The VAT item enums carry the rate
        /// on AB35.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_X_REPORT_VAT_DATA
        {
            [StringValue("AB1D")]
            VAT_ID,
            [StringValue("AB1E")]
            VAT_RATE,
            [StringValue("AB1F")]
            VAT_TOTAL,
            [StringValue("AB20")]
            VAT_SALES_TOTAL,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_MODE
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_PERIODIC_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
        }

        /// <summary>
        /// The Z PLU report response has the same layout as the X one.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC15F")]
            PLU_DATA,
        }

        /// <summary>
        /// This has seven fields, without the DEPARTMENT_ID that the X entry adds at value 7.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA
        {
            [StringValue("AB01")]
            PLU_ID,
            [StringValue("AB02")]
            BARCODE,
            [StringValue("AB03")]
            PLU_NAME,
            [StringValue("AB04")]
            PRICE,
            [StringValue("AB05")]
            QUANTITY,
            [StringValue("AB06")]
            VAT_ID,
            [StringValue("AB07")]
            VAT_RATE,
        }

        /// <summary>
        /// This follows the X report response code for code and value for value. The entry enums
        /// below match the X ones.
        /// </summary>
        public enum FLOPPY_RESPONSE_FIELDS_Z_REPORT
        {
            [StringValue("DFC002")]
            PROCESS_NUMBER,
            [StringValue("DFC005")]
            RESPONSE_CODE,
            [StringValue("DFC1A9")]
            DAILY_START_DATE,
            [StringValue("DFC1AA")]
            Z_START_DATE_TIME,
            [StringValue("DFC117")]
            Z_NUMBER,
            [StringValue("DFC118")]
            RECEIPT_NUMBER,
            [StringValue("DFC17F")]
            EJ_NO,
            [StringValue("DFC1AB")]
            VAT_DATA,
            [StringValue("DFC1AC")]
            DEPARTMENT_DATA,
            [StringValue("DFC1AD")]
            QUANTITY_PRICE_DATA,
            [StringValue("DFC1AE")]
            CASH_AMOUNT,
            [StringValue("DFC1AF")]
            TOTAL_RECEIPT_COUNT,
            [StringValue("DFC1B0")]
            FISCAL_RECEIPT_COUNT,
            [StringValue("DFC1B1")]
            NON_FISCAL_RECEIPT_COUNT,
            [StringValue("DFC1B2")]
            NON_SALE_COUNT,
            [StringValue("DFC1B3")]
            RECEIPT_NO_COUNTER,
            [StringValue("DFC1B4")]
            CASHIER_DATA,
            [StringValue("DFC1B5")]
            FOREIGN_CURRENCY_DATA,
            [StringValue("DFC177")]
            TOTAL_AMOUNT,
            [StringValue("DFC178")]
            VAT_AMOUNT,
            [StringValue("DFC1B6")]
            CUMULATIVE_TOTAL_AMOUNT,
            [StringValue("DFC1B7")]
            CUMULATIVE_VAT_AMOUNT,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA
        {
            [StringValue("AB27")]
            CASHIER_ID,
            [StringValue("AB28")]
            CASHIER_SALES_COUNT,
            [StringValue("AB29")]
            CASHIER_SALES_TOTAL,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA
        {
            [StringValue("AB21")]
            DEPARTMENT_ID,
            [StringValue("AB22")]
            DEPARTMENT_SALES_COUNT,
            [StringValue("AB23")]
            DEPARTMENT_SALES_TOTAL,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA
        {
            [StringValue("AB2A")]
            CURRENCY_ID,
            [StringValue("AB2B")]
            CURRENCY_SALES_COUNT,
            [StringValue("AB2C")]
            CURRENCY_FOREIGN_TOTAL,
            [StringValue("AB2D")]
            CURRENCY_DOMESTIC_TOTAL,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA
        {
            [StringValue("AB24")]
            PROCESS_TYPE,
            [StringValue("AB25")]
            QUANTITY,
            [StringValue("AB26")]
            PRICE,
        }

        public enum FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA
        {
            [StringValue("AB1D")]
            VAT_ID,
            [StringValue("AB1E")]
            VAT_RATE,
            [StringValue("AB1F")]
            VAT_TOTAL,
            [StringValue("AB20")]
            VAT_SALES_TOTAL,
        }

        /// <summary>
        /// This enum has the same 1–54 numbering and names as
        /// FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES, with no 0 member. An undefined value such
        /// as 55 prints as its number.
        /// </summary>
        public enum FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES
        {
            PERCENT_SURCHARGE = 1,
            PERCENT_DISCOUNT = 2,
            DISCOUNT = 3,
            NET_SALES = 4,
            RA = 5,
            PO = 6,
            EC = 7,
            ALL_VOID = 8,
            RECEIPT_CANCEL = 9,
            VOID = 10,
            INVOICE = 11,
            PHARMACY = 12,
            VOID_INVOICE = 13,
            VOID_PHARMACY = 14,
            CASH = 15,
            CHECK = 16,
            CREDIT_CARD = 17,
            CREDIT_NOCARD = 18,
            E_PURSE = 19,
            MOBILE_PAYMENT = 20,
            GIFT = 21,
            NO_PAYMENT = 22,
            INVOICE_CASH = 23,
            INVOICE_CHECK = 24,
            INVOICE_CREDIT_CARD = 25,
            INVOICE_CREDIT_CARDLESS = 26,
            INVOICE_E_PURSE = 27,
            INVOICE_MOBILE = 28,
            INVOICE_GIFT = 29,
            INVOICE_NO_PAYMENT = 30,
            PHARMACY_CASH = 31,
            PHARMACY_CHECK = 32,
            PHARMACY_CREDIT_CARD = 33,
            PHARMACY_CREDIT_CARDLESS = 34,
            PHARMACY_E_PURSE = 35,
            PHARMACY_MOBILE = 36,
            PHARMACY_GIFT = 37,
            PHARMACY_NO_PAYMENT = 38,
            CREDIT_CARD2 = 39,
            INVOICE_CREDIT_CARD2 = 40,
            VIRTUAL_POS = 41,
            INVOICE_VIRTUAL_POS = 42,
            BONUS = 43,
            INVOICE_BONUS = 44,
            YEMEK_SEPETI = 45,
            INVOICE_YEMEK_SEPETI = 46,
            GIFT_CHECK_CARD = 47,
            INVOICE_GIFT_CHECK_CARD = 48,
            TRANSFER_EFT = 49,
            INVOICE_TRANSFER_EFT = 50,
            ELECTRONIC_MONEY_QUICK_MONEY_TRANSFER = 51,
            INVOICE_ELEKTRONIC_MONEY_QUICK_MONEY_TRANSFER = 52,
            OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT = 53,
            INVOICE_OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT = 54,
        }

        /// <summary>
        /// DF40 heads the group, and TERMINAL_ID uses DFC001, as in the POS payment enums. DFC002
        /// is MERCHANT_NUMBER here, the same string that almost every request enum uses for
        /// PROCESS_NUMBER. The two download dates (DFC007, DFC008) are declared after DFC00B, so
        /// code order and value order differ.
        /// </summary>
        public enum GMP_GIB_SECRET_DATA_GROUP
        {
            [StringValue("DF40")]
            GIB_SECRET_DATA_GROUP,
            [StringValue("DFC001")]
            TERMINAL_ID,
            [StringValue("DFC009")]
            EXCHANGE_BLOCK,
            [StringValue("DFC00A")]
            PARAMETER_BLOCK,
            [StringValue("DFC00B")]
            CONNECTION_BLOCK,
            [StringValue("DFC007")]
            EXCHANGE_DOWNLOAD_DATE,
            [StringValue("DFC008")]
            PARAMETER_DOWNLOAD_DATE,
            [StringValue("DFC002")]
            MERCHANT_NUMBER,
        }

        /// <summary>
        /// Requests use FF88 and responses FF8C, with the same last two digits for each pair. With
        /// seven requests declared first, a response's numeric value is its request's plus 7. For
        /// example, REQUEST_PARAMETER_MESSAGE is 1 and RESPONSE_PARAMETER_MESSAGE is 8.
        /// </summary>
        public enum GMP_MESSAGE_TYPES
        {
            [StringValue("FF8801")]
            REQUEST_PRIMARY_KEY_TERMS_AND_CREATING_DATA_ENCRYPTION,
            [StringValue("FF8802")]
            REQUEST_PARAMETER_MESSAGE,
            [StringValue("FF8803")]
            REQUEST_ZREPORT_MESSAGE,
            [StringValue("FF8804")]
            REQUEST_CASH_REGISTER_SHEET_MESSAGE,
            [StringValue("FF8805")]
            REQUEST_CANCEL_CASH_REGISTER_SHEET_MESSAGE,
            [StringValue("FF8806")]
            REQUEST_EVENT_LOG_MESSAGE,
            [StringValue("FF8807")]
            REQUEST_STATISTICS_MESSAGE,
            [StringValue("FF8C01")]
            RESPONSE_PRIMARY_KEY_TERMS_AND_CREATING_DATA_ENCRYPTION,
            [StringValue("FF8C02")]
            RESPONSE_PARAMETER_MESSAGE,
            [StringValue("FF8C03")]
            RESPONSE_ZREPORT_MESSAGE,
            [StringValue("FF8C04")]
            RESPONSE_CASH_REGISTER_SHEET_MESSAGE,
            [StringValue("FF8C05")]
            RESPONSE_CANCEL_CASH_REGISTER_SHEET_MESSAGE,
            [StringValue("FF8C06")]
            RESPONSE_EVENT_LOG_MESSAGE,
            [StringValue("FF8C07")]
            RESPONSE_STATISTICS_MESSAGE,
        }

        /// <summary>
        /// These members have no attributes, so they are identified only by position.
        /// OFFLINE_ACTIVE_DAY is 0 and PRODUCT_VAT_RATE is 19 across the twenty members. Inserting
        /// a member shifts every value after it.
        /// </summary>
        public enum GMP_PARAMETERS
        {
            OFFLINE_ACTIVE_DAY,
            DAILY_Z_REPORT_UPLOADING_TIME,
            Z_REPORT_SENDING_TRIAL_COUNT,
            Z_REPORT_SENDING_TRIAL_TIME,
            DAILY_EVENT_LOGS_UPLOAD_HOUR,
            EVENT_LOG_SENDING_TRIAL_COUNT,
            EVENT_LOG_SENDING_TRIAL_TIME,
            DAILY_RECEIPT_UPLOADING_TIME,
            RECEIPT_SENDING_TRIAL_COUNT,
            RECEIPT_SENDING_TRIAL_TIME,
            EVENT_LOG_MINIMUM_CRITICAL_LEVEL,
            EVENT_LOG_MAXIMIUM_CRITICAL_LEVEL,
            SEND_Z_REPORT_WITHOUT_PASSWORD,
            SEND_RECEIPT_WITHOUT_PASSWORD,
            SEND_RECIPT_CANCEL_WITHOUD_PASSWORD,
            SEND_EVENT_LOG_WITHOUT_PASSWORD,
            VAT_RATE,
            PRODUCT_GROUP_COUNT,
            PRODUCT_CODE,
            PRODUCT_VAT_RATE,
        }

        /// <summary>
        /// DF02, DF8208, DF8209 and DF820A are the same strings that the authentication enums use
        /// for process group, number, date and time; here they are named TERMINAL_DATE and
        /// TERMINAL_TIME. DF8204 and DF820D appear in no other enum.
        /// </summary>
        public enum GMP_PROCESS_GROUP
        {
            [StringValue("DF02")]
            PROCESS_GROUP,
            [StringValue("DF8204")]
            TERMINAL_SERIAL_NUMBER,
            [StringValue("DF8208")]
            PROCESS_NUMBER,
            [StringValue("DF8209")]
            TERMINAL_DATE,
            [StringValue("DF820A")]
            TERMINAL_TIME,
            [StringValue("DF820D")]
            RESPONSE_PROCESS_CODE,
        }

        /// <summary>
        /// The values are explicit and sparse: 0, 3, 12, 80, 91 and 96. SUCCESSFUL at 0 is also the
        /// enum's default. Casting another int, such as 5, yields an unnamed value that prints as
        /// "5" and fails Enum.IsDefined.
        /// </summary>
        public enum GMP_PROCESS_REQUEST_CODE
        {
            SUCCESSFUL = 0,
            INVALID_TERMINAL_SERIAL_NUMBER = 3,
            INVALID_PROCESS = 12,
            SINGLE_NON_SEQUENCE_NUMBER = 80,
            SYSTEM_OFF_TEMPORARILY = 91,
            SYSTEM_ERROR = 96,
        }

        #endregion

        /// <summary>
        /// Returns the member name of a FLOPPY_MESSAGE_TYPES value, not its StringValue code, by
        /// looking the value up by position in the enum's reflected fields. For a declared member
        /// the result is the same text that Enum.ToString gives. The lookup depends on each
        /// member's value equalling its declaration position, which holds because no member of that
        /// enum sets an explicit value.
        /// </summary>
        public static string strFLOPPY_MESSAGE_TYPES_Description(FLOPPY_MESSAGE_TYPES prmEnum)
        {
            // GetFields also returns the enum's public instance field value__. When that field
            // comes ahead of the members in declaration order, the +1 steps past it, so index n+1
            // lands on the member with value n. Example: ECHO is 4, the index is 5, and the array
            // at 5 is the ECHO field after value__ and the four coupling members.
            FieldInfo fi = typeof(FLOPPY_MESSAGE_TYPES).GetFields()[(int)prmEnum + 1];
            // The field's Name is the identifier as declared, for example "ECHO", not the code
            // string "BC9010".
            if (fi != null) return fi.Name;
            // An empty string is the result when no field is found at that index.
            return string.Empty;
        }

    }
}
