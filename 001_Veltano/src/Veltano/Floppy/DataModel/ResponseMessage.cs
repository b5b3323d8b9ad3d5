using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// Result of the last call made through the library, kept in static state. Board answers carry a
    /// 4-digit decimal code ("0000" = success) that Parse stores as iResponseCode; the library's own
    /// results are the named RESPONSE_CODE members, numbered past the 4-digit range.
    /// </summary>
    [ComVisible(true)]
    public static class ResponseMessage
    {
        [ComVisible(true)]
        public enum RESPONSE_CODE
        {
            SUCCESS = 0,

            EMPTY = 10000,
            COMMUNICATION_ERROR,
            TIMEOUT,
            PARSE_ERROR,
            PARSE_CRC_ERROR,
            PARSE_HASH_ERROR,
            PARSE_LRC_ERROR,
            BROKEN_PIPE,
            COM_PORT_NOT_FOUND,
            COMPORT_UNAUTORIZED_ACCESS,
            CONTINUE_BANKING_PROCESS,
            UNEXPECTED_ERROR,
            INVALID_REQUEST,
            INVALID_PARAMETERS,
            INVALID_INDEX,
            INVALID_DOCUMENT_TYPE,
            ERROR_ARGUMENT_INVALID,
            BUILDER_KEYS_NOT_EXIST_ERROR,
            NEED_TO_AUTHORIZED,
            LICENSE_IS_NOT_ACCEPTED,
            NEED_TO_ACTIVATE_SALES_SCREEN_MODE,
            NEED_TO_ACTIVATE_X_SCREEN_MODE,
            NEED_TO_ACTIVATE_Z_SCREEN_MODE,
            NEED_TO_ACTIVATE_EJ_SCREEN_MODE,
            NEED_TO_ACTIVATE_SET_SCREEN_MODE,
            NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE,
            FLOPPY_RESPONSE_CODE_USING_PERCENT_WITH_AMOUNT_DISCOUNT,
            BATCH_SALE_LIMIT_EXCEEDED,
            BATCHSALE_COMMAND_PRINTED_INVOICE_MAX_DATA_LIMIT,
            BARCODE_NUM_CONTROL,
            ADD_NEW_PLU_CONTROL,
        }

        private static RESPONSE_CODE m_enumResponse = RESPONSE_CODE.SUCCESS;

        /// <summary>Setting it also sets iResponseCode and strResponseDescription.</summary>
        public static RESPONSE_CODE enumResponse
        {
            get { return m_enumResponse; }
            set
            {
                m_enumResponse = value;
                iResponseCode = (int)value;
                strResponseDescription = strDescription(value);
            }
        }

        public static int iResponseCode { get; private set; }

        public static string strResponseDescription { get; private set; } = strDescription(RESPONSE_CODE.SUCCESS);

        /// <summary>
        /// Takes the board's response code field; true only for "0000". A missing (empty) or
        /// non-numeric code is a PARSE_ERROR.
        /// </summary>
        public static bool Parse(ref string prm_strResponseCode)
        {
            int iCode;
            if (String.IsNullOrEmpty(prm_strResponseCode) || !int.TryParse(prm_strResponseCode.Trim(), out iCode) || iCode < 0)
            {
                enumResponse = RESPONSE_CODE.PARSE_ERROR;
                return false;
            }
            enumResponse = (RESPONSE_CODE)iCode;
            return iCode == 0;
        }

        /// <summary>Stores a failed call's code; always false, so callers can return it.</summary>
        public static bool bCommunicationError(RESPONSE_CODE prm_enumResponse)
        {
            enumResponse = prm_enumResponse;
            return false;
        }

        /// <summary>The member whose name is prm_strName (e.g. "PARSE_CRC_ERROR"), else prm_enumDefault.</summary>
        public static RESPONSE_CODE eFindResponseCodeByString(string prm_strName, RESPONSE_CODE prm_enumDefault)
        {
            RESPONSE_CODE eCode;
            if (!String.IsNullOrEmpty(prm_strName) && Enum.IsDefined(typeof(RESPONSE_CODE), prm_strName) && Enum.TryParse(prm_strName, out eCode))
                return eCode;
            return prm_enumDefault;
        }

        private static string strDescription(RESPONSE_CODE prm_enumResponse)
        {
            switch (prm_enumResponse)
            {
                case RESPONSE_CODE.SUCCESS: return "İşlem başarılı";
                case RESPONSE_CODE.EMPTY: return "Yanıt yok";
                case RESPONSE_CODE.COMMUNICATION_ERROR: return "Yazar kasa ile iletişim kurulamadı";
                case RESPONSE_CODE.TIMEOUT: return "Yazar kasadan yanıt alınamadı";
                case RESPONSE_CODE.PARSE_ERROR: return "Yazar kasa yanıtı çözümlenemedi";
                case RESPONSE_CODE.PARSE_CRC_ERROR: return "Yazar kasa yanıtında CRC hatası";
                case RESPONSE_CODE.PARSE_HASH_ERROR: return "Yazar kasa yanıtında HMAC hatası";
                case RESPONSE_CODE.PARSE_LRC_ERROR: return "Yazar kasa yanıtında LRC hatası";
                case RESPONSE_CODE.BROKEN_PIPE: return "Bağlantı koptu";
                case RESPONSE_CODE.COM_PORT_NOT_FOUND: return "COM port bulunamadı";
                case RESPONSE_CODE.COMPORT_UNAUTORIZED_ACCESS: return "COM porta erişim izni yok";
                case RESPONSE_CODE.CONTINUE_BANKING_PROCESS: return "Bankacılık işlemi devam ediyor";
                case RESPONSE_CODE.UNEXPECTED_ERROR: return "Beklenmeyen hata";
                case RESPONSE_CODE.INVALID_REQUEST: return "Geçersiz istek";
                case RESPONSE_CODE.INVALID_PARAMETERS: return "Geçersiz parametre";
                case RESPONSE_CODE.INVALID_INDEX: return "Geçersiz sıra numarası";
                case RESPONSE_CODE.INVALID_DOCUMENT_TYPE: return "Geçersiz belge tipi";
                case RESPONSE_CODE.ERROR_ARGUMENT_INVALID: return "Geçersiz argüman";
                case RESPONSE_CODE.BUILDER_KEYS_NOT_EXIST_ERROR: return "Şifreleme anahtarları yok, eşleştirme gerekli";
                case RESPONSE_CODE.NEED_TO_AUTHORIZED: return "Lisans yetkisi yok";
                case RESPONSE_CODE.LICENSE_IS_NOT_ACCEPTED: return "Lisans kabul edilmedi";
                case RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE: return "Önce satış moduna geçilmeli";
                case RESPONSE_CODE.NEED_TO_ACTIVATE_X_SCREEN_MODE: return "Önce X moduna geçilmeli";
                case RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE: return "Önce Z moduna geçilmeli";
                case RESPONSE_CODE.NEED_TO_ACTIVATE_EJ_SCREEN_MODE: return "Önce EKÜ moduna geçilmeli";
                case RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE: return "Önce ayar moduna geçilmeli";
                case RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE: return "Önce servis moduna geçilmeli";
                case RESPONSE_CODE.FLOPPY_RESPONSE_CODE_USING_PERCENT_WITH_AMOUNT_DISCOUNT: return "Yüzde ve tutar indirimi birlikte kullanılamaz";
                case RESPONSE_CODE.BATCH_SALE_LIMIT_EXCEEDED: return "Toplu satış sınırı aşıldı";
                case RESPONSE_CODE.BATCHSALE_COMMAND_PRINTED_INVOICE_MAX_DATA_LIMIT: return "Toplu satış veri sınırı aşıldı";
                case RESPONSE_CODE.BARCODE_NUM_CONTROL: return "Barkod numarası hatalı";
                case RESPONSE_CODE.ADD_NEW_PLU_CONTROL: return "Yeni PLU eklenemedi";
                default: return String.Format("Yazar kasa hata kodu: {0:0000}", (int)prm_enumResponse);
            }
        }
    }
}
