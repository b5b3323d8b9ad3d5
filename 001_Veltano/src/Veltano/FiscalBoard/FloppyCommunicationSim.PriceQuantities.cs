using System;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {

        #region Properties


        /// <summary>
        /// Price slot 50 starts a run that goes through slot 100. Each member's key ends in the
        /// same number as the member. The getter, the catch block and the setter must all name that
        /// key, or a failed read would reset a different field.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct50
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct50"));
                }
                catch
                {
                    // The catch names no exception type, so it also catches a failure thrown by
                    // strGetFiledValue itself, not only a parse error, and blanks the key either
                    // way.
                    vSetFiledValue("DepartmentPriceOfOneProduct50", "");
                    // The literal 0 widens to 0.0. Callers cannot tell a stored "0" from a value
                    // that failed to parse.
                    return 0;
                }
            }

            set
            {
                // "{0}" formats with the current culture, so 12.5 is written as "12.5" or "12,5"
                // depending on the decimal separator in force at write time.
                vSetFiledValue("DepartmentPriceOfOneProduct50", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 51, writing 7.25 stores "7.25" in a period-decimal culture and the next read
        /// returns 7.25. Nothing checks the range, so zero or negative prices are stored as given.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct51
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct51"));
                }
                catch
                {
                    // The reset writes an empty string rather than "0", so the field stays blank.
                    // Every later read of slot 51 fails again and repeats this write until the
                    // setter stores a number.
                    vSetFiledValue("DepartmentPriceOfOneProduct51", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct51", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// Slot 52 accepts exponent notation on read: stored "2.5E2" parses as 250 because the
        /// Float style allows an exponent.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct52
        {
            get
            {
                try
                {
                    // A currency symbol is not part of the accepted style, so stored "$4" throws
                    // FormatException here and the key is blanked.
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct52"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct52", "");
                    return 0;
                }
            }

            set
            {
                // The setter writes even when the value equals what is already stored, so each
                // assignment costs one store write.
                vSetFiledValue("DepartmentPriceOfOneProduct52", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 53, a stored "abc" makes the getter throw, reset the key to "" and return 0.
        /// The original text is lost after that first read.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct53
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct53"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct53", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct53", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 54, a get replaces a broken stored value, so code that only reads values can
        /// still alter the store.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct54
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct54"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct54", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct54", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// Slot 55 round trip under one culture: set 19.99, the store holds "19.99", and a get
        /// returns 19.99.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct55
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct55"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct55", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct55", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 56, a culture change between write and read alters the value. "12,5" written
        /// under a comma-decimal culture, then read under a period-decimal culture, treats the
        /// comma as a group separator and gives 125 instead of 12.5.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct56
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct56"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct56", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct56", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 57, negative input such as -3 is written as "-3" and read back as -3. The parse
        /// allows a leading sign and neither side applies a bound.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct57
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct57"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct57", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct57", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 58, leading and trailing spaces in the stored text are tolerated, so " 8 "
        /// reads as 8 without a reset.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct58
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct58"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct58", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct58", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 59, an empty stored string throws FormatException and enters the catch path,
        /// where it is rewritten as "" and reads as 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct59
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct59"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct59", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct59", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 60, a stored "0" and a blank field both read as 0. Only the blank one causes a
        /// write back to the store.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct60
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct60"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct60", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct60", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 61, the read accepts group separators, so "1,000" under a period-decimal
        /// culture yields 1000. The setter never writes them, because "{0}" on a double uses no
        /// grouping.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct61
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct61"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct61", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct61", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 62, the catch writes through the same vSetFiledValue as the setter, so whatever
        /// that method does on a write also happens on a failed read.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct62
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct62"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct62", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct62", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 63, two reads in a row of a broken value see different text. The first parses
        /// the bad text and the second parses "", but both return 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct63
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct63"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct63", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct63", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 64, small fractions are kept: setting 0.125 stores "0.125" and reads back 0.125
        /// under the same culture.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct64
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct64"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct64", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct64", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 65, nothing is cached. Every get calls strGetFiledValue and parses again, so a
        /// change made directly in the store shows on the next read.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct65
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct65"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct65", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct65", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 66, if vSetFiledValue throws inside the catch, that exception leaves the getter
        /// in place of the 0 result.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct66
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct66"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct66", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct66", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 67, text with two decimal points such as "1.2.3" under a period-decimal culture
        /// cannot parse, so the key is reset and 0 is returned.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct67
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct67"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct67", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct67", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 68, a finite value written by the setter parses back in the getter while the
        /// culture stays the same, since both sides use the current culture's format.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct68
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct68"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct68", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct68", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 69, the key string appears three times in this member. All three must change
        /// together, or reads, resets and writes will target different fields.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct69
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct69"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct69", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct69", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 70, a whole price such as 15 is written as "15" with no decimal part and parses
        /// back to 15.0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct70
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct70"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct70", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct70", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 71, a price of 0 may mean a real zero or a field that was blank or unreadable,
        /// because the getter returns 0 for failures.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct71
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct71"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct71", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct71", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 72, the parse accepts a leading plus sign, so stored "+6.5" reads as 6.5
        /// without a reset.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct72
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct72"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct72", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct72", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 73, "{0}" writes very small values in exponent form: 0.00001 becomes "1E-05",
        /// which the Float style parses back to 0.00001.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct73
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct73"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct73", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct73", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 74, a trailing non-numeric part, as in "9.5kg", makes the whole parse fail. No
        /// partial value is kept.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct74
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct74"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct74", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct74", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 75, the getter swallows the parse error, so a bad stored value raises nothing
        /// to the caller unless the reset write itself throws.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct75
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct75"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct75", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct75", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 76, large values also use exponent form: 1e20 is written as "1E+20" and parses
        /// back to the same number.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct76
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct76"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct76", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct76", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 77, assigning 0 stores "0". That value reads back as 0 through the try path
        /// without touching the store.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct77
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct77"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct77", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct77", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 78, the reset in the catch targets only this key, so other slots keep their
        /// text when this one is blanked.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct78
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct78"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct78", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct78", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// Slot 79 is private, so only members of this class read or write it through this
        /// property.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct79
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct79"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct79", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct79", String.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct80
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct80"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct80", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct80", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 81, a comma where the culture expects a period is not rejected when the comma
        /// is the group separator. "2,5" then reads as 25 with no reset.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct81
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct81"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct81", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct81", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 82, nothing rounds on write, so a price of 4.999 is stored and read as 4.999,
        /// not trimmed to two decimals.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct82
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct82"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct82", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct82", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 83, every read repeats the store lookup and the conversion. Storing once and
        /// reading many times pays both costs on each read.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct83
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct83"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct83", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct83", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 84, whitespace-only stored text such as "   " fails like an empty string, so
        /// the key is rewritten as "" and 0 is returned.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct84
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct84"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct84", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct84", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 85, the value passes through text. Its stored form depends on the culture at
        /// write time, and the number handed back depends on the culture at read time.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct85
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct85"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct85", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct85", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 86, parentheses for negatives, as in "(5)", are not in the accepted style and
        /// lead to a reset.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct86
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct86"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct86", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct86", String.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct87
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct87"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct87", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct87", String.Format("{0}", value));
            }
        }

        private double prop_decDepartmentPriceOfOneProduct88
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct88"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct88", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct88", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// Slot 89 follows the same rules: an unreadable field is replaced by "" and reported as 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct89
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct89"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct89", "");
                    return 0; ;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct89", String.Format("{0}", value));
            }
        }


        /// <summary>
        /// For slot 90, a number followed by a percent sign, such as "10%", is outside the accepted
        /// style, so it is reset to "" and reads 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct90
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct90"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct90", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct90", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 91, the setter writes formatted double text and does not blank the field. An
        /// empty field comes from the store itself or from a failed read.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct91
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct91"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct91", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct91", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 92, hexadecimal text like "0x10" does not parse under the Float style, so it is
        /// blanked and read as 0.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct92
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct92"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct92", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct92", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 93, getter and setter act independently. Setting a value does not confirm it by
        /// reading, and reading never rewrites a valid value into a normalized form.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct93
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct93"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct93", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct93", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 94, stored "7." with a trailing decimal point parses as 7 under a
        /// period-decimal culture.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct94
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct94"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct94", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct94", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 95, stored ".5" with no integer digits parses as 0.5 under a period-decimal
        /// culture.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct95
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct95"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct95", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct95", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 96, a blank field returns 0 and is rewritten as "". Each read of that blank
        /// field therefore costs one write.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct96
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct96"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct96", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct96", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 97, writing 1234.5 produces "1234.5" with no grouping. The stored form depends
        /// on the culture's decimal separator only, never on its group separator.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct97
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct97"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct97", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct97", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 98, a stored value with a space inside the digits, such as "1 5", cannot parse
        /// and is reset.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct98
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct98"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct98", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct98", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For slot 99, the order of assignments across slots does not matter, since each slot
        /// writes only its own key.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct99
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct99"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct99", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct99", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// Slot 100 ends the price run. The next members hold quantities under a separate key
        /// family starting at 1, with the same parse and reset rules.
        /// </summary>
        private double prop_decDepartmentPriceOfOneProduct100
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentPriceOfOneProduct100"));
                }
                catch
                {
                    vSetFiledValue("DepartmentPriceOfOneProduct100", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentPriceOfOneProduct100", String.Format("{0}", value));
            }
        }


        /// <summary>
        /// Quantities are doubles, so quantity slot 1 stores a fractional amount such as 1.5 as
        /// "1.5" and reads it back as 1.5. Nothing keeps quantities whole or positive.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct1
        {
            get
            {
                try
                {
                    // A stored "2" reads as 2.0. A blank stored value throws, is rewritten as ""
                    // by the catch below, and reads as 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct1"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct1", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct1", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 2, a quantity of 0 cannot be told apart from an unreadable field. A
        /// price times quantity computed from these reads is 0 in both cases.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct2
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct2"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct2", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct2", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 3, setting 3 stores "3" and a later read under the same culture
        /// returns 3.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct3
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct3"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct3", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct3", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 4, a stored "4 pcs" has trailing text, fails to parse, and is reset to
        /// "".
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct4
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct4"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct4", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct4", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 5, a negative quantity such as -1 is stored as "-1" and read back
        /// unchanged.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct5
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct5"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct5", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct5", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 6, the catch runs for any exception, including one thrown while
        /// fetching the stored text.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct6
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct6"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct6", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct6", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 7, scientific text such as "1E1" reads as 10.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct7
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct7"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct7", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct7", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 8, each read fetches and parses again, so a quantity changed in the
        /// store between two reads shows its new value on the second.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct8
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct8"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct8", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct8", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 9, a blank field is reported as 0 and left blank, not filled in with
        /// "0".
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct9
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct9"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct9", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct9", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 10, setting 10 writes "10". Digits-only text has no separator, so it
        /// parses the same under any culture at read time.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct10
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct10"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct10", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct10", String.Format("{0}", value));
            }
        }



        /// <summary>
        /// For quantity slot 11, a stored value with a leading plus, like "+2", reads as 2.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct11
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct11"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct11", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct11", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 12, a failed read rewrites only this key, and the other quantity
        /// fields stay as they were.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct12
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct12"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct12", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct12", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 13, nothing rounds on write, so 2.333 is kept as "2.333".
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct13
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct13"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct13", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct13", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 14, the catch returns the same 0 for every failure, so the result
        /// keeps no trace of the text that was lost.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct14
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct14"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct14", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct14", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 15, text like "1/2" contains a slash that the parse style rejects, so
        /// the field is reset and 0 returned.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct15
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct15"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct15", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct15", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 16, a space-padded stored "  16  " parses as 16 with no reset.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct16
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct16"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct16", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct16", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 17, the setter writes on every assignment. Assigning 0 stores "0"
        /// rather than leaving the field blank.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct17
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct17"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct17", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct17", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 18, the reset leaves "", so a later read takes the catch path again
        /// and writes "" once more.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct18
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct18"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct18", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct18", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 19, a null from strGetFiledValue gives 0 through the try path without
        /// any write.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct19
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct19"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct19", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct19", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 20, the key differs from the price keys in its prefix, so quantity 20
        /// never shares a field with a price slot.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct20
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct20"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct20", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct20", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 21, "21,5" written under a comma-decimal culture reads as 215 under a
        /// period-decimal one.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct21
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct21"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct21", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct21", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// For quantity slot 22, a stored "--1" with a doubled sign is rejected and reset.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct22
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct22"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct22", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct22", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// Quantity slot 23 is the last member here. Like the others, it blanks an unreadable field
        /// and reports 0.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct23
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct23"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct23", "");
                    return 0;
                }
            }

            set
            {
                vSetFiledValue("DepartmentQuantityOfProduct23", String.Format("{0}", value));
            }
        }


        #endregion Properties
    }
}
