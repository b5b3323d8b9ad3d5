/*
 * Maps numbered keys in a string field store onto typed integer properties of the simulator, with
 * one property per key from DepartmentVatIndex15 through DepartmentVatIndex100. Every property
 * reads through strGetFiledValue and writes through vSetFiledValue, so the store behind those two
 * methods holds all the state, and the properties keep no copy of their own. A read parses the
 * stored text as an int. If parsing fails for any reason, the read overwrites that key with an
 * empty string and yields 0. A write formats the int as text and stores it under the same key. No
 * call order is needed between the properties, because each one touches only its own key.
 */
using System;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        #region Vat

        /// <summary>
        /// In the getter, int.Parse reads the stored text in the current culture's integer style.
        /// So "7" and " 7 " give 7 and "-3" gives -3, while "7.5", "abc", "", null or an
        /// out-of-range "3000000000" throw. The bare catch handles every such case, and any
        /// exception raised by strGetFiledValue itself, by writing "" back under
        /// DepartmentVatIndex15 and returning 0. A bad value is thus wiped rather than kept. In the
        /// setter, string.Format("{0}", value) turns 42 into "42" and -1 into "-1".
        /// </summary>
        private int prop_iDepartmentVatIndex15 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex15")); } catch { vSetFiledValue("DepartmentVatIndex15", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex15", string.Format("{0}", value)); } }
        /// <summary>
        /// A returned 0 does not tell whether the stored text was "0" or text that failed to parse.
        /// After a failed read the store holds "" for that key, not "0", so the two cases can only
        /// be told apart by looking at the store directly.
        /// </summary>
        private int prop_iDepartmentVatIndex16 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex16")); } catch { vSetFiledValue("DepartmentVatIndex16", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex16", string.Format("{0}", value)); } }
        /// <summary>
        /// Reading has a side effect: a getter on a key with unparsable text performs a write
        /// through vSetFiledValue. Code that only inspects these values can therefore still change
        /// the store.
        /// </summary>
        private int prop_iDepartmentVatIndex17 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex17")); } catch { vSetFiledValue("DepartmentVatIndex17", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex17", string.Format("{0}", value)); } }
        /// <summary>
        /// The write in the catch block runs outside any try. If vSetFiledValue throws there, the
        /// exception leaves the getter and reaches the caller instead of turning into 0.
        /// </summary>
        private int prop_iDepartmentVatIndex18 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex18")); } catch { vSetFiledValue("DepartmentVatIndex18", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex18", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex19 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex19")); } catch { vSetFiledValue("DepartmentVatIndex19", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex19", string.Format("{0}", value)); } }
        /// <summary>
        /// Worked case for this key: if the store holds "12", the getter returns 12 and writes
        /// nothing. If it holds "12a", int.Parse throws FormatException, the key is reset to "" and
        /// the getter returns 0.
        /// </summary>
        private int prop_iDepartmentVatIndex20 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex20")); } catch { vSetFiledValue("DepartmentVatIndex20", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex20", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex21 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex21")); } catch { vSetFiledValue("DepartmentVatIndex21", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex21", string.Format("{0}", value)); } }
        /// <summary>
        /// Worked case for a reset: the store holds "abc" for this key. The first read throws
        /// inside int.Parse, writes "" and returns 0. The second read throws again on "", writes ""
        /// again and again returns 0. The text stays "" until the setter stores a number.
        /// </summary>
        private int prop_iDepartmentVatIndex22 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex22")); } catch { vSetFiledValue("DepartmentVatIndex22", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex22", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex23 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex23")); } catch { vSetFiledValue("DepartmentVatIndex23", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex23", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex24 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex24")); } catch { vSetFiledValue("DepartmentVatIndex24", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex24", string.Format("{0}", value)); } }
        /// <summary>
        /// Setting this property to int.MinValue stores "-2147483648", and setting it to
        /// int.MaxValue stores "2147483647". Both parse back without overflow, so any int written
        /// here reads back unchanged, as long as the store returns the text it was given.
        /// </summary>
        private int prop_iDepartmentVatIndex25 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex25")); } catch { vSetFiledValue("DepartmentVatIndex25", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex25", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex26 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex26")); } catch { vSetFiledValue("DepartmentVatIndex26", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex26", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex27 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex27")); } catch { vSetFiledValue("DepartmentVatIndex27", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex27", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex28 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex28")); } catch { vSetFiledValue("DepartmentVatIndex28", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex28", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex29 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex29")); } catch { vSetFiledValue("DepartmentVatIndex29", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex29", string.Format("{0}", value)); } }
        /// <summary>
        /// Both directions use the current culture: string.Format takes the negative sign from it,
        /// and int.Parse expects that same sign. A value written under one culture and read under
        /// another with a different negative sign would fail to parse and be reset to "".
        /// </summary>
        private int prop_iDepartmentVatIndex30 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex30")); } catch { vSetFiledValue("DepartmentVatIndex30", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex30", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex31 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex31")); } catch { vSetFiledValue("DepartmentVatIndex31", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex31", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex32 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex32")); } catch { vSetFiledValue("DepartmentVatIndex32", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex32", string.Format("{0}", value)); } }
        /// <summary>
        /// The setter does not validate or trim anything, and every int it receives has a text form
        /// that the getter can parse back. So with a store that returns text unchanged, the reset
        /// path is reached only through text the setter did not write.
        /// </summary>
        private int prop_iDepartmentVatIndex33 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex33")); } catch { vSetFiledValue("DepartmentVatIndex33", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex33", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex34 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex34")); } catch { vSetFiledValue("DepartmentVatIndex34", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex34", string.Format("{0}", value)); } }
        /// <summary>
        /// Neither direction checks the range. The setter accepts negative numbers and numbers of
        /// any size, and the getter returns whatever int the text holds.
        /// </summary>
        private int prop_iDepartmentVatIndex35 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex35")); } catch { vSetFiledValue("DepartmentVatIndex35", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex35", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex36 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex36")); } catch { vSetFiledValue("DepartmentVatIndex36", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex36", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex37 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex37")); } catch { vSetFiledValue("DepartmentVatIndex37", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex37", string.Format("{0}", value)); } }
        /// <summary>
        /// A successful read leaves the key untouched, so nothing in this getter changes the stored
        /// text when parsing works.
        /// </summary>
        private int prop_iDepartmentVatIndex38 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex38")); } catch { vSetFiledValue("DepartmentVatIndex38", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex38", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex39 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex39")); } catch { vSetFiledValue("DepartmentVatIndex39", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex39", string.Format("{0}", value)); } }
        /// <summary>
        /// The key string appears three times in each property: in the parse, in the reset and in
        /// the write. If a property's name and key disagreed, it would read and write a different
        /// slot than its name suggests, so a rename has to change all three together.
        /// </summary>
        private int prop_iDepartmentVatIndex40 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex40")); } catch { vSetFiledValue("DepartmentVatIndex40", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex40", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex41 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex41")); } catch { vSetFiledValue("DepartmentVatIndex41", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex41", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex42 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex42")); } catch { vSetFiledValue("DepartmentVatIndex42", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex42", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex43 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex43")); } catch { vSetFiledValue("DepartmentVatIndex43", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex43", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex44 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex44")); } catch { vSetFiledValue("DepartmentVatIndex44", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex44", string.Format("{0}", value)); } }
        /// <summary>
        /// If the store gives back null or empty text for a key that has never been written, the
        /// getter returns 0. int.Parse throws on both, and the reset then stores "" for that key.
        /// </summary>
        private int prop_iDepartmentVatIndex45 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex45")); } catch { vSetFiledValue("DepartmentVatIndex45", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex45", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex46 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex46")); } catch { vSetFiledValue("DepartmentVatIndex46", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex46", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex47 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex47")); } catch { vSetFiledValue("DepartmentVatIndex47", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex47", string.Format("{0}", value)); } }
        /// <summary>
        /// Digits parse the same way under every culture, so non-negative values such as "43"
        /// round-trip under any culture. Only the sign symbols come from culture settings.
        /// </summary>
        private int prop_iDepartmentVatIndex48 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex48")); } catch { vSetFiledValue("DepartmentVatIndex48", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex48", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex49 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex49")); } catch { vSetFiledValue("DepartmentVatIndex49", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex49", string.Format("{0}", value)); } }
        /// <summary>
        /// Leading zeros and a leading plus sign parse normally, so "007" and "+7" both read as 7.
        /// The stored text keeps its original form, because a successful read writes nothing back.
        /// </summary>
        private int prop_iDepartmentVatIndex50 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex50")); } catch { vSetFiledValue("DepartmentVatIndex50", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex50", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex51 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex51")); } catch { vSetFiledValue("DepartmentVatIndex51", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex51", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex52 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex52")); } catch { vSetFiledValue("DepartmentVatIndex52", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex52", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex53 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex53")); } catch { vSetFiledValue("DepartmentVatIndex53", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex53", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex54 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex54")); } catch { vSetFiledValue("DepartmentVatIndex54", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex54", string.Format("{0}", value)); } }
        /// <summary>
        /// Thousands separators are not part of the style int.Parse uses here, so "1,000" fails,
        /// resets the key and reads as 0.
        /// </summary>
        private int prop_iDepartmentVatIndex55 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex55")); } catch { vSetFiledValue("DepartmentVatIndex55", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex55", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex56 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex56")); } catch { vSetFiledValue("DepartmentVatIndex56", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex56", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex57 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex57")); } catch { vSetFiledValue("DepartmentVatIndex57", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex57", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex58 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex58")); } catch { vSetFiledValue("DepartmentVatIndex58", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex58", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex59 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex59")); } catch { vSetFiledValue("DepartmentVatIndex59", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex59", string.Format("{0}", value)); } }
        /// <summary>
        /// Exponent and decimal notation are rejected: "1e3" and "1.0" both make int.Parse throw,
        /// so the key is cleared and 0 is returned.
        /// </summary>
        private int prop_iDepartmentVatIndex60 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex60")); } catch { vSetFiledValue("DepartmentVatIndex60", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex60", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex61 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex61")); } catch { vSetFiledValue("DepartmentVatIndex61", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex61", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex62 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex62")); } catch { vSetFiledValue("DepartmentVatIndex62", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex62", string.Format("{0}", value)); } }
        /// <summary>
        /// A getter returning 0 means either zero or unreadable text. Code that needs to treat a
        /// missing value differently from a real 0 cannot do so through these properties alone.
        /// </summary>
        private int prop_iDepartmentVatIndex63 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex63")); } catch { vSetFiledValue("DepartmentVatIndex63", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex63", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex64 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex64")); } catch { vSetFiledValue("DepartmentVatIndex64", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex64", string.Format("{0}", value)); } }
        /// <summary>
        /// A compound assignment such as prop_iDepartmentVatIndex60 += 1 runs the getter and then
        /// the setter. On unparsable text, the getter first writes "" and returns 0, and the setter
        /// then stores "1".
        /// </summary>
        private int prop_iDepartmentVatIndex65 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex65")); } catch { vSetFiledValue("DepartmentVatIndex65", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex65", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex66 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex66")); } catch { vSetFiledValue("DepartmentVatIndex66", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex66", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex67 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex67")); } catch { vSetFiledValue("DepartmentVatIndex67", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex67", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex68 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex68")); } catch { vSetFiledValue("DepartmentVatIndex68", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex68", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex69 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex69")); } catch { vSetFiledValue("DepartmentVatIndex69", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex69", string.Format("{0}", value)); } }
        /// <summary>
        /// Trailing whitespace is accepted as well as leading whitespace, so text such as "9\r\n"
        /// or "9 " gives 9. An embedded space, as in "9 9", fails and resets the key.
        /// </summary>
        private int prop_iDepartmentVatIndex70 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex70")); } catch { vSetFiledValue("DepartmentVatIndex70", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex70", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex71 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex71")); } catch { vSetFiledValue("DepartmentVatIndex71", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex71", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex72 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex72")); } catch { vSetFiledValue("DepartmentVatIndex72", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex72", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex73 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex73")); } catch { vSetFiledValue("DepartmentVatIndex73", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex73", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex74 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex74")); } catch { vSetFiledValue("DepartmentVatIndex74", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex74", string.Format("{0}", value)); } }
        /// <summary>
        /// Writing 0 through the setter stores "0", which differs from the "" left after a failed
        /// read, even though both read back as 0.
        /// </summary>
        private int prop_iDepartmentVatIndex75 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex75")); } catch { vSetFiledValue("DepartmentVatIndex75", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex75", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex76 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex76")); } catch { vSetFiledValue("DepartmentVatIndex76", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex76", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex77 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex77")); } catch { vSetFiledValue("DepartmentVatIndex77", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex77", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex78 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex78")); } catch { vSetFiledValue("DepartmentVatIndex78", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex78", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex79 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex79")); } catch { vSetFiledValue("DepartmentVatIndex79", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex79", string.Format("{0}", value)); } }
        /// <summary>
        /// A number beyond the int range, as in "2147483648", raises OverflowException rather than
        /// FormatException, but the bare catch treats both alike.
        /// </summary>
        private int prop_iDepartmentVatIndex80 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex80")); } catch { vSetFiledValue("DepartmentVatIndex80", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex80", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex81 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex81")); } catch { vSetFiledValue("DepartmentVatIndex81", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex81", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex82 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex82")); } catch { vSetFiledValue("DepartmentVatIndex82", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex82", string.Format("{0}", value)); } }
        /// <summary>
        /// Text with a sign but no digits, such as "-" or "+", fails parsing and is reset the same
        /// way as letters would be.
        /// </summary>
        private int prop_iDepartmentVatIndex83 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex83")); } catch { vSetFiledValue("DepartmentVatIndex83", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex83", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex84 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex84")); } catch { vSetFiledValue("DepartmentVatIndex84", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex84", string.Format("{0}", value)); } }
        /// <summary>
        /// Hex text such as "0x1F" or "1F" is not accepted by int.Parse in this style and is
        /// treated like any other failure.
        /// </summary>
        private int prop_iDepartmentVatIndex85 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex85")); } catch { vSetFiledValue("DepartmentVatIndex85", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex85", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex86 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex86")); } catch { vSetFiledValue("DepartmentVatIndex86", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex86", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex87 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex87")); } catch { vSetFiledValue("DepartmentVatIndex87", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex87", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex88 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex88")); } catch { vSetFiledValue("DepartmentVatIndex88", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex88", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex89 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex89")); } catch { vSetFiledValue("DepartmentVatIndex89", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex89", string.Format("{0}", value)); } }
        /// <summary>
        /// Each property is independent of its neighbours: a failed read here resets only
        /// DepartmentVatIndex85 and leaves the other keys in the series untouched.
        /// </summary>
        private int prop_iDepartmentVatIndex90 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex90")); } catch { vSetFiledValue("DepartmentVatIndex90", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex90", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex91 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex91")); } catch { vSetFiledValue("DepartmentVatIndex91", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex91", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex92 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex92")); } catch { vSetFiledValue("DepartmentVatIndex92", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex92", string.Format("{0}", value)); } }
        /// <summary>
        /// A negative number written by the setter, for example -88 stored as "-88", reads back as
        /// -88. The getter does not clamp negatives to 0; only failed parses yield 0.
        /// </summary>
        private int prop_iDepartmentVatIndex93 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex93")); } catch { vSetFiledValue("DepartmentVatIndex93", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex93", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex94 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex94")); } catch { vSetFiledValue("DepartmentVatIndex94", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex94", string.Format("{0}", value)); } }
        /// <summary>
        /// The setter writes the int's default decimal text with no padding, so 5 becomes "5", not
        /// "05".
        /// </summary>
        private int prop_iDepartmentVatIndex95 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex95")); } catch { vSetFiledValue("DepartmentVatIndex95", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex95", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex96 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex96")); } catch { vSetFiledValue("DepartmentVatIndex96", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex96", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex97 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex97")); } catch { vSetFiledValue("DepartmentVatIndex97", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex97", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex98 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex98")); } catch { vSetFiledValue("DepartmentVatIndex98", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex98", string.Format("{0}", value)); } }
        private int prop_iDepartmentVatIndex99 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex99")); } catch { vSetFiledValue("DepartmentVatIndex99", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex99", string.Format("{0}", value)); } }
        /// <summary>
        /// DepartmentVatIndex100 is the last key in the series. Counting from DepartmentVatIndex15,
        /// the region covers 86 keys, each with its own property built on the same read, reset and
        /// write pattern.
        /// </summary>
        private int prop_iDepartmentVatIndex100 { get { try { return int.Parse(strGetFiledValue("DepartmentVatIndex100")); } catch { vSetFiledValue("DepartmentVatIndex100", ""); return 0; } } set { vSetFiledValue("DepartmentVatIndex100", string.Format("{0}", value)); } }

        #endregion Vat
    }
}
