/*
 * Decodes nested tag-length-value byte streams into a tree of TLVDataObject nodes, and builds
 * single TLV nodes from enum tags and string values. Parse stores the parser type in the shared
 * singleton and hands the input to the recursive _bParse. _bParse reads one element, parses that
 * element's value one level down, then parses the rest of the input at the same level. Tag width
 * depends on depth, parser type and the GMP3 version read from FloppyKeys, while _iFindValueLength
 * and _iFindValueLengthByteCount decode lengths. Debug walks the finished tree into indented hex
 * text.
 */
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Veltano.GMP
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal class TLVParserV2
    {
        private static TLVParserV2 m_xInstance;
        /// <summary>
        /// Created on first access and then shared, so m_xResult and the parser type set by one
        /// Parse call are seen by every caller until the next Parse or Clear.
        /// </summary>
        public static TLVParserV2 xInstance
        {
            get
            {
                if (m_xInstance == null)
                {
                    m_xInstance = new TLVParserV2();
                }
                return m_xInstance;
            }
        }

        /// <summary>
        /// Selects the tag widths and minimum remainder lengths that _bParse applies at each depth.
        /// </summary>
        public enum PARSER_TYPE
        {
            PARSE_FLOPPY,
            PARSE_GMP,
            PARSE_GMP2
        }

        //Parsed Data
        public List<TLVDataObject> m_xResult = new List<TLVDataObject>();

        /// <summary>
        /// Last input passed to Parse; Clear sets it back to null.
        /// </summary>
        byte[] m_baSubject = null;
        /// <summary>
        /// Read by _bParse at every recursion level, so it must be set before parsing starts, as
        /// Parse does.
        /// </summary>
        PARSER_TYPE m_eParserType = PARSER_TYPE.PARSE_FLOPPY;

        /// <summary>
        /// Always returns true; an input that is too short, or whose lengths run past its end,
        /// simply yields fewer nodes. Nodes are collected in a local list and swapped in at the
        /// end, so m_xResult holds only this call's nodes.
        /// </summary>
        public bool Parse(byte[] prm_baInput, PARSER_TYPE prm_eParserType = PARSER_TYPE.PARSE_FLOPPY)
        {
            List<TLVDataObject> baData = new List<TLVDataObject>();
            // A caller still holding the previous m_xResult list sees that list emptied here,
            // because the field is then pointed at a new list.
            this.m_xResult.Clear();
            m_baSubject = prm_baInput;
            m_eParserType = prm_eParserType;
            _bParse(m_baSubject, ref baData, 0);
            this.m_xResult = baData;
            return true;
        }

        public void Clear()
        {
            m_baSubject = null;
            this.m_xResult.Clear();
        }

        /// <summary>
        /// Parses one element at the start of prm_baSubject, fills its xChildren by parsing its
        /// value at prm_iLevel + 1, adds it to prm_xTLVList, then recurses on the bytes after it at
        /// the same level, so siblings are chained by recursion rather than a loop. Example with
        /// PARSE_GMP2 and input DF 02 01 04 01 02 01 AA: level 0 reads tag DF0201, length 4 and
        /// value 01 02 01 AA; level 1 reads tag 0102, length 1 and value AA; level 2 gets one byte,
        /// below its minimum of 3, and stops.
        /// </summary>
        private bool _bParse(byte[] prm_baSubject, ref List<TLVDataObject> prm_xTLVList, Int32 prm_iLevel = 0)
        {
            // Remainders too short to hold a tag end the recursion silently.
            // The minimum differs by parser type and depth.
            if (prm_iLevel == 0 && prm_baSubject.Length < 3)
                return true;
            else if (m_eParserType == PARSER_TYPE.PARSE_FLOPPY && prm_iLevel >= 2 && prm_baSubject.Length < 4)
                return true;
            else if (m_eParserType == PARSER_TYPE.PARSE_FLOPPY && prm_iLevel == 1 && prm_baSubject.Length < 5)
                return true;
            else if (m_eParserType == PARSER_TYPE.PARSE_GMP && prm_iLevel >= 2 && prm_baSubject.Length < 5)
                return true;
            else if (m_eParserType == PARSER_TYPE.PARSE_GMP && prm_iLevel == 1 && prm_baSubject.Length < 4)
                return true;
            else if (m_eParserType == PARSER_TYPE.PARSE_GMP2 && prm_baSubject.Length < (prm_iLevel == 1 ? 2 : 3))
                return true;
            else
            {
                TLVDataObject xTLVData = new TLVDataObject();
                Int32 iCounter = 0;
                // Level 0 tags are always 3 bytes. At level 1, GMP2 uses 2 bytes, and the other
                // types use 3 bytes with GMP3 version 2 or 2 bytes with version 3.
                if (prm_iLevel == 0)
                {
                    xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                    iCounter += 3;
                }
                else if (prm_iLevel == 1)
                {
                    if (m_eParserType == PARSER_TYPE.PARSE_FLOPPY)
                    {
                        if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                            iCounter += 3;
                        }
                        else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 2).ToArray();
                            iCounter += 2;
                        }
                    }
                    else if (m_eParserType == PARSER_TYPE.PARSE_GMP2)
                    {
                        xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 2).ToArray();
                        iCounter += 2;
                    }
                    else
                    {
                        if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                            iCounter += 3;
                        }
                        else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 2).ToArray();
                            iCounter += 2;
                        }
                    }
                }
                //***********************************************************
                else if (prm_iLevel == 2)
                {
                    // At level 2 FLOPPY swaps the level 1 widths, using 2 bytes on version 2 and 3
                    // on version 3, while GMP2 uses 3 bytes.
                    if (m_eParserType == PARSER_TYPE.PARSE_FLOPPY)
                    {
                        if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 2).ToArray();
                            iCounter += 2;
                        }
                        else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                            iCounter += 3;
                        }
                    }
                    else if (m_eParserType == PARSER_TYPE.PARSE_GMP2)
                    {
                        xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                        iCounter += 3;
                    }
                    else
                    {
                        // Plain GMP with version 2 has no elements below level 1, so the parent's
                        // value stays a leaf with no children.
                        if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                        {
                            return true;
                        }
                        else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                            iCounter += 3;
                        }
                    }
                }
                else
                {
                    // From level 3 down only FLOPPY with version 3 (2-byte tags) and GMP2 (3-byte
                    // tags) keep parsing; every other case leaves the value as a leaf.
                    if (m_eParserType == PARSER_TYPE.PARSE_FLOPPY)
                    {
                        if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                        {
                            xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 2).ToArray();
                            iCounter += 2;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else if (m_eParserType == PARSER_TYPE.PARSE_GMP2)
                    {
                        xTLVData.baTag = new ArraySegment<Byte>(prm_baSubject, 0, 3).ToArray();
                        iCounter += 3;
                    }
                    else
                    {
                        return true;
                    }
                }

                // iCounter points just past the tag, at the first length byte. If the length field
                // runs past the array end, the exception is caught: iLength stays 0 and iCounter
                // is not advanced, so the element keeps an empty value.
                try
                {
                    xTLVData.iLength = this._iFindValueLength(prm_baSubject, iCounter);

                    iCounter += this._iFindValueLengthByteCount(prm_baSubject, iCounter);
                }
                catch (Exception)
                {
                }

                // A declared length longer than the bytes left ends parsing at this level. This
                // element and any siblings after it are dropped, while siblings already added
                // stay; for example, 3 bytes left with length 5 returns here.
                if (xTLVData.iLength > (prm_baSubject.Length - iCounter))
                    return true;

                xTLVData.baValue = new ArraySegment<Byte>(prm_baSubject, iCounter, xTLVData.iLength).ToArray();
                iCounter += xTLVData.iLength;

                Int32 iLevel = prm_iLevel + 1;
                // Children are parsed before the node is added, so a node enters the list with its
                // subtree already complete.
                _bParse(xTLVData.baValue, ref xTLVData.xChildren, iLevel);

                // xChildren starts out null and is only created here, when an element at the child
                // level gets this far. A node whose value holds no parsable element keeps
                // xChildren null.
                if (prm_xTLVList == null)
                    prm_xTLVList = new List<TLVDataObject>();
                // Elements whose first tag byte is zero are skipped over but not added, so zero
                // padding never shows up as nodes.
                if (xTLVData.baTag[0] > 0)
                    prm_xTLVList.Add(xTLVData);

                // Remaining bytes are copied out and parsed at the same level into the same list,
                // which keeps siblings in input order.
                if (iCounter < prm_baSubject.Length)
                {
                    Byte[] baRemainList = new ArraySegment<Byte>(prm_baSubject, iCounter, prm_baSubject.Length - iCounter).ToArray();
                    _bParse(baRemainList, ref prm_xTLVList, prm_iLevel);
                }

                return true;
            }
            
        }

        /// <summary>
        /// Returns how many bytes the length field occupies, reading the same first byte as
        /// _iFindValueLength: 0x82 means 3, 0x81 means 2, anything else 1. The two methods must
        /// agree, or the value would be sliced from the wrong offset.
        /// </summary>
        private Int32 _iFindValueLengthByteCount(Byte[] prm_baSubject, Int32 prm_iStartIndex)
        {
            if (prm_baSubject[prm_iStartIndex] == 0x82)
                return 3;
            else if (prm_baSubject[prm_iStartIndex] == 0x81)
                return 2;
            return 1;
        }

        /// <summary>
        /// Decodes the length field: 0x82 is followed by a two-byte big-endian length, 0x81 by a
        /// one-byte length, and any other byte is itself the length. Examples: 82 01 2C gives
        /// 1*256+44 = 300, 81 C8 gives 200 and 05 gives 5. Reading past the array end throws
        /// IndexOutOfRangeException, which _bParse catches.
        /// </summary>
        private Int32 _iFindValueLength(Byte[] prm_baSubject, Int32 prm_iStartIndex)
        {
            if (prm_baSubject[prm_iStartIndex] == 0x82)
                return prm_baSubject[prm_iStartIndex + 1] * 256 + prm_baSubject[prm_iStartIndex + 2];
            else if (prm_baSubject[prm_iStartIndex] == 0x81)
                return prm_baSubject[prm_iStartIndex + 1];
            return Convert.ToInt32(prm_baSubject[prm_iStartIndex]);
        }

        /// <summary>
        /// Emits one line per node, depth first, starting from m_xResult, so it reflects only the
        /// last Parse.
        /// </summary>
        public string Debug()
        {
            StringBuilder sbOutString = new StringBuilder();
            foreach (var item in this.m_xResult)
            {
                _Debug(ref sbOutString, item, 0);

            }
            return sbOutString.ToString();
        }

        private void _Debug(ref StringBuilder prm_sbOutString, TLVDataObject prm_xTLVData, Int32 prm_iLevel)
        {
            prm_sbOutString.AppendLine(string.Format("{0}Tag: {1} Length: {2} Value: {3}",
                new String('\t', prm_iLevel), Converter.ToHexStr(prm_xTLVData.baTag, 0, prm_xTLVData.baTag.Length), prm_xTLVData.iLength,
                Converter.ToHexStr(prm_xTLVData.baValue, 0, prm_xTLVData.baValue.Length)));
            if (prm_xTLVData.xChildren != null && prm_xTLVData.xChildren.Count > 0)
            {
                // Incremented once before the loop, so every child of this node gets the same
                // extra tab.
                prm_iLevel++;
                foreach (var item in prm_xTLVData.xChildren)
                {
                    _Debug(ref prm_sbOutString, item, prm_iLevel);
                }
            }
        }

    }

    /// <summary>
    /// One parsed or built TLV element; for parsed leaves xChildren stays null.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal class TLVDataObject
    {
        public Byte[] baValue;
        /// <summary>
        /// Set by _bParse from the decoded length field, and _bParse slices exactly this many bytes
        /// into baValue; AddTLVData sets it from the input string.
        /// </summary>
        public Int32 iLength;
        public Byte[] baTag;
        public List<TLVDataObject> xChildren;
        /// <summary>
        /// Hex text of the tag, or an empty string when the tag has no bytes.
        /// </summary>
        public string strTag
        {
            get
            {
                if(baTag.Length > 0)
                    return Converter.ToHexStr(baTag, 0, baTag.Length);
                return "";
            }
        }

        public string strValue
        {
            get
            {
                if(baValue.Length > 0)
                    return Converter.ToHexStr(baValue, 0, baValue.Length);
                return "";
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal static class TLVListExtensions
    {
        /// <summary>
        /// Builds one flat TLV node from an enum tag and a string value and appends it to the list.
        /// The enum's string value is hex text for the tag bytes. The attribute checks below decide
        /// whether prm_strValue is stored as raw text, as hex, or as hex padded to an even length.
        /// </summary>
        public static void AddTLVData(this List<TLVDataObject> prm_xList, FLOPPY_MESSAGE_TYPES prm_eMessageType, Enum prm_eTag, string prm_strValue)
        {
            TLVDataObject tmpTLV = new TLVDataObject();

            string strTag = StringEnum.GetStringValue(prm_eTag);
            // The third argument tells the attribute lookup whether the tag belongs to a request
            // enum, based on its full type name. The lookup only sees the message's own field enum,
            // so a group child (e.g. a department name in SET_ALL_DEPARTMENTS) is also checked on
            // its own member.
            bool strAttr = FiscalBoard.FloppyCommunication.bHasEnumTextValueAttribute(prm_eMessageType, StringEnum.GetStringValue(prm_eTag), prm_eTag.GetFullName().Contains("FLOPPY_REQUEST"))
                || prm_eTag.GetType().GetField(prm_eTag.ToString()).IsDefined(typeof(TextValueAttribute), false);
            // Only consulted when the text check is false, because the text branch is tested
            // first.
            bool byteAttr = FiscalBoard.FloppyCommunication.bHasEnumByteValueAttribute(prm_eMessageType, StringEnum.GetStringValue(prm_eTag), prm_eTag.GetFullName().Contains("FLOPPY_REQUEST"));

            tmpTLV.baTag = new byte[strTag.Length / 2];
            tmpTLV.baTag = Converter.HexToByteArray(strTag);

            // Text values are encoded with Encoding.Default and iLength is the character count,
            // which equals the byte count only when every character encodes to one byte.
            if (strAttr)
            {
                tmpTLV.baValue = new byte[prm_strValue.Length];
                tmpTLV.baValue = System.Text.Encoding.Default.GetBytes(prm_strValue);
                tmpTLV.iLength = prm_strValue.Length;
            }
            else if (byteAttr)
            {
                tmpTLV.baValue = new byte[prm_strValue.Length / 2];
                tmpTLV.baValue = Converter.HexToByteArray(prm_strValue);
                // Here iLength is the byte count, half the number of hex characters. For
                // example, "0A1B" gives 2 bytes with iLength 2.
                tmpTLV.iLength = prm_strValue.Length / 2;
            }
            else
            {
                
                tmpTLV.baValue = new byte[prm_strValue.Length / 2];
                // An odd-length hex string gets a leading zero so the last digit is kept: "ABC"
                // becomes "0ABC", giving bytes 0A BC and iLength 2.
                if (prm_strValue.Length % 2 != 0)
                    prm_strValue = "0" + prm_strValue;

                tmpTLV.baValue = Converter.HexToByteArray(prm_strValue);
                // When the conversion yields no bytes iLength is 0; otherwise it is half the
                // padded string length.
                if (tmpTLV.baValue != null && tmpTLV.baValue.Length > 0)
                    tmpTLV.iLength = prm_strValue.Length / 2;
                else
                    tmpTLV.iLength = 0;
            }


            prm_xList.Add(tmpTLV);
        }
    }
}
