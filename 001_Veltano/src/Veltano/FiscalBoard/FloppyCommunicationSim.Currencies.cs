using System;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {

        /// <summary>
        /// Double slot stored as text under the key "DepartmentQuantityOfProduct99". The key is the
        /// only link between the getter's read, its reset in catch and the setter, so all three
        /// must use the identical string or values will be written to one field and read from
        /// another.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct99
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct99")); }
                catch { vSetFiledValue("DepartmentQuantityOfProduct99", ""); return 0; }
            }
            // string.Format("{0}", value) writes the double using current-culture formatting, the
            // same culture the getter parses with. A value such as 2.5 therefore round-trips as
            // long as the culture is the same at write and read time. A value of 0 is stored as
            // "0", not as an empty string.
            set { vSetFiledValue("DepartmentQuantityOfProduct99", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Second department quantity slot, keyed "DepartmentQuantityOfProduct100". It works the
        /// same way as the slot 99 property, including clearing the stored text when it cannot be
        /// parsed.
        /// </summary>
        private double prop_decDepartmentQuantityOfProduct100
        {
            get
            {
                // If "abc" is stored here, the parse throws, the catch overwrites it with "" and 0
                // is returned. Every later read then parses "" and also returns 0, so the original
                // text cannot be recovered through this property once it has been read.
                try { return Convert.ToDouble(strGetFiledValue("DepartmentQuantityOfProduct100")); }
                catch { vSetFiledValue("DepartmentQuantityOfProduct100", ""); return 0; }
            }
            // The setter has no try/catch, so an exception thrown by vSetFiledValue reaches the
            // caller unchanged. Only the getters swallow failures.
            set { vSetFiledValue("DepartmentQuantityOfProduct100", string.Format("{0}", value)); }
        }

        /// <summary>
        /// First of nine currency name slots, keyed "CurrencyName1" to "CurrencyName9". Names are
        /// stored and returned as text with no conversion, so any string the setter receives,
        /// including an empty one, is handed straight to vSetFiledValue.
        /// </summary>
        private string prop_strCurrencyName1
        {
            get
            {
                // Nothing is parsed here, so the catch is reached only when strGetFiledValue
                // itself throws. In that case the key is reset to "" and "" is returned, and the
                // caller never sees the exception.
                try { return strGetFiledValue("CurrencyName1"); }
                catch { vSetFiledValue("CurrencyName1", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName1", value); }
        }
        /// <summary>
        /// Currency name slot 2, with the same passthrough and reset-on-exception behavior as slot
        /// 1 but under its own key.
        /// </summary>
        private string prop_strCurrencyName2
        {
            get
            {
                try { return strGetFiledValue("CurrencyName2"); }
                catch { vSetFiledValue("CurrencyName2", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName2", value); }
        }
        /// <summary>
        /// Currency name slot 3, keyed "CurrencyName3".
        /// </summary>
        private string prop_strCurrencyName3
        {
            get
            {
                try { return strGetFiledValue("CurrencyName3"); }
                catch { vSetFiledValue("CurrencyName3", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName3", value); }
        }
        private string prop_strCurrencyName4
        {
            get
            {
                try { return strGetFiledValue("CurrencyName4"); }
                catch { vSetFiledValue("CurrencyName4", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName4", value); }
        }
        /// <summary>
        /// Currency name slot 5, keyed "CurrencyName5"; it behaves like the other name slots.
        /// </summary>
        private string prop_strCurrencyName5
        {
            get
            {
                try { return strGetFiledValue("CurrencyName5"); }
                catch { vSetFiledValue("CurrencyName5", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName5", value); }
        }
        private string prop_strCurrencyName6
        {
            get
            {
                try { return strGetFiledValue("CurrencyName6"); }
                catch { vSetFiledValue("CurrencyName6", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName6", value); }
        }
        private string prop_strCurrencyName7
        {
            get
            {
                try { return strGetFiledValue("CurrencyName7"); }
                catch { vSetFiledValue("CurrencyName7", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName7", value); }
        }
        private string prop_strCurrencyName8
        {
            get
            {
                try { return strGetFiledValue("CurrencyName8"); }
                catch { vSetFiledValue("CurrencyName8", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName8", value); }
        }
        /// <summary>
        /// Last currency name slot. Every currency attribute in this file is numbered 1 to 9, with
        /// no slot 0 or 10.
        /// </summary>
        private string prop_strCurrencyName9
        {
            get 
            {
                try { return strGetFiledValue("CurrencyName9"); }
                catch { vSetFiledValue("CurrencyName9", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyName9", value); }
        }

        /// <summary>
        /// Rate slot for currency 1, stored as text under "RateOfCurrency1" and exposed as a
        /// double.
        /// </summary>
        private double prop_decRateOfCurrency1
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency1")); }
                catch { vSetFiledValue("RateOfCurrency1", ""); return 0; }
            }
            // A rate of 1.5 is written as "1.5" under a dot-decimal culture and as "1,5" under a
            // comma-decimal one. The getter reads it back as 1.5 only when it runs under the same
            // culture that wrote it.
            set { vSetFiledValue("RateOfCurrency1", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Rate slot 2, with the same culture-dependent text form and the same fallback to 0 on a
        /// failed parse.
        /// </summary>
        private double prop_decRateOfCurrency2
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency2")); }
                catch { vSetFiledValue("RateOfCurrency2", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency2", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Rate slot 3, keyed "RateOfCurrency3".
        /// </summary>
        private double prop_decRateOfCurrency3
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency3")); }
                catch { vSetFiledValue("RateOfCurrency3", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency3", string.Format("{0}", value)); }
        }

        private double prop_decRateOfCurrency4
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency4")); }
                catch { vSetFiledValue("RateOfCurrency4", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency4", string.Format("{0}", value)); }
        }

        private double prop_decRateOfCurrency5
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency5")); }
                catch { vSetFiledValue("RateOfCurrency5", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency5", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Rate slot 6, keyed "RateOfCurrency6"; like every rate getter, a read that throws resets
        /// the stored text to "".
        /// </summary>
        private double prop_decRateOfCurrency6
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency6")); }
                catch { vSetFiledValue("RateOfCurrency6", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency6", string.Format("{0}", value)); }
        }

        private double prop_decRateOfCurrency7
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency7")); }
                catch { vSetFiledValue("RateOfCurrency7", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency7", string.Format("{0}", value)); }
        }

        private double prop_decRateOfCurrency8
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency8")); }
                catch { vSetFiledValue("RateOfCurrency8", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency8", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Ninth and last rate slot. Names, rates, codes, symbols, signs and sign directions share
        /// the same 1 to 9 numbering, but nothing in these properties links slot n of one attribute
        /// to slot n of another.
        /// </summary>
        private double prop_decRateOfCurrency9
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("RateOfCurrency9")); }
                catch { vSetFiledValue("RateOfCurrency9", ""); return 0; }
            }
            set { vSetFiledValue("RateOfCurrency9", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Currency code slot 1, kept as the text it was set with (for example "EUR").
        /// </summary>
        private string prop_strCurrencyCode1
        {
            get
            {
                // The stored text is returned unchanged, with no case folding, trimming or length
                // check, so "eur", "EUR" and " EUR" are three different values here.
                try { return strGetFiledValue("CurrencyCode1"); }
                catch { vSetFiledValue("CurrencyCode1", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode1", value); }
        }
        /// <summary>
        /// Currency code slot 2, with the same passthrough and reset-on-exception behavior as slot
        /// 1.
        /// </summary>
        private string prop_strCurrencyCode2
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode2"); }
                catch { vSetFiledValue("CurrencyCode2", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode2", value); }
        }
        /// <summary>
        /// Currency code slot 3, keyed "CurrencyCode3".
        /// </summary>
        private string prop_strCurrencyCode3
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode3"); }
                catch { vSetFiledValue("CurrencyCode3", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode3", value); }
        }
        private string prop_strCurrencyCode4
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode4"); }
                catch { vSetFiledValue("CurrencyCode4", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode4", value); }
        }
        private string prop_strCurrencyCode5
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode5"); }
                catch { vSetFiledValue("CurrencyCode5", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode5", value); }
        }
        /// <summary>
        /// Currency code slot 6, keyed "CurrencyCode6".
        /// </summary>
        private string prop_strCurrencyCode6
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode6"); }
                catch { vSetFiledValue("CurrencyCode6", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode6", value); }
        }
        private string prop_strCurrencyCode7
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode7"); }
                catch { vSetFiledValue("CurrencyCode7", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode7", value); }
        }
        private string prop_strCurrencyCode8
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode8"); }
                catch { vSetFiledValue("CurrencyCode8", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode8", value); }
        }
        /// <summary>
        /// Last currency code slot, keyed "CurrencyCode9".
        /// </summary>
        private string prop_strCurrencyCode9
        {
            get
            {
                try { return strGetFiledValue("CurrencyCode9"); }
                catch { vSetFiledValue("CurrencyCode9", ""); return ""; }
            }
            set { vSetFiledValue("CurrencyCode9", value); }
        }

        /// <summary>
        /// First of nine currency symbol slots, keyed "CurrencySymbol1" to "CurrencySymbol9". These
        /// keys differ from the CurrencySign and CurrencyCode keys, so each of the three attributes
        /// is read and written through its own field.
        /// </summary>
        private string prop_strCurrencySymbol1
        {
            get
            {
                // A symbol is returned exactly as stored. If the lookup throws, the symbol is
                // cleared to "" and "" is returned, so callers cannot tell a failed read from a
                // symbol that was never set.
                try { return strGetFiledValue("CurrencySymbol1"); }
                catch { vSetFiledValue("CurrencySymbol1", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol1", value); }
        }
        private string prop_strCurrencySymbol2
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol2"); }
                catch { vSetFiledValue("CurrencySymbol2", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol2", value); }
        }
        /// <summary>
        /// Currency symbol slot 3, keyed "CurrencySymbol3".
        /// </summary>
        private string prop_strCurrencySymbol3
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol3"); }
                catch { vSetFiledValue("CurrencySymbol3", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol3", value); }
        }
        private string prop_strCurrencySymbol4
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol4"); }
                catch { vSetFiledValue("CurrencySymbol4", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol4", value); }
        }
        private string prop_strCurrencySymbol5
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol5"); }
                catch { vSetFiledValue("CurrencySymbol5", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol5", value); }
        }
        private string prop_strCurrencySymbol6
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol6"); }
                catch { vSetFiledValue("CurrencySymbol6", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol6", value); }
        }
        private string prop_strCurrencySymbol7
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol7"); }
                catch { vSetFiledValue("CurrencySymbol7", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol7", value); }
        }
        private string prop_strCurrencySymbol8
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol8"); }
                catch { vSetFiledValue("CurrencySymbol8", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol8", value); }
        }
        /// <summary>
        /// Last currency symbol slot, keyed "CurrencySymbol9".
        /// </summary>
        private string prop_strCurrencySymbol9
        {
            get
            {
                try { return strGetFiledValue("CurrencySymbol9"); }
                catch { vSetFiledValue("CurrencySymbol9", ""); return ""; }
            }
            set { vSetFiledValue("CurrencySymbol9", value); }
        }

        /// <summary>
        /// Currency sign slots 1 to 9 are written in single-line form but behave like the
        /// multi-line properties above. They pass text through unchanged, and on a failed read they
        /// reset the key to "" and return "".
        /// </summary>
        private string prop_strCurrencySign1
        {
            // The reset inside catch calls vSetFiledValue. If that call throws too, the exception
            // leaves the getter, because nothing catches it a second time.
            get { try { return strGetFiledValue("CurrencySign1"); } catch { vSetFiledValue("CurrencySign1", ""); return ""; } }
            set { vSetFiledValue("CurrencySign1", value); }
        }
        private string prop_strCurrencySign2
        {
            get { try { return strGetFiledValue("CurrencySign2"); } catch { vSetFiledValue("CurrencySign2", ""); return ""; } }
            set { vSetFiledValue("CurrencySign2", value); }
        }
        private string prop_strCurrencySign3
        {
            get { try { return strGetFiledValue("CurrencySign3"); } catch { vSetFiledValue("CurrencySign3", ""); return ""; } }
            set { vSetFiledValue("CurrencySign3", value); }
        }
        /// <summary>
        /// Currency sign slot 4, keyed "CurrencySign4".
        /// </summary>
        private string prop_strCurrencySign4
        {
            get { try { return strGetFiledValue("CurrencySign4"); } catch { vSetFiledValue("CurrencySign4", ""); return ""; } }
            set { vSetFiledValue("CurrencySign4", value); }
        }
        private string prop_strCurrencySign5
        {
            get { try { return strGetFiledValue("CurrencySign5"); } catch { vSetFiledValue("CurrencySign5", ""); return ""; } }
            set { vSetFiledValue("CurrencySign5", value); }
        }
        private string prop_strCurrencySign6
        {
            get { try { return strGetFiledValue("CurrencySign6"); } catch { vSetFiledValue("CurrencySign6", ""); return ""; } }
            set { vSetFiledValue("CurrencySign6", value); }
        }
        private string prop_strCurrencySign7
        {
            get { try { return strGetFiledValue("CurrencySign7"); } catch { vSetFiledValue("CurrencySign7", ""); return ""; } }
            set { vSetFiledValue("CurrencySign7", value); }
        }
        private string prop_strCurrencySign8
        {
            get { try { return strGetFiledValue("CurrencySign8"); } catch { vSetFiledValue("CurrencySign8", ""); return ""; } }
            set { vSetFiledValue("CurrencySign8", value); }
        }
        /// <summary>
        /// Last currency sign slot, keyed "CurrencySign9".
        /// </summary>
        private string prop_strCurrencySign9
        {
            get { try { return strGetFiledValue("CurrencySign9"); } catch { vSetFiledValue("CurrencySign9", ""); return ""; } }
            set { vSetFiledValue("CurrencySign9", value); }
        }

        /// <summary>
        /// Sign direction slots 1 to 9 hold free text, not a number or an enum. Any value the
        /// setter receives is stored as given, and nothing here checks it against a fixed set of
        /// allowed values.
        /// </summary>
        private string prop_strCurrencySignDirection1
        {
            // An empty string is returned both when the stored direction is empty and when the
            // lookup throws, so callers that branch on this value need their own handling for "".
            get { try { return strGetFiledValue("CurrencySignDirection1"); } catch { vSetFiledValue("CurrencySignDirection1", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection1", value); }
        }
        private string prop_strCurrencySignDirection2
        {
            get { try { return strGetFiledValue("CurrencySignDirection2"); } catch { vSetFiledValue("CurrencySignDirection2", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection2", value); }
        }
        private string prop_strCurrencySignDirection3
        {
            get { try { return strGetFiledValue("CurrencySignDirection3"); } catch { vSetFiledValue("CurrencySignDirection3", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection3", value); }
        }
        private string prop_strCurrencySignDirection4
        {
            get { try { return strGetFiledValue("CurrencySignDirection4"); } catch { vSetFiledValue("CurrencySignDirection4", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection4", value); }
        }
        /// <summary>
        /// Sign direction slot 5, keyed "CurrencySignDirection5".
        /// </summary>
        private string prop_strCurrencySignDirection5
        {
            get { try { return strGetFiledValue("CurrencySignDirection5"); } catch { vSetFiledValue("CurrencySignDirection5", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection5", value); }
        }
        private string prop_strCurrencySignDirection6
        {
            get { try { return strGetFiledValue("CurrencySignDirection6"); } catch { vSetFiledValue("CurrencySignDirection6", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection6", value); }
        }
        private string prop_strCurrencySignDirection7
        {
            get { try { return strGetFiledValue("CurrencySignDirection7"); } catch { vSetFiledValue("CurrencySignDirection7", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection7", value); }
        }
        private string prop_strCurrencySignDirection8
        {
            get { try { return strGetFiledValue("CurrencySignDirection8"); } catch { vSetFiledValue("CurrencySignDirection8", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection8", value); }
        }
        /// <summary>
        /// Last sign direction slot, keyed "CurrencySignDirection9".
        /// </summary>
        private string prop_strCurrencySignDirection9
        {
            get { try { return strGetFiledValue("CurrencySignDirection9"); } catch { vSetFiledValue("CurrencySignDirection9", ""); return ""; } }
            set { vSetFiledValue("CurrencySignDirection9", value); }
        }

        /// <summary>
        /// First of ten PLU barcode slots. Barcodes stay strings, so a value such as "0012345"
        /// keeps its leading zeros, which an integer conversion would drop.
        /// </summary>
        private string prop_strPluBarcode1
        {
            // Returned exactly as stored. A failed lookup clears the barcode to "" and returns "",
            // so an empty result can mean either an unset slot or a failed read.
            get { try { return strGetFiledValue("PluBarcode1"); } catch { vSetFiledValue("PluBarcode1", ""); return ""; } }
            set { vSetFiledValue("PluBarcode1", value); }
        }
        private string prop_strPluBarcode2
        {
            get { try { return strGetFiledValue("PluBarcode2"); } catch { vSetFiledValue("PluBarcode2", ""); return ""; } }
            set { vSetFiledValue("PluBarcode2", value); }
        }
        private string prop_strPluBarcode3
        {
            get { try { return strGetFiledValue("PluBarcode3"); } catch { vSetFiledValue("PluBarcode3", ""); return ""; } }
            set { vSetFiledValue("PluBarcode3", value); }
        }

        /// <summary>
        /// PLU barcode slot 4, keyed "PluBarcode4".
        /// </summary>
        private string prop_strPluBarcode4
        {
            get { try { return strGetFiledValue("PluBarcode4"); } catch { vSetFiledValue("PluBarcode4", ""); return ""; } }
            set { vSetFiledValue("PluBarcode4", value); }
        }
        private string prop_strPluBarcode5
        {
            get { try { return strGetFiledValue("PluBarcode5"); } catch { vSetFiledValue("PluBarcode5", ""); return ""; } }
            set { vSetFiledValue("PluBarcode5", value); }
        }
        private string prop_strPluBarcode6
        {
            get { try { return strGetFiledValue("PluBarcode6"); } catch { vSetFiledValue("PluBarcode6", ""); return ""; } }
            set { vSetFiledValue("PluBarcode6", value); }
        }
        private string prop_strPluBarcode7
        {
            get { try { return strGetFiledValue("PluBarcode7"); } catch { vSetFiledValue("PluBarcode7", ""); return ""; } }
            set { vSetFiledValue("PluBarcode7", value); }
        }
        private string prop_strPluBarcode8
        {
            get { try { return strGetFiledValue("PluBarcode8"); } catch { vSetFiledValue("PluBarcode8", ""); return ""; } }
            set { vSetFiledValue("PluBarcode8", value); }
        }
        private string prop_strPluBarcode9
        {
            get { try { return strGetFiledValue("PluBarcode9"); } catch { vSetFiledValue("PluBarcode9", ""); return ""; } }
            set { vSetFiledValue("PluBarcode9", value); }
        }
        /// <summary>
        /// Tenth barcode slot. PLU barcode, department index and unit price run from 1 to 10 in
        /// this file, while price limits stop at 9.
        /// </summary>
        private string prop_strPluBarcode10
        {
            get { try { return strGetFiledValue("PluBarcode10"); } catch { vSetFiledValue("PluBarcode10", ""); return ""; } }
            set { vSetFiledValue("PluBarcode10", value); }
        }
        /// <summary>
        /// Department index for PLU slot 1, stored as text under "PluDepartmentIndex1" and exposed
        /// as an int.
        /// </summary>
        private int prop_iPluDepartmentIndex1
        {
            // Int32.Parse with the current culture accepts only surrounding whitespace, an
            // optional sign and digits. For example, "3" reads as 3, but "3.0", "", null or a
            // value above 2147483647 throws. The catch then clears the slot and returns 0.
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex1")); } catch { vSetFiledValue("PluDepartmentIndex1", ""); return 0; } }
            // The int is formatted with string.Format, so 3 is stored as "3" and 0 as "0". The
            // getter cannot tell a stored 0 from a cleared slot, because both read back as 0.
            set { vSetFiledValue("PluDepartmentIndex1", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex2
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex2")); } catch { vSetFiledValue("PluDepartmentIndex2", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex2", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex3
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex3")); } catch { vSetFiledValue("PluDepartmentIndex3", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex3", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex4
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex4")); } catch { vSetFiledValue("PluDepartmentIndex4", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex4", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Department index for PLU slot 5, with the same integer parsing and the same reset to ""
        /// on failure.
        /// </summary>
        private int prop_iPluDepartmentIndex5
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex5")); } catch { vSetFiledValue("PluDepartmentIndex5", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex5", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex6
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex6")); } catch { vSetFiledValue("PluDepartmentIndex6", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex6", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex7
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex7")); } catch { vSetFiledValue("PluDepartmentIndex7", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex7", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex8
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex8")); } catch { vSetFiledValue("PluDepartmentIndex8", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex8", string.Format("{0}", value)); }
        }
        private int prop_iPluDepartmentIndex9
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex9")); } catch { vSetFiledValue("PluDepartmentIndex9", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex9", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Department index for PLU slot 10, the last one, keyed "PluDepartmentIndex10".
        /// </summary>
        private int prop_iPluDepartmentIndex10
        {
            get { try { return System.Int32.Parse(strGetFiledValue("PluDepartmentIndex10")); } catch { vSetFiledValue("PluDepartmentIndex10", ""); return 0; } }
            set { vSetFiledValue("PluDepartmentIndex10", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Unit price for PLU slot 1, exposed as a double. As with the other double slots, an unset
        /// or unreadable price reads as 0, so a zero price and a missing price look the same to
        /// callers.
        /// </summary>
        private double prop_decPluPriceOfOneProduct1
        {
            get
            {
                // After the setter stores 4.99, this parses "4.99" back to 4.99 under the same
                // culture. If the stored text were "4.99 EUR", the parse would throw, the slot
                // would be cleared to "" and 0 would be returned.
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct1")); }
                catch { vSetFiledValue("PluPriceOfOneProduct1", ""); return 0; }
            }
            // The price is written through string.Format with the current culture, so the stored
            // text and its decimal separator depend on that culture at write time.
            set { vSetFiledValue("PluPriceOfOneProduct1", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct2
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct2")); }
                catch { vSetFiledValue("PluPriceOfOneProduct2", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct2", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct3
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct3")); }
                catch { vSetFiledValue("PluPriceOfOneProduct3", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct3", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct4
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct4")); }
                catch { vSetFiledValue("PluPriceOfOneProduct4", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct4", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Unit price for PLU slot 5, keyed "PluPriceOfOneProduct5".
        /// </summary>
        private double prop_decPluPriceOfOneProduct5
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct5")); }
                catch { vSetFiledValue("PluPriceOfOneProduct5", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct5", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct6
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct6")); }
                catch { vSetFiledValue("PluPriceOfOneProduct6", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct6", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct7
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct7")); }
                catch { vSetFiledValue("PluPriceOfOneProduct7", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct7", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct8
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct8")); }
                catch { vSetFiledValue("PluPriceOfOneProduct8", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct8", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceOfOneProduct9
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct9")); }
                catch { vSetFiledValue("PluPriceOfOneProduct9", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct9", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Unit price for PLU slot 10, the last price slot, keyed "PluPriceOfOneProduct10".
        /// </summary>
        private double prop_decPluPriceOfOneProduct10
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceOfOneProduct10")); }
                catch { vSetFiledValue("PluPriceOfOneProduct10", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceOfOneProduct10", string.Format("{0}", value)); }
        }

        /// <summary>
        /// Price limit slot 1, a double stored under "PluPriceLimit1". There are nine limit slots
        /// against ten unit price slots, and no "PluPriceLimit10" key is used here.
        /// </summary>
        private double prop_decPluPriceLimit1
        {
            get
            {
                // An unreadable limit reads as 0, and the stored text is replaced by "" in the
                // catch. A limit that failed to parse is therefore indistinguishable from one set
                // to 0.
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit1")); }
                catch { vSetFiledValue("PluPriceLimit1", ""); return 0; }
            }
            // The limit is written as current-culture text, so 1000.5 becomes "1000.5" under a
            // dot-decimal culture. Group separators are not added by the "{0}" format, so the
            // getter reads the value back under the same culture.
            set { vSetFiledValue("PluPriceLimit1", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceLimit2
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit2")); }
                catch { vSetFiledValue("PluPriceLimit2", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit2", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceLimit3
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit3")); }
                catch { vSetFiledValue("PluPriceLimit3", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit3", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceLimit4
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit4")); }
                catch { vSetFiledValue("PluPriceLimit4", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit4", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Price limit slot 5, keyed "PluPriceLimit5".
        /// </summary>
        private double prop_decPluPriceLimit5
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit5")); }
                catch { vSetFiledValue("PluPriceLimit5", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit5", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceLimit6
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit6")); }
                catch { vSetFiledValue("PluPriceLimit6", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit6", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceLimit7
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit7")); }
                catch { vSetFiledValue("PluPriceLimit7", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit7", string.Format("{0}", value)); }
        }
        private double prop_decPluPriceLimit8
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit8")); }
                catch { vSetFiledValue("PluPriceLimit8", ""); return 0; }
            }
            set { vSetFiledValue("PluPriceLimit8", string.Format("{0}", value)); }
        }
        /// <summary>
        /// Price limit slot 9, the last limit slot, keyed "PluPriceLimit9".
        /// </summary>
        private double prop_decPluPriceLimit9
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit9")); }
                catch { vSetFiledValue("PluPriceLimit9", ""); return 0; }
            }
            // Like every setter in this file, this one has no try/catch, so a failure inside
            // vSetFiledValue reaches the caller unchanged.
            set { vSetFiledValue("PluPriceLimit9", string.Format("{0}", value)); }
        }


    }
}
