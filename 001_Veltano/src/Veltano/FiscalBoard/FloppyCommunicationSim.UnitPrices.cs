using System;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        #region Properties

        /// <summary>
        /// Price slot stored under the key "DepartmentPrice73". The same key literal appears three
        /// times: in the getter, in the catch block and in the setter. All three must stay
        /// identical, or reads and writes would go to different fields and a failed read would
        /// reset a field the setter never fills.
        /// </summary>
        private double prop_decDepartmentPrice73
        {
            get
            {
                // The try wraps both the store lookup and the parse, so an exception thrown by
                // strGetFiledValue itself also ends in the zero fallback.
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice73"));
                }
                catch
                {
                    // A failed parse replaces the stored text with an empty string, so text such
                    // as "abc" is gone after the first read. The empty string then throws
                    // FormatException on every later read, which comes back here and writes ""
                    // again until a setter stores a number.
                    vSetFiledValue("DepartmentPrice73","");
                    // Zero is also the fallback value. The caller therefore cannot tell a stored
                    // "0" from an empty, null or unparsable field by the number alone.
                    return 0;
                }
            }
            // The setter does no range or sign check. Any double, including negative values and
            // NaN, is written as text.
            set
            {
                // string.Format("{0}", value) uses the default double formatting of the current
                // culture. For example, 12.5 becomes "12.5" under en-US and "12,5" under a
                // comma-decimal culture. The getter parses with the same culture, so a value
                // written and read under one culture comes back as the same number.
                vSetFiledValue("DepartmentPrice73", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Negative prices pass through unchanged: setting -3.75 stores "-3.75" under en-US, and
        /// the getter returns -3.75 by the normal path.
        /// </summary>
        private double prop_decDepartmentPrice74
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice74"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice74","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice74", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 0 stores "0", which parses without an exception. This read returns 0 through the
        /// normal path and, unlike an empty field, does not rewrite the store.
        /// </summary>
        private double prop_decDepartmentPrice75
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice75"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice75","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice75", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Surrounding whitespace and a plus sign are accepted by the parse. Stored text " +42 "
        /// reads as 42, and the field keeps its original text because no exception occurs.
        /// </summary>
        private double prop_decDepartmentPrice76
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice76"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice76","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice76", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Exponent notation is accepted. Stored "1E3" reads as 1000, while the field text stays
        /// "1E3" until the setter writes a new value.
        /// </summary>
        private double prop_decDepartmentPrice77
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice77"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice77","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice77", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Nothing is cached here. Every read goes back to strGetFiledValue, so two reads return
        /// different numbers if the field is written in between.
        /// </summary>
        private double prop_decDepartmentPrice78
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice78"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice78","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice78", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Each property touches only its own key. Setting this slot, or a failed read of it,
        /// leaves every other numbered slot unchanged.
        /// </summary>
        private double prop_decDepartmentPrice79
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice79"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice79","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice79", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Thousands separators are allowed under the current culture. Stored "2,000" reads as 2000
        /// under en-US, but as 2 under a culture whose decimal separator is a comma.
        /// </summary>
        private double prop_decDepartmentPrice80
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice80"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice80","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice80", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPrice81
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice81"));
                }
                catch
                {
                    // The call that resets the field runs inside the catch block. If
                    // vSetFiledValue throws here, that exception is not caught and leaves the
                    // getter.
                    vSetFiledValue("DepartmentPrice81","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice81", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Reading this property can change the store, because any unparsable text is overwritten
        /// on the first read. Code that only inspects prices can still modify fields.
        /// </summary>
        private double prop_decDepartmentPrice82
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice82"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice82","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice82", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// A percent sign is not part of the accepted number format. Stored "7%" throws, the field
        /// becomes "", and the read returns 0.
        /// </summary>
        private double prop_decDepartmentPrice83
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice83"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice83","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice83", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPrice84
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice84"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice84","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice84", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Hex text such as "0x10" does not parse as a double. It takes the fallback path,
        /// returning 0 and clearing the field.
        /// </summary>
        private double prop_decDepartmentPrice85
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice85"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice85","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice85", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// The getter does not rewrite text that parses, so its exact spelling survives reads.
        /// Stored "12.50" reads as 12.5 and stays "12.50" until the setter writes, after which it
        /// becomes "12.5".
        /// </summary>
        private double prop_decDepartmentPrice86
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice86"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice86","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice86", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// The setter writes on every assignment, even when the new number equals the stored one;
        /// no comparison is made first.
        /// </summary>
        private double prop_decDepartmentPrice87
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice87"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice87","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice87", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPrice88
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice88"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice88","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice88", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting double.NaN stores the current culture's NaN symbol. Reading it back under the
        /// same culture parses that symbol and returns NaN instead of taking the zero fallback.
        /// </summary>
        private double prop_decDepartmentPrice89
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice89"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice89","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice89", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Large values come out in exponent form. Setting 1e20 stores "1E+20", which the getter
        /// parses back to 1e20.
        /// </summary>
        private double prop_decDepartmentPrice90
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice90"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice90","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice90", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Text with two decimal points, such as "1.2.3" under en-US, throws during parsing. The
        /// field is reset to "" and the read returns 0.
        /// </summary>
        private double prop_decDepartmentPrice91
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice91"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice91","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice91", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Culture must match between write and read. Under a comma-decimal culture, setting 2.5
        /// stores "2,5"; reading that under en-US treats the comma as a thousands separator and
        /// returns 25.
        /// </summary>
        private double prop_decDepartmentPrice92
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice92"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice92","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice92", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// These properties are private, so only members of FloppyCommunicationSim can read or
        /// write this slot.
        /// </summary>
        private double prop_decDepartmentPrice93
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice93"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice93","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice93", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// The exception caught here is discarded without being stored or reported. Only the
        /// emptied field and the 0 result show that a read failed.
        /// </summary>
        private double prop_decDepartmentPrice94
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice94"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice94","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice94", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// An empty field always reads as 0. Storing "" is the state every failed read leaves
        /// behind.
        /// </summary>
        private double prop_decDepartmentPrice95
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice95"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice95","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice95", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// After one failed read, the field holds "" rather than the original text. A second read
        /// throws again on the empty string, writes "" again and returns 0.
        /// </summary>
        private double prop_decDepartmentPrice96
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice96"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice96","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice96", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Fractional values keep the digits that default double formatting produces. Setting 0.1
        /// stores "0.1", and reading it back under the same culture returns 0.1.
        /// </summary>
        private double prop_decDepartmentPrice97
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice97"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice97","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice97", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Leading zeros are accepted: stored "007.5" reads as 7.5 without touching the field.
        /// </summary>
        private double prop_decDepartmentPrice98
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice98"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice98","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice98", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// A value written by this setter always parses back under an unchanged culture. The
        /// fallback path is only reached through text placed in the field some other way, or
        /// through a culture change.
        /// </summary>
        private double prop_decDepartmentPrice99
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice99"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice99","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice99", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Last slot of the DepartmentPrice series, numbered 73 through 100, stored under
        /// "DepartmentPrice100".
        /// </summary>
        private double prop_decDepartmentPrice100
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPrice100"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPrice100","");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPrice100", string.Format("{0}", value));
            }
        }


        /// <summary>
        /// Second family of slots, keyed "DepartmentPriceOfOneProduct" followed by a number from 1
        /// to 49. These slots use the same parse, reset-to-empty-and-zero fallback and
        /// text-formatting setter as the DepartmentPrice series.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct1
        {
            get
            {
                try
                {
                    // The key passed here must match the key in the catch block and the setter.
                    // Stored "3.20" under en-US returns 3.2.
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct1"));
                }
                catch
                {
                    // On a failed parse, the field is cleared before 0 is returned, so the
                    // original unparsable text cannot be recovered by a later read.
                    vSetFiledValue("DepartmentPriceOfOneProduct1", "");
                    return 0;
                }
            }
            set
            {
                // Setting 3.2 stores "3.2" under en-US, replacing any earlier text such as "3.20".
                vSetFiledValue("DepartmentPriceOfOneProduct1", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct2
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct2"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct2", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct2", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 19.99 under en-US stores "19.99", and the next read returns 19.99 without
        /// entering the catch block.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct3
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct3"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct3", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct3", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct4
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct4"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct4", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct4", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "  5" with leading spaces reads as 5, and the spaces remain in the field until a
        /// new value is set.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct5
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct5"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct5", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct5", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct6
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct6"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct6", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct6", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "N/A" cannot be parsed. The read clears the field to "" and returns 0, so the
        /// text "N/A" is lost.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct7
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct7"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct7", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct7", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct8
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct8"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct8", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct8", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting -1 stores "-1". The getter returns -1, because no sign check exists on either
        /// side.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct9
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct9"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct9", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct9", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct10
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct10"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct10", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct10", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "1.5e2" reads as 150, since exponent notation with a lowercase e is also
        /// accepted.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct11
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct11"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct11", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct11", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct12
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct12"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct12", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct12", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// A null field reads as 0 and stays null, while an empty field reads as 0 and is rewritten
        /// to "". Both return the same number.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct13
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct13"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct13", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct13", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct14
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct14"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct14", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct14", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "1,000.25" under en-US reads as 1000.25, because the comma is taken as a
        /// thousands separator.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct15
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct15"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct15", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct15", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct16
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct16"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct16", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct16", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Reading and writing this slot never touches DepartmentPriceOfOneProduct slots with other
        /// numbers or any DepartmentPrice slot.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct17
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct17"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct17", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct17", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct18
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct18"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct18", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct18", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 100 stores "100", and a later read returns 100 by the normal path.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct19
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct19"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct19", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct19", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct20
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct20"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct20", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct20", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "12 50" with an inner space does not parse. The read resets the field and returns
        /// 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct21
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct21"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct21", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct21", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct22
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct22"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct22", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct22", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 0.5 under a comma-decimal culture stores "0,5", which the same culture parses
        /// back to 0.5.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct23
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct23"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct23", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct23", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct24
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct24"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct24", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct24", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Any exception from the lookup call is handled the same way as a parse error: the field
        /// is set to "" and 0 is returned.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct25
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct25"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct25", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct25", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct26
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct26"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct26", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct26", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 1e-7 stores text in exponent form, "1E-07". The getter parses this back to the
        /// same value.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct27
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct27"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct27", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct27", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct28
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct28"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct28", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct28", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// A stored "-" alone is not a number. The read takes the fallback, clearing the field and
        /// returning 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct29
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct29"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct29", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct29", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct30
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct30"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct30", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct30", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "+8.75" reads as 8.75, because a leading plus sign is allowed.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct31
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct31"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct31", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct31", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct32
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct32"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct32", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct32", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// A read that succeeds leaves the store untouched. Only the failing branch writes.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct33
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct33"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct33", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct33", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct34
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct34"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct34", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct34", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 250.75 under en-US stores "250.75", and reading returns 250.75.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct35
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct35"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct35", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct35", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct36
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct36"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct36", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct36", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "5,5" reads as 55 under en-US, where the comma is a group separator, and as 5.5
        /// under a comma-decimal culture.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct37
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct37"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct37", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct37", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct38
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct38"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct38", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct38", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Each access calls strGetFiledValue afresh, so this slot always reflects the current text
        /// in the store.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct39
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct39"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct39", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct39", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct40
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct40"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct40", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct40", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Stored "12kg" fails to parse because of the trailing letters. The field becomes "" and
        /// the read returns 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct41
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct41"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct41", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct41", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct42
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct42"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct42", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct42", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 0 and leaving the field empty both read back as 0. Only the stored text, "0"
        /// versus "", tells them apart.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct43
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct43"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct43", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct43", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct44
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct44"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct44", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct44", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct45
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct45"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct45", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct45", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct46
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct46"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct46", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct46", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Setting 42.0 stores "42" because default formatting drops the trailing zero. Reading
        /// returns 42.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct47
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct47"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct47", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct47", string.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct48
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct48"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct48", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct48", string.Format("{0}", value));
            }
        }

        /// <summary>
        /// Last slot of the DepartmentPriceOfOneProduct series, stored under
        /// "DepartmentPriceOfOneProduct49". It follows the same read fallback and write formatting
        /// as every other slot.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct49
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct49"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct49", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct49", string.Format("{0}", value));
            }
        }
        #endregion
    }
}
