/*
 * Groups shared compile-time values: a clerk password count, integer divisors, a communication
 * buffer size, EDIPv2 table counts, Turkish display messages and separator characters, all read
 * through nested static-style classes.
 */
using System.ComponentModel;

namespace Veltano.DataTypes
{
    /// <summary>
    /// These attributes keep the class out of designer property grids and editor completion lists,
    /// and with no access modifier it stays internal to the assembly.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class Constants
    {
        public const int CLERK_PASSWORDS = 4;

        /// <summary>
        /// The Vectron divisor is ten times the general payment divisor, so the same integer reads
        /// ten times smaller.
        /// </summary>
        public const int PAYMENT_DIVISOR_VECTRON = 1000;
        public const int PAYMENT_DIVISOR = 100;
        public const int QUANTITY_DIVISOR = 1000;

        /// <summary>
        /// 102400 bytes is 100 × 1024, that is 100 KiB.
        /// </summary>
        public const int COMMUNICATION_BUFFER_SIZE = 102400;

        public const int EDIPv2_VAT_RATIO_COUNT = 8;
        public const int EDIPv2_DEPARTMENT_COUNT = 8;
        public const int EDIPv2_CURRENCY_COUNT = 9;
        /// <summary>
        /// The GMP variant uses six currency slots against nine for plain EDIPv2.
        /// </summary>
        public const int GMP_EDIPv2_CURRENCY_COUNT = 6;

        /// <summary>
        /// A '\n' inside a message splits it across two display lines.
        /// </summary>
        public class ErrorMessages
        {
            public const string SUB_TABLE_LOCKED = "ALT MASA\nKİLİTLİ";
            public const string SUB_TABLE_UNDEFINED = "ALT MASA\nTANIMSIZ";
            public const string TABLE_LOCKED = "MASA KİLİTLİ";
            public const string TABLE_UNDEFINED = "MASA TANIMSIZ";
            public const string PAYMENT_ALREADY_SENT = "ÖDEME ZATEN\nGÖNDERİLMİŞ";
            public const string ORDER_LOCKED = "SİPARİŞ KİLİTLİ";
            public const string ORDER_UNDEFINED = "SIPARIS\nTANIMSIZ";
            public const string UNDEFINED_ECR = "TANIMSIZ CIHAZ";
            public const string UNDEFINED_ERROR = "TANIMSIZ HATA";
            public const string Z_REPORT_ALREADY_SENT = "Z RAPORU ZATEN\nGONDERILMIS";
            public const string PAYMENT_ALREADY_RECEIVED = "ZATEN ODEME\nALINMIS";
            public const string SYSTEM_ERROR = "SİSTEM HATASI";
            public const string EJ_IS_NOT_DEFINED = "TANIMSIZ EKÜ";
            public const string TIME_OUT = "ZAMAN AŞIMI";
            public const string INVALID_COMMAND = "GEÇERSİZ KOMUT";
            public const string MESSAGE_FORMAT_ERROR = "MESAJ FORMAT\nHATASI";
            public const string SYNCHRONIZATION_ERROR = "SENKRONIZASYON\nHATASI";
            public const string NO_PLU_DEFINITION = "PLU TANIMSIZ";
            public const string DEVICE_IS_NOT_RECOGNIZED = "TANIMLANMAMIŞ\nCİHAZ TÜRÜ";
            public const string LIMIT_ASIM_HATASI = "FİŞ LİMİTİ AŞILDI\n";
        }

        public class Character
        {
            public const char SEPERATOR_TAB = '\t';
            public const char SEPERATOR_CR = '\r';
        }

        public class RegexAndFormat
        {

        }

    }
}
