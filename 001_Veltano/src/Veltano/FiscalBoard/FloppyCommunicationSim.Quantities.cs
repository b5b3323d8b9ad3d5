using System;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        #region Отделы
        /// <summary>
        /// Slot 24 reads and writes the field keyed "DepartmentQuantityOfProduct24". That literal
        /// appears three times in this block (the parse, the reset and the setter), so a rename has
        /// to touch all three or the accessors will address different fields.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct24
        {
            get
            {
                // The bare catch below handles every exception raised in this try, whether it
                // comes from the field lookup or from the number parse, so both failures take the
                // same reset path.
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct24"));
                }
                catch
                {
                    // The rejected text is overwritten with an empty string before returning, so a
                    // read is not free of side effects and the value that failed to parse is no
                    // longer kept in the field.
                    vSetFiledValue("DepartmentQuantityOfProduct24", "");

                    // Returning 0 makes a failed read look like a stored zero to the caller. Only
                    // the field text tells them apart: it is cleared here, but holds "0" after the
                    // setter is given 0.
                    return 0;
                }
            }
            // With no format provider, string.Format renders the double using the current culture,
            // the same culture the getter parses with. Setting 4.25 stores "4.25" under a
            // period-decimal culture and reads back as 4.25.
            set { vSetFiledValue("DepartmentQuantityOfProduct24", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Slot 25 uses the key "DepartmentQuantityOfProduct25" in its getter, reset path and
        /// setter. When slots are copied or added, the number in the key and the number in the
        /// property name must stay in step.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct25
        {
            get
            {
                try
                {
                    // Text such as "12kg" or "abc" fails to parse here and drops into the catch,
                    // so this slot then reports 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct25"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct25", "");

                    return 0;
                }
            }
            // No range check is made here: setting -7 stores "-7" and setting 0 stores "0", and
            // both read back unchanged.
            set { vSetFiledValue("DepartmentQuantityOfProduct25", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct26
        {
            get
            {
                try
                {
                    // The parse uses whatever culture is current at read time. If "1,5" was
                    // written under a comma-decimal culture and is read under a period-decimal
                    // one, the comma counts as a group separator and the read gives 15, not 1.5.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct26"));
                }
                catch
                {
                    // If vSetFiledValue throws here, that exception leaves the getter, because
                    // nothing catches errors raised inside a catch block.
                    vSetFiledValue("DepartmentQuantityOfProduct26", "");

                    return 0;
                }
            }
            // Whole numbers are written without a fractional part, so setting 3 stores "3" rather
            // than "3.0"; the getter parses either form to 3.
            set { vSetFiledValue("DepartmentQuantityOfProduct26", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct27
        {
            get
            {
                try
                {
                    // Group separators are accepted by this parse: under a period-decimal culture,
                    // "1,200" yields 1200.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct27"));
                }
                catch
                {
                    // Clearing the field means the next read of slot 27 parses the cleared text
                    // instead of the value that was rejected.
                    vSetFiledValue("DepartmentQuantityOfProduct27", "");

                    return 0;
                }
            }
            // Large magnitudes are written in exponent form, for example 1e20 becomes "1E+20",
            // which the getter's parse accepts and returns as 1e20.
            set { vSetFiledValue("DepartmentQuantityOfProduct27", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct28
        {
            get
            {
                try
                {
                    // A value in parentheses such as "(5)" is not accepted by this parse, so it
                    // raises an exception and this slot falls back to 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct28"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct28", "");

                    // The fallback is the literal 0 in every slot, never a previous good value,
                    // because no earlier reading is cached in this block.
                    return 0;
                }
            }
            // Fractions keep the precision of the default double text form; setting 0.125 stores
            // "0.125" under a period-decimal culture and reads back exactly.
            set { vSetFiledValue("DepartmentQuantityOfProduct28", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct29
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct29"));
                }
                catch
                {
                    // The reset writes through the same key as the setter below, so after a failed
                    // read the setter's next write replaces the cleared text normally.
                    vSetFiledValue("DepartmentQuantityOfProduct29", "");

                    return 0;
                }
            }
            // The setter does not read the old value first. Assigning 9 overwrites whatever text
            // was stored, including text that would not have parsed.
            set { vSetFiledValue("DepartmentQuantityOfProduct29", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct30
        {
            get
            {
                try
                {
                    // A trailing sign such as "5-" is outside what this parse accepts, so the read
                    // fails and the catch supplies 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct30"));
                }
                catch
                {
                    // Because the catch is bare, an exception thrown by strGetFiledValue itself
                    // also lands here and clears slot 30's field.
                    vSetFiledValue("DepartmentQuantityOfProduct30", "");

                    return 0;
                }
            }
            // A negative fraction like -0.75 is stored as "-0.75" under a period-decimal culture
            // and reads back as -0.75 through the getter above.
            set { vSetFiledValue("DepartmentQuantityOfProduct30", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct31
        {
            get
            {
                try
                {
                    // Leading and trailing spaces are tolerated: "  12.75 " parses to 12.75 under
                    // a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct31"));
                }
                catch
                {
                    // After this line the field holds empty text, so a caller that reads slot 31
                    // twice after bad input sees 0 both times and no original text remains.
                    vSetFiledValue("DepartmentQuantityOfProduct31", "");

                    return 0;
                }
            }
            // Writes go out in the current culture's format; under a comma-decimal culture,
            // setting 12.75 stores "12,75".
            set { vSetFiledValue("DepartmentQuantityOfProduct31", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct32
        {
            get
            {
                try
                {
                    // An explicit plus sign is accepted, so "+8" parses to 8 for slot 32.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct32"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct32", "");

                    // The caller gets 0 without any signal that parsing failed, so code that must
                    // tell an empty department from bad data has to inspect the field text itself.
                    return 0;
                }
            }
            // The value is wrapped through string.Format("{0}", value), which renders the same
            // text as the double's default string form under the current culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct32", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct33
        {
            get
            {
                try
                {
                    // A currency symbol in the text, as in "$5", makes the parse throw, so slot 33
                    // resets and returns 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct33"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct33", "");

                    // The 0 returned here is a double literal; the getter never yields NaN from
                    // the failure path.
                    return 0;
                }
            }
            // Setting the same value twice writes the same text twice; nothing here checks whether
            // the stored value actually changes.
            set { vSetFiledValue("DepartmentQuantityOfProduct33", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct34
        {
            get
            {
                try
                {
                    // Exponent text is read as a scaled number: "1.5e3" becomes 1500 for slot 34.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct34"));
                }
                catch
                {
                    // The reset uses the exact key the getter just read, so only slot 34's field
                    // is cleared and neighbouring slots keep their text.
                    vSetFiledValue("DepartmentQuantityOfProduct34", "");

                    return 0;
                }
            }
            // Slot 34 has no bounds: 1e6 is stored as "1000000" and read back as 1000000.
            set { vSetFiledValue("DepartmentQuantityOfProduct34", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct35
        {
            get
            {
                try
                {
                    // The text is parsed as a double, so values with more significant digits than
                    // a double holds come back rounded to the nearest representable double.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct35"));
                }
                catch
                {
                    // The catch ignores the exception type, so a format error and any other
                    // failure on this read leave slot 35 in the same cleared state.
                    vSetFiledValue("DepartmentQuantityOfProduct35", "");

                    return 0;
                }
            }
            // Because the getter parses with the same culture this setter formats with, a value
            // written and read under one unchanged culture keeps its decimal separator intact.
            set { vSetFiledValue("DepartmentQuantityOfProduct35", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct36
        {
            get
            {
                try
                {
                    // For slot 36, text "0.0" parses to 0, the same result as the failure path but
                    // with the field left as it was.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct36"));
                }
                catch
                {
                    // Clearing happens before the return, so by the time the caller sees 0 the
                    // stored text has already been replaced.
                    vSetFiledValue("DepartmentQuantityOfProduct36", "");

                    return 0;
                }
            }
            // Assigning a quantity such as 2.5 stores "2.5" under a period-decimal culture. Any
            // separate copy of the old text is not updated by this write.
            set { vSetFiledValue("DepartmentQuantityOfProduct36", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct37
        {
            get
            {
                try
                {
                    // Mixing separators can shift magnitude: under a period-decimal culture,
                    // "2,5.0" parses as 25, because the comma is read as grouping.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct37"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct37", "");

                    // Slot 37 reports 0 on every failed read, including ones caused by the storage
                    // lookup rather than by the text.
                    return 0;
                }
            }
            // The key here must match the one read above, "DepartmentQuantityOfProduct37", or
            // values set on this slot would not be what the getter parses.
            set { vSetFiledValue("DepartmentQuantityOfProduct37", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct38
        {
            get
            {
                try
                {
                    // A number followed by text, like "4 pcs", does not parse, so slot 38 takes
                    // the reset path.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct38"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct38", "");

                    // A read that falls back to 0 does not restore any default other than zero, so
                    // slot 38 has no configurable fallback.
                    return 0;
                }
            }
            // Very small values are written in exponent form, for instance 1e-7 becomes "1E-07",
            // which the getter parses back to 1e-7.
            set { vSetFiledValue("DepartmentQuantityOfProduct38", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct39
        {
            get
            {
                try
                {
                    // The parse for slot 39 reads the field afresh on every access; no value is
                    // held in a backing variable in this property.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct39"));
                }
                catch
                {
                    // The empty string written here replaces bad text, which stops the same
                    // unparsable value from being returned to later readers of slot 39.
                    vSetFiledValue("DepartmentQuantityOfProduct39", "");

                    return 0;
                }
            }
            // Setting slot 39 to 100 stores "100"; reading it then goes through the try path and
            // yields 100 without touching the field.
            set { vSetFiledValue("DepartmentQuantityOfProduct39", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct40
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct40"));
                }
                catch
                {
                    // Reads of slot 40 that fail write to storage, so calling this getter where
                    // writes are not expected still changes the field.
                    vSetFiledValue("DepartmentQuantityOfProduct40", "");

                    return 0;
                }
            }
            // There is no rounding step before formatting, so 0.333 is stored as "0.333" under a
            // period-decimal culture and read back as 0.333.
            set { vSetFiledValue("DepartmentQuantityOfProduct40", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct41
        {
            get
            {
                try
                {
                    // A string of only spaces does not parse, so slot 41 resets and returns 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct41"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct41", "");

                    // The getter returns a double even on failure, so callers summing departments
                    // simply add 0 for slot 41 when its text is bad.
                    return 0;
                }
            }
            // The written text carries no unit or padding; setting 42 stores just "42".
            set { vSetFiledValue("DepartmentQuantityOfProduct41", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct42
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct42"));
                }
                catch
                {
                    // Any exception in the try reaches this reset, including one from
                    // strGetFiledValue before parsing starts.
                    vSetFiledValue("DepartmentQuantityOfProduct42", "");

                    return 0;
                }
            }
            // Writing slot 42 does not validate against any maximum, so a value like 99999.5 is
            // stored as "99999.5" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct42", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct43
        {
            get
            {
                try
                {
                    // Under a period-decimal culture, "3,000.25" for slot 43 parses to 3000.25,
                    // since group separators in the integer part are accepted.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct43"));
                }
                catch
                {
                    // If this reset itself fails, the caller receives that exception instead of 0,
                    // because the catch has no inner handler.
                    vSetFiledValue("DepartmentQuantityOfProduct43", "");

                    return 0;
                }
            }
            // A write of -0.5 stores "-0.5" under a period-decimal culture; a later read returns
            // -0.5.
            set { vSetFiledValue("DepartmentQuantityOfProduct43", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct44
        {
            get
            {
                try
                {
                    // Slot 44 reads through strGetFiledValue with its own key, so a bad value here
                    // does not affect how other slots parse.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct44"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct44", "");

                    // A caller cannot distinguish "never set", "bad text" and "set to 0" by this
                    // return value alone.
                    return 0;
                }
            }
            // Setting slot 44 and then reading it under the same culture gives the value back, up
            // to the precision of the default double text form.
            set { vSetFiledValue("DepartmentQuantityOfProduct44", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct45
        {
            get
            {
                try
                {
                    // Text like "1.2.3" for slot 45 contains a second decimal separator and fails
                    // to parse, so the reset path runs.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct45"));
                }
                catch
                {
                    // The reset writes an empty string through vSetFiledValue, so any storage
                    // behind it sees a write on what looked to the caller like a read.
                    vSetFiledValue("DepartmentQuantityOfProduct45", "");

                    return 0;
                }
            }
            // Assigning 15.5 writes "15.5" under a period-decimal culture; the same line under a
            // comma-decimal culture writes "15,5".
            set { vSetFiledValue("DepartmentQuantityOfProduct45", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct46
        {
            get
            {
                try
                {
                    // Slot 46 parses "0005" as 5, since leading zeros are accepted.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct46"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct46", "");

                    // Zero is returned as the fallback no matter what the rejected text was, so
                    // "-3kg" and "xyz" both read as 0.
                    return 0;
                }
            }
            // The text form written here is the only format the getter has to parse for values set
            // through this property.
            set { vSetFiledValue("DepartmentQuantityOfProduct46", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct47
        {
            get
            {
                try
                {
                    // Under a period-decimal culture, text "7.25" parses for slot 47 to 7.25.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct47"));
                }
                catch
                {
                    // Once this line runs, slot 47's field no longer holds the invalid text, so
                    // anyone inspecting it later sees an empty value.
                    vSetFiledValue("DepartmentQuantityOfProduct47", "");

                    return 0;
                }
            }
            // Setting slot 47 to 1e15 writes "1E+15", which still parses through the exponent
            // support of the getter.
            set { vSetFiledValue("DepartmentQuantityOfProduct47", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct48
        {
            get
            {
                try
                {
                    // A slot 48 value of "-0" parses to zero, which compares equal to the 0
                    // returned on failure.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct48"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct48", "");

                    // The failure fallback ignores the stored text entirely, so slot 48 never
                    // partially parses text: "12abc" yields 0, not 12.
                    return 0;
                }
            }
            // This setter formats with no separators between thousands, so setting 12345 stores
            // "12345".
            set { vSetFiledValue("DepartmentQuantityOfProduct48", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct49
        {
            get
            {
                try
                {
                    // For slot 49, stored text "50" parses to 50 and no exception occurs, so the
                    // field text stays as it is.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct49"));
                }
                catch
                {
                    // A failed read of slot 49 clears the field before any caller can copy the bad
                    // text, because the reset happens inside the getter.
                    vSetFiledValue("DepartmentQuantityOfProduct49", "");

                    return 0;
                }
            }
            // Setting slot 49 repeatedly to different values leaves only the last written text in
            // the field.
            set { vSetFiledValue("DepartmentQuantityOfProduct49", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct50
        {
            get
            {
                try
                {
                    // Under a comma-decimal culture, text "2,75" parses for slot 50 as 2.75, while
                    // "2.75" would have its period handled per that culture's group rules.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct50"));
                }
                catch
                {
                    // This reset is reached on any exception, so slot 50 also clears when the
                    // storage call fails rather than the parse.
                    vSetFiledValue("DepartmentQuantityOfProduct50", "");

                    return 0;
                }
            }
            // Setting slot 50 to 0.001 writes "0.001" under a period-decimal culture, which reads
            // back as 0.001.
            set { vSetFiledValue("DepartmentQuantityOfProduct50", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct51
        {
            get
            {
                try
                {
                    // Slot 51 accepts an exponent with a sign, so "5E-2" parses to 0.05.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct51"));
                }
                catch
                {
                    // The cleared field is written under the same key the getter read,
                    // "DepartmentQuantityOfProduct51", keeping the reset local to this slot.
                    vSetFiledValue("DepartmentQuantityOfProduct51", "");

                    return 0;
                }
            }
            // A value of 10 written here stores "10" and reads back as exactly 10.
            set { vSetFiledValue("DepartmentQuantityOfProduct51", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct52
        {
            get
            {
                try
                {
                    // For slot 52, "  -4  " parses to -4 since spaces around the number are
                    // ignored.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct52"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct52", "");

                    // Returning 0 here keeps callers from seeing exceptions from this property's
                    // getter, unless the reset on the line above throws.
                    return 0;
                }
            }
            // The setter for slot 52 never calls the getter, so writing a value does not trigger a
            // parse or a reset.
            set { vSetFiledValue("DepartmentQuantityOfProduct52", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct53
        {
            get
            {
                try
                {
                    // Text "1e" without exponent digits fails to parse, so slot 53 resets and
                    // returns 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct53"));
                }
                catch
                {
                    // After a failed read, slot 53's field is empty until the setter writes a new
                    // value.
                    vSetFiledValue("DepartmentQuantityOfProduct53", "");

                    return 0;
                }
            }
            // Writing 6.5 into slot 53 stores "6.5" under a period-decimal culture and reads back
            // as 6.5.
            set { vSetFiledValue("DepartmentQuantityOfProduct53", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct54
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct54"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct54", "");

                    // The getter of slot 54 never throws for bad text; it turns that failure into
                    // a 0 result.
                    return 0;
                }
            }
            // There is no check for negative quantities, so -12 is stored as "-12" for slot 54.
            set { vSetFiledValue("DepartmentQuantityOfProduct54", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct55
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct55"));
                }
                catch
                {
                    // The reset happens on every failed read, so repeated reads of bad slot 55
                    // text each call vSetFiledValue again.
                    vSetFiledValue("DepartmentQuantityOfProduct55", "");

                    return 0;
                }
            }
            // Setting slot 55 to 0.5 stores "0.5" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct55", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct56
        {
            get
            {
                try
                {
                    // Slot 56 reads text "75.0" as 75, which the setter would have written as
                    // "75".
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct56"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct56", "");

                    // A zero from this line and a zero from a stored "0" are the same double, so
                    // sums over slots cannot reveal which slot failed.
                    return 0;
                }
            }
            // The string written is built fresh on each assignment and reflects the culture active
            // at that moment.
            set { vSetFiledValue("DepartmentQuantityOfProduct56", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct57
        {
            get
            {
                try
                {
                    // Slot 57 accepts "1,000,000" under a period-decimal culture, reading it as
                    // 1000000.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct57"));
                }
                catch
                {
                    // Bad text in slot 57 is replaced rather than logged, so the only trace left
                    // after this line is the empty field.
                    vSetFiledValue("DepartmentQuantityOfProduct57", "");

                    return 0;
                }
            }
            // Setting slot 57 to 3.14 stores "3.14" under a period-decimal culture; reading
            // returns 3.14.
            set { vSetFiledValue("DepartmentQuantityOfProduct57", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct58
        {
            get
            {
                try
                {
                    // Slot 58's parse uses the culture current when the getter runs, not the
                    // culture from when the value was written.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct58"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct58", "");

                    // The failure path for slot 58 returns the same 0 as all other slots, so there
                    // is no per-slot error code.
                    return 0;
                }
            }
            // A value of 2e-3 is written as "0.002" and parses back to 0.002.
            set { vSetFiledValue("DepartmentQuantityOfProduct58", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct59
        {
            get
            {
                try
                {
                    // For slot 59, "  8.5" with leading spaces parses to 8.5 under a
                    // period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct59"));
                }
                catch
                {
                    // Slot 59's reset clears text that failed for any reason, including an
                    // exception while reading the storage.
                    vSetFiledValue("DepartmentQuantityOfProduct59", "");

                    return 0;
                }
            }
            // Writes for slot 59 use key "DepartmentQuantityOfProduct59", the same key the getter
            // parses, so set-then-get round-trips.
            set { vSetFiledValue("DepartmentQuantityOfProduct59", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct60
        {
            get
            {
                try
                {
                    // Slot 60 reads "-0.001" as -0.001 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct60"));
                }
                catch
                {
                    // The empty value written here is what slot 60's next read will see unless a
                    // set happens in between.
                    vSetFiledValue("DepartmentQuantityOfProduct60", "");

                    return 0;
                }
            }
            // Setting slot 60 to 60 stores "60" and reads back as 60.
            set { vSetFiledValue("DepartmentQuantityOfProduct60", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct61
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct61"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct61", "");

                    // Whatever the stored text was, this branch always returns 0 for slot 61.
                    return 0;
                }
            }
            // Slot 61 is written without checking that the value is finite, so it stores whatever
            // text string.Format produces.
            set { vSetFiledValue("DepartmentQuantityOfProduct61", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct62
        {
            get
            {
                try
                {
                    // Slot 62 text "12.50" parses to 12.5 under a period-decimal culture, since
                    // trailing zeros after the separator are accepted.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct62"));
                }
                catch
                {
                    // The reset for slot 62 runs before the return, so the field is already
                    // cleared when the caller receives 0.
                    vSetFiledValue("DepartmentQuantityOfProduct62", "");

                    return 0;
                }
            }
            // Setting 12.5 here writes "12.5" under a period-decimal culture, without the trailing
            // zero that "12.50" carried.
            set { vSetFiledValue("DepartmentQuantityOfProduct62", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct63
        {
            get
            {
                try
                {
                    // Under a period-decimal culture, slot 63 reads "9.99" as 9.99, the nearest
                    // double to that decimal.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct63"));
                }
                catch
                {
                    // The cleared field means slot 63's failing text does not survive this read.
                    vSetFiledValue("DepartmentQuantityOfProduct63", "");

                    return 0;
                }
            }
            // Any double assigned to slot 63 is written; there is no clamping to a department
            // limit.
            set { vSetFiledValue("DepartmentQuantityOfProduct63", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct64
        {
            get
            {
                try
                {
                    // Slot 64 accepts "+0.5" as 0.5, since a plus sign before the digits is
                    // allowed.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct64"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct64", "");

                    // The zero returned for slot 64 is not written to the field; the field is left
                    // empty, not set to "0".
                    return 0;
                }
            }
            // Setting slot 64 to 0 writes "0", which differs from the empty text left by a failed
            // read.
            set { vSetFiledValue("DepartmentQuantityOfProduct64", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct65
        {
            get
            {
                try
                {
                    // Slot 65 rejects "5%" because a percent sign is not part of the accepted
                    // number format, so it reads as 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct65"));
                }
                catch
                {
                    // A read of slot 65 that fails also writes, so concurrent readers of this slot
                    // can each trigger a reset.
                    vSetFiledValue("DepartmentQuantityOfProduct65", "");

                    return 0;
                }
            }
            // Assigning 33.3 to slot 65 stores "33.3" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct65", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct66
        {
            get
            {
                try
                {
                    // Slot 66 parses "1E3" and "1e3" alike, both as 1000.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct66"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct66", "");

                    // Slot 66's getter does not rethrow the parse error, so the only outward sign
                    // is the 0 result.
                    return 0;
                }
            }
            // Setting slot 66 stores the default double text, so the setter never writes group
            // separators that the getter would need to skip.
            set { vSetFiledValue("DepartmentQuantityOfProduct66", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct67
        {
            get
            {
                try
                {
                    // A slot 67 text like "--2" has two signs and does not parse, so the reset
                    // path runs.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct67"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct67", "");

                    // Every failed read of slot 67 returns 0 even when the field was already empty
                    // before the read.
                    return 0;
                }
            }
            // Writes to slot 67 replace the field text unconditionally.
            set { vSetFiledValue("DepartmentQuantityOfProduct67", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct68
        {
            get
            {
                try
                {
                    // Slot 68 parses the text afresh each time, so a field changed elsewhere under
                    // this key is seen on the next read.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct68"));
                }
                catch
                {
                    // A failed slot 68 read clears the field under key
                    // "DepartmentQuantityOfProduct68" only.
                    vSetFiledValue("DepartmentQuantityOfProduct68", "");

                    return 0;
                }
            }
            // Setting slot 68 to 1.75 writes "1.75" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct68", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct69
        {
            get
            {
                try
                {
                    // Slot 69's parse accepts "0.5e1" as 5, combining a fraction and an exponent.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct69"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct69", "");

                    // The fallback 0 for slot 69 matches the fallback used by every slot in this
                    // region.
                    return 0;
                }
            }
            // Slot 69 accepts negative and fractional quantities alike, for example -2.25 becomes
            // "-2.25" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct69", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct70
        {
            get
            {
                try
                {
                    // Slot 70 reads "70" as 70; text produced by this slot's setter under the same
                    // culture always takes the try path.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct70"));
                }
                catch
                {
                    // The reset of slot 70 leaves its field empty, not "0".
                    vSetFiledValue("DepartmentQuantityOfProduct70", "");

                    return 0;
                }
            }
            // Setting slot 70 to 7e-5 writes "7E-05", which the getter parses back to 7e-5.
            set { vSetFiledValue("DepartmentQuantityOfProduct70", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct71
        {
            get
            {
                try
                {
                    // Slot 71 rejects text with a decimal comma when the current culture uses a
                    // period, for instance "1,5,0" still parses as 150 because commas are
                    // grouping.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct71"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct71", "");

                    // The getter for slot 71 hides both storage and parse failures behind this
                    // single 0.
                    return 0;
                }
            }
            // The setter for slot 71 does not touch other slots; only this key is written.
            set { vSetFiledValue("DepartmentQuantityOfProduct71", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct72
        {
            get
            {
                try
                {
                    // Slot 72 parses "  0  " as 0 through the normal path, leaving the field text
                    // untouched.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct72"));
                }
                catch
                {
                    // A failing read of slot 72 writes the empty string, so the field ends up
                    // empty whatever was stored before.
                    vSetFiledValue("DepartmentQuantityOfProduct72", "");

                    return 0;
                }
            }
            // Setting slot 72 to 72.72 stores "72.72" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct72", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct73
        {
            get
            {
                try
                {
                    // Slot 73 rejects "N/A" and similar markers, so such text reads as 0 and is
                    // cleared.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct73"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct73", "");

                    // This 0 for slot 73 is returned only after the reset line above has completed
                    // without throwing.
                    return 0;
                }
            }
            // Slot 73's setter stores text in the current culture, so changing culture between
            // writes can leave fields in mixed formats.
            set { vSetFiledValue("DepartmentQuantityOfProduct73", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct74
        {
            get
            {
                try
                {
                    // Under a period-decimal culture, slot 74 text "2.0e1" parses to 20.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct74"));
                }
                catch
                {
                    // The bad text for slot 74 is discarded here with no copy kept elsewhere in
                    // this block.
                    vSetFiledValue("DepartmentQuantityOfProduct74", "");

                    return 0;
                }
            }
            // Setting slot 74 to 0.25 writes "0.25" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct74", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct75
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct75"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct75", "");

                    // Slot 75 returns 0 on failure, the same as a field that was set to 0 by the
                    // setter.
                    return 0;
                }
            }
            // Assigning slot 75 overwrites an empty field left by an earlier failed read.
            set { vSetFiledValue("DepartmentQuantityOfProduct75", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct76
        {
            get
            {
                try
                {
                    // Slot 76 parses "5,5" as 55 under a period-decimal culture, because the comma
                    // counts as grouping.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct76"));
                }
                catch
                {
                    // A failed slot 76 read empties the field, so a later read of slot 76 sees the
                    // cleared text.
                    vSetFiledValue("DepartmentQuantityOfProduct76", "");

                    return 0;
                }
            }
            // Setting slot 76 to 5.5 writes "5.5" under a period-decimal culture, which that
            // culture then reads back as 5.5.
            set { vSetFiledValue("DepartmentQuantityOfProduct76", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct77
        {
            get
            {
                try
                {
                    // Slot 77 reads "-100" as -100; negative stored text is not rejected.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct77"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct77", "");

                    // No retry happens on failure: slot 77 returns 0 after a single parse attempt.
                    return 0;
                }
            }
            set { vSetFiledValue("DepartmentQuantityOfProduct77", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct78
        {
            get
            {
                try
                {
                    // Slot 78 text with an embedded space, as "1 000", fails under a culture whose
                    // group separator is not a space, so it resets.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct78"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct78", "");

                    // This 0 for slot 78 is produced after the reset, so the returned value and
                    // the cleared field agree.
                    return 0;
                }
            }
            // Setting slot 78 to 1000 writes "1000" without grouping.
            set { vSetFiledValue("DepartmentQuantityOfProduct78", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct79
        {
            get
            {
                try
                {
                    // Slot 79 parses "0.0001" as 0.0001 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct79"));
                }
                catch
                {
                    // The catch for slot 79 writes to storage, so a read-only storage layer would
                    // make this line throw out of the getter.
                    vSetFiledValue("DepartmentQuantityOfProduct79", "");

                    return 0;
                }
            }
            // Writing 1e-4 to slot 79 stores "0.0001", which reads back as 0.0001.
            set { vSetFiledValue("DepartmentQuantityOfProduct79", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct80
        {
            get
            {
                try
                {
                    // Slot 80 treats "80" and "8e1" alike, returning 80 for both.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct80"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct80", "");

                    // The failure return for slot 80 carries no information about which exception
                    // occurred.
                    return 0;
                }
            }
            // Slot 80's setter does not round, so 80.123456 is written as "80.123456" under a
            // period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct80", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct81
        {
            get
            {
                try
                {
                    // Slot 81 rejects "eighty-one" and any other non-numeric text, falling back to
                    // 0.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct81"));
                }
                catch
                {
                    // After this line, the text that failed for slot 81 is gone from the field.
                    vSetFiledValue("DepartmentQuantityOfProduct81", "");

                    return 0;
                }
            }
            // Setting slot 81 to -81 stores "-81".
            set { vSetFiledValue("DepartmentQuantityOfProduct81", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct82
        {
            get
            {
                try
                {
                    // Slot 82 accepts "82." as 82 under a period-decimal culture, since a trailing
                    // separator with no fraction digits is allowed.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct82"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct82", "");

                    // Slot 82 gives callers 0 instead of an exception, so the failure has to be
                    // detected from the field text.
                    return 0;
                }
            }
            // Assigning slot 82 stores text that the getter reads under the same culture without
            // needing the reset path.
            set { vSetFiledValue("DepartmentQuantityOfProduct82", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct83
        {
            get
            {
                try
                {
                    // Slot 83 parses "3.3e-1" as 0.33 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct83"));
                }
                catch
                {
                    // Any failure during the read of slot 83 ends with its field cleared on this
                    // line.
                    vSetFiledValue("DepartmentQuantityOfProduct83", "");

                    return 0;
                }
            }
            // Setting slot 83 to 0.33 writes "0.33" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct83", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct84
        {
            get
            {
                try
                {
                    // Slot 84 accepts text "-1,234.5" under a period-decimal culture as -1234.5.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct84"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct84", "");

                    // The 0 from slot 84's failure path cannot be told apart from a real zero
                    // quantity.
                    return 0;
                }
            }
            // Writing -1234.5 to slot 84 stores "-1234.5" under a period-decimal culture, without
            // grouping.
            set { vSetFiledValue("DepartmentQuantityOfProduct84", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct85
        {
            get
            {
                try
                {
                    // Slot 85 fails to parse an empty field, so each read after a reset takes this
                    // branch again.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct85"));
                }
                catch
                {
                    // Repeated failed reads of slot 85 keep writing the empty string through
                    // vSetFiledValue.
                    vSetFiledValue("DepartmentQuantityOfProduct85", "");

                    return 0;
                }
            }
            // A single assignment to slot 85 ends the run of failed reads by storing parseable
            // text.
            set { vSetFiledValue("DepartmentQuantityOfProduct85", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct86
        {
            get
            {
                try
                {
                    // Slot 86 parses "86.0" to 86 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct86"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct86", "");

                    // Slot 86 returns 0 here even when the stored value was a large number with a
                    // stray character.
                    return 0;
                }
            }
            // Slot 86 writes are unconditional; the same value set twice is written twice.
            set { vSetFiledValue("DepartmentQuantityOfProduct86", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct87
        {
            get
            {
                try
                {
                    // Slot 87 parses "  +1e2  " as 100, combining spaces, a plus sign and an
                    // exponent.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct87"));
                }
                catch
                {
                    // This reset keeps slot 87's invalid text from being returned by later reads.
                    vSetFiledValue("DepartmentQuantityOfProduct87", "");

                    return 0;
                }
            }
            // Setting slot 87 to 100 writes "100".
            set { vSetFiledValue("DepartmentQuantityOfProduct87", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct88
        {
            get
            {
                try
                {
                    // For slot 88, text "0,5" under a period-decimal culture is read as 5, since
                    // the comma counts as a group separator.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct88"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct88", "");

                    // Slot 88's getter yields 0 on failure regardless of what the caller expected.
                    return 0;
                }
            }
            // Setting slot 88 to 0.5 writes "0.5" under a period-decimal culture, which that
            // culture reads back correctly.
            set { vSetFiledValue("DepartmentQuantityOfProduct88", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct89
        {
            get
            {
                try
                {
                    // Slot 89 reads "89" as 89 without touching the field.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct89"));
                }
                catch
                {
                    // A failed read of slot 89 changes storage, which matters if the getter is
                    // called while storage is being saved or copied.
                    vSetFiledValue("DepartmentQuantityOfProduct89", "");

                    return 0;
                }
            }
            // Setting slot 89 to 8.9 writes "8.9" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct89", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct90
        {
            get
            {
                try
                {
                    // Slot 90 parses "9e1" as 90.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct90"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct90", "");

                    // The fallback for slot 90 is returned after the field is cleared, never
                    // before.
                    return 0;
                }
            }
            // Writing 90 to slot 90 stores "90".
            set { vSetFiledValue("DepartmentQuantityOfProduct90", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct91
        {
            get
            {
                try
                {
                    // Slot 91 rejects "9 1" with an inner space under a culture whose group
                    // separator is not a space, so the read resets.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct91"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct91", "");

                    // Slot 91 returns 0 on every failure, with no exception reaching the caller
                    // unless the reset throws.
                    return 0;
                }
            }
            // Setting slot 91 to 91 stores "91", restoring a parseable field.
            set { vSetFiledValue("DepartmentQuantityOfProduct91", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct92
        {
            get
            {
                try
                {
                    // Slot 92 parses "-9.2" as -9.2 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct92"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct92", "");

                    // A slot 92 failure reports 0, which also satisfies any caller check for a
                    // non-negative quantity.
                    return 0;
                }
            }
            // Writes to slot 92 use the current culture, matching what its getter parses in that
            // culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct92", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct93
        {
            get
            {
                try
                {
                    // Slot 93 accepts "9.3E+0" as 9.3 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct93"));
                }
                catch
                {
                    // The reset of slot 93 runs inside the catch, so an error here propagates to
                    // whoever read slot 93.
                    vSetFiledValue("DepartmentQuantityOfProduct93", "");

                    return 0;
                }
            }
            // Setting slot 93 to 9.3 stores "9.3" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct93", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct94
        {
            get
            {
                try
                {
                    // Slot 94 parses "94.000" as 94 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct94"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct94", "");

                    // For slot 94, 0 is the only failure value; no default per department exists
                    // here.
                    return 0;
                }
            }
            // Setting slot 94 to 94 writes "94".
            set { vSetFiledValue("DepartmentQuantityOfProduct94", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct95
        {
            get
            {
                try
                {
                    // Slot 95 reads "1e1" as 10.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct95"));
                }
                catch
                {
                    // A failed slot 95 read leaves an empty field behind rather than the text that
                    // failed.
                    vSetFiledValue("DepartmentQuantityOfProduct95", "");

                    return 0;
                }
            }
            // Writing 0.95 into slot 95 stores "0.95" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct95", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct96
        {
            get
            {
                try
                {
                    // Slot 96 parses "9,600" as 9600 under a period-decimal culture.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct96"));
                }
                catch
                {
                    vSetFiledValue("DepartmentQuantityOfProduct96", "");

                    // Slot 96's fallback 0 is the same value every failed slot reports.
                    return 0;
                }
            }
            // Writing 9600 into slot 96 stores "9600", without grouping.
            set { vSetFiledValue("DepartmentQuantityOfProduct96", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct97
        {
            get
            {
                try
                {
                    // Slot 97 reads "97" as 97, the text its setter writes for that value.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct97"));
                }
                catch
                {
                    // A failed read of slot 97 clears only key "DepartmentQuantityOfProduct97".
                    vSetFiledValue("DepartmentQuantityOfProduct97", "");

                    return 0;
                }
            }
            // Setting slot 97 to -0.97 stores "-0.97" under a period-decimal culture.
            set { vSetFiledValue("DepartmentQuantityOfProduct97", string.Format("{0}", value)); }
        }
        private double prop_decDepartmentQuantityOfProduct98
        {
            get
            {
                try
                {
                    // Slot 98, the last slot here, parses like the others: "9.8e1" gives 98.
                    return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct98"));
                }
                catch
                {
                    // Clearing slot 98's field on failure matches the reset behaviour of every
                    // other slot in this region.
                    vSetFiledValue("DepartmentQuantityOfProduct98", "");

                    return 0;
                }
            }
            // Setting slot 98 to 98 writes "98", which its getter reads back as 98.
            set { vSetFiledValue("DepartmentQuantityOfProduct98", string.Format("{0}", value)); }
        }
        #endregion
    }
}
