/*
 * Turns request field data into tag-length-value byte arrays, writing lengths of 128 to 255 as
 * 0x81 plus one byte and lengths of 256 to 65535 as 0x82 plus two bytes. strCreateMessage maps
 * field names to tags through attributes on the message type's request-field enum, and encodes
 * each value as text, raw hex or BCD. The two authentication builders take TLVDataObject trees
 * whose tags are already hex, look up only the encoding flags, and nest child TLVs inside their
 * parent's value. Both use bCalculateAndAddMessageValuesToArray to encode one TLV and append it to
 * a growing buffer at a given offset. They also return, through an out array, the bytes chosen for
 * encryption, based on settings of the FloppyKeys singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;

namespace Veltano.GMP
{
    /// <summary>
    /// Converts a series of TLVObjects back to a binary stream
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    class TLVBuilder
    {
      /// <summary>
      /// Converts the collected TLVObjects into a TLV byte array
      /// </summary>
      /// <param name="prm_enumMessageType">The message type whose request fields define the tags</param>
      /// <param name="prm_baDatas">The field names and their values</param>
      /// <returns>The TLV byte array</returns>
      public byte[] strCreateMessage(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<string,string> prm_baDatas)
      {
        // Array that contains the values for all descendant tlvs
        byte[] baMessageBytes = new byte[1];
        // Array that contains a TLV object bytes
        byte[] baMessageTag = new byte[1];
        // Array that contains the current TLV object value
        byte[] baMessageValue = new byte[1];
        // Array that contains the current TLV length bytes
        byte[] baMessageLength = new byte[1];
        // Total length of the current TLV value. Equal to size of MessageLength + MessageValueLength. 
        int iTotalLength = 0;
        // Offset in baMessageBytes where the next TLV starts; after each entry it equals the bytes
        // written so far.
        int iTotalLengthOld = 0;

        // Set by strGetMessageTagStringValue for each entry; text wins over byte when a field
        // carries both attributes.
        bool bIsTextField = false;
        bool bIsByteField = false;

        // Output order follows the dictionary's enumeration order. With an empty dictionary the
        // loop never runs and the initial one-byte zero array is returned.
        foreach (KeyValuePair<string, string> xMessages in prm_baDatas)
        {
          // 0. extract the tag
          baMessageTag = Converter.HexToByte(strGetMessageTagStringValue(prm_enumMessageType, xMessages.Key, out bIsTextField, out bIsByteField));

          // 1. extract the value
          if (bIsTextField) // plain character data
            baMessageValue = Converter.HexToByte(Converter.StrToHexString(xMessages.Value));
          else if (bIsByteField) // we just transpose th esting into the byte array
            baMessageValue = Converter.HexToByte(xMessages.Value);
          else // BCD, most of the cases
            baMessageValue = Converter.StrToBcd(xMessages.Value);
          // 2. create message length
          baMessageLength =  Converter.HexToByte( baMessageValue.Length.ToString(baMessageValue.Length > 255 ? "X4" : "X2") ); 
          // Lengths up to 127 keep the single byte from the X2 text, e.g. 20 gives "14". From 128
          // the long form is used, e.g. 200 gives "C8", which is shifted right and prefixed,
          // ending as 0x81 0xC8 when Converter yields one byte per hex pair.
          if (baMessageValue.Length > 127 && baMessageValue.Length <= 255)
          {
            // Resize keeps index 0 and appends a zero, so the shift below must run from the
            // highest index down.
            Array.Resize<byte>(ref baMessageLength, 2);
            baMessageLength[1] = baMessageLength[0];
            baMessageLength[0] = 0x81;
          }
          else if (baMessageValue.Length > 255 && baMessageValue.Length <= 65535)
          {
            // The X4 text gives two bytes, e.g. 300 gives "012C". Shifting them up one place and
            // prefixing 0x82 gives 0x82 0x01 0x2C.
            Array.Resize<byte>(ref baMessageLength, 3);
            baMessageLength[2] = baMessageLength[1];
            baMessageLength[1] = baMessageLength[0];
            baMessageLength[0] = 0x82;
          }
          
          // 3. put all together and calculate new total length
          iTotalLength += baMessageTag.Length + baMessageValue.Length + baMessageLength.Length;
          // Resize keeps the TLVs already written, and the three copies below fill tag, length and
          // value in that order from the old offset.
          Array.Resize<byte>(ref baMessageBytes, iTotalLength);
          Array.Copy(baMessageTag, 0, baMessageBytes, iTotalLengthOld, baMessageTag.Length);
          Array.Copy(baMessageLength, 0, baMessageBytes, iTotalLengthOld + baMessageTag.Length, baMessageLength.Length);
          Array.Copy(baMessageValue, 0, baMessageBytes, iTotalLengthOld + baMessageTag.Length + baMessageLength.Length, baMessageValue.Length);

          iTotalLengthOld = iTotalLength;
        }
        return baMessageBytes;
      }

      /// <summary>
      /// Encodes one TLV from a tag and a value and appends it to baMessageOld at offset
      /// iTotalLengthOld. It returns the grown buffer in baMessage, the length bytes in
      /// baMessageLength and the new end offset in iTotalLength. The result is always true. Callers
      /// pass the same variable as baMessageOld and as baMessage so that the buffer keeps growing.
      /// </summary>
      public bool bCalculateAndAddMessageValuesToArray(byte[] baMessageTag, byte[] baMessageValue, byte[] baMessageOld, int iTotalLengthOld, out byte[] baMessageLength, out byte[] baMessage, out int iTotalLength)
      {
        iTotalLength = iTotalLengthOld;
        byte[] baNewMessageStart = new byte[1];
        baMessageLength = baNewMessageStart;

        // This byte is the short-form length. Values longer than 65535 bytes match no branch below
        // and keep this single zero byte.
        baMessageLength[0] = 0;
        baMessage = baMessageOld;

        // 2. create message length
       
        if (baMessageValue.Length <= 127)
        {
          baMessageLength[0] = (byte)baMessageValue.Length;
        }
        else if (baMessageValue.Length > 127 && baMessageValue.Length <= 255)
        {
          // The length is rendered as two hex digits, converted and then shifted behind the 0x81
          // prefix, so 200 becomes 0x81 0xC8.
          baMessageLength = Converter.HexToByteArray(baMessageValue.Length.ToString("X2"));
          Array.Resize<byte>(ref baMessageLength, 2);
          baMessageLength[1] = baMessageLength[0];
          baMessageLength[0] = 0x81;
        }
        else if (baMessageValue.Length > 255 && baMessageValue.Length <= 65535)
        {
          // The length is rendered as four hex digits, so 300 gives "012C". After the shift and
          // the 0x82 prefix it becomes 0x82 0x01 0x2C.
          baMessageLength = Converter.HexToByteArray(baMessageValue.Length.ToString("X4"));
          Array.Resize<byte>(ref baMessageLength, 3);
          baMessageLength[2] = baMessageLength[1];
          baMessageLength[1] = baMessageLength[0];
          baMessageLength[0] = 0x82;
        }

        // 3. put all together and calculate new total length
        iTotalLength = iTotalLength + (baMessageTag.Length + baMessageValue.Length + baMessageLength.Length);
        // Resize sets the buffer to exactly offset plus this TLV. Any bytes past iTotalLengthOld
        // are cut off or overwritten. Passing offset 0 with a reused buffer therefore starts it
        // over.
        Array.Resize<byte>(ref baMessage, iTotalLength);
        Array.Copy(baMessageTag, 0, baMessage, iTotalLengthOld, baMessageTag.Length);
        Array.Copy(baMessageLength, 0, baMessage, iTotalLengthOld + baMessageTag.Length, baMessageLength.Length);
        Array.Copy(baMessageValue, 0, baMessage, iTotalLengthOld + baMessageTag.Length + baMessageLength.Length, baMessageValue.Length);

        iTotalLengthOld = iTotalLength;
        return true;
      }

      /// <summary>
      /// Converts the collected TLVObjects
      /// into a TLV byte array
      /// </summary>
      /// <param name="prm_enumMessageType">The message type whose fields define the tags
      /// </param>
      /// <returns>The TLV byte array</returns>
      public byte[] strCreateAuthenticationMessage(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_baDatas, out byte[] prm_baDataToEncrypt)
      {
        // Array that contains the values for all descendant tlvs
        byte[] baMessagesBytes = new byte[0];
        byte[] baMessagesValue = new byte[0];
        // Array that contains a TLV object bytes
        byte[] baMessageTag = new byte[1];
        byte[] baMessageTag_2 = new byte[1];
        // Array that contains the current TLV object value
        byte[] baMessageValue = new byte[1];
        byte[] baMessageValue_2 = new byte[1];
        // Array that contains the values of the children of the current TLV object
        byte[] baMessageChildrenValue = new byte[1];
        // Array that contains the current TLV length bytes
        byte[] baMessageLength = new byte[1];
        byte[] baMessageLength_2 = new byte[1];

        byte[] baMessageValue_3 = new byte[1];
        byte[] baMessageTag_3 = new byte[1];
        // Total length of the current TLV value. Equal to size of MessageLength + MessageValueLength. 
        prm_baDataToEncrypt = new byte[0];

        int iTotalLength = 0;
        int iTotalLengthOld = 0;

        int iTotalLength_2 = 0;
        int iTotalLengthOld_2 = 0;

        bool bIsTextField = false;
        bool bIsByteField = false;

        // Builds three levels: each top-level object wraps its children, and a child may wrap its
        // own children. Each level is encoded inside out and then appended to the level above.
        foreach (TLVDataObject xFirstParentTLV in prm_baDatas)
        {
          // Resetting to zero makes the reused baMessageValue buffer be rewritten from its start
          // for each parent. The Resize inside bCalculateAndAddMessageValuesToArray then trims it
          // to this parent's content.
          iTotalLength = iTotalLengthOld = 0;

          foreach (TLVDataObject xMessage in xFirstParentTLV.xChildren)
          {
            // Same reset for the grandchild buffer baMessageChildrenValue, so that each child's
            // nested value starts empty.
            iTotalLength_2 = iTotalLengthOld_2 = 0;

            baMessageTag_2 = Converter.HexToByte(xMessage.strTag);

            // The call is made for its out flags, which choose the value encoding below. The tag
            // bytes themselves come straight from strTag.
            string strMessageTagName = strGetMessageTagName(prm_enumMessageType, xMessage.strTag, out bIsTextField, out bIsByteField);
            // The unique-ID tag is always taken as raw hex, whatever attributes its enum member
            // carries.
            if (xMessage.strTag == Veltano.DataTypes.StringEnum.GetStringValue(Enums.FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.AUTHENTICATION_UNIQUE_ID))
              bIsByteField = true;

            // Here text and byte fields both take strValue as hex. Only the BCD default converts
            // it differently, unlike strCreateMessage, which turns text characters into hex first.
            baMessageLength_2 = new byte[1];


            // 1. extract the value
            if (bIsTextField) // plain character data
              baMessageValue_2 = Converter.HexToByte(xMessage.strValue);
            else if (bIsByteField) // we just transpose th esting into the byte array
              baMessageValue_2 = Converter.HexToByte(xMessage.strValue);
            else // BCD, most of the cases
              baMessageValue_2 = Converter.StrToBcd(xMessage.strValue);


            if (xMessage.xChildren != null)
            {
              // Grandchild flags come from the nested-enum search, because grandchild tags are not
              // members of the message type's own field enum.
              foreach (TLVDataObject xMessageChild in xMessage.xChildren)
              {
                baMessageTag_3 = Converter.HexToByte(xMessageChild.strTag);

                string strMessageChildTagName = "";
                if (prm_enumMessageType == Enums.FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE || prm_enumMessageType == Enums.FLOPPY_MESSAGE_TYPES.PAYMENT)
                {
                  strMessageChildTagName = strGetMessageChildTagName(prm_enumMessageType, xMessageChild.strTag, out bIsTextField, out bIsByteField);
                }
                else
                  strMessageChildTagName = strGetMessageChildTagName(prm_enumMessageType, xMessageChild.strTag, out bIsTextField, out bIsByteField);

                baMessageLength = new byte[1];

                // 1. extract the value
                if (bIsTextField) // plain character data
                  baMessageValue_3 = Converter.HexToByte(xMessageChild.strValue);
                else if (bIsByteField) // we just transpose th esting into the byte array
                  baMessageValue_3 = Converter.HexToByte(xMessageChild.strValue);
                else // BCD, most of the cases
                  baMessageValue_3 = Converter.StrToBcd(xMessageChild.strValue);

                // Appends the grandchild TLV to baMessageChildrenValue. The returned end offset
                // feeds the next grandchild through iTotalLengthOld_2.
                this.bCalculateAndAddMessageValuesToArray(baMessageTag_3, baMessageValue_3, baMessageChildrenValue, iTotalLengthOld_2, out baMessageLength, out baMessageChildrenValue, out iTotalLength_2);

                iTotalLengthOld_2 = iTotalLength_2;
              }
              // A child with children takes their concatenated TLVs as its value. Its own
              // strValue, converted above, is not written in that case.
              this.bCalculateAndAddMessageValuesToArray(baMessageTag_2, baMessageChildrenValue, baMessageValue, iTotalLengthOld, out baMessageLength_2, out baMessageValue, out iTotalLength);
              iTotalLengthOld = iTotalLength;
            }
            else
            {
              // A child without children is written with its converted strValue and appended to
              // the parent's value buffer.
              this.bCalculateAndAddMessageValuesToArray(baMessageTag_2, baMessageValue_2, baMessageValue, iTotalLengthOld, out baMessageLength_2, out baMessageValue, out iTotalLength);
              iTotalLengthOld = iTotalLength;
            }

          }
          // Wraps the finished child TLVs under the parent tag and appends the result to the
          // output at its current length. The length bytes land in baMessageTag, and iTotalLength
          // becomes the output's new size.
          bCalculateAndAddMessageValuesToArray(Veltano.CommonLibrary.Converter.HexToByte(xFirstParentTLV.strTag), baMessageValue, baMessagesBytes, baMessagesBytes.Length, out baMessageTag, out baMessagesBytes, out iTotalLength);
          iTotalLengthOld = iTotalLength;

          // With version 2 the data to encrypt is the last parent's inner value, without its tag
          // and length. With version 3 it is the whole output built so far, including every
          // parent's tag and length. Other versions leave it empty.
          if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2)
          {
            // Resize then a full copy replaces the earlier contents, so only the last parent's
            // bytes remain.
            Array.Resize(ref prm_baDataToEncrypt, baMessageValue.Length);
            Array.Copy(baMessageValue, prm_baDataToEncrypt, baMessageValue.Length);
          }
          else if (CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 3)
          {
            Array.Resize(ref prm_baDataToEncrypt, iTotalLength);
            Array.Copy(baMessagesBytes, prm_baDataToEncrypt, iTotalLength);
          }

          // 2. create message length
          if (iTotalLength <= 127)
          {
            baMessageTag[0] = (byte)iTotalLength;
          }
          else if (iTotalLength > 127 && iTotalLength <= 255)
          {
            baMessageTag = Converter.HexToByteArray(iTotalLength.ToString("X2"));
            Array.Resize<byte>(ref baMessageTag, 2);
            baMessageTag[1] = baMessageTag[0];
            baMessageTag[0] = 0x81;
          }
          else if (iTotalLength > 255 && iTotalLength <= 65535)
          {
            baMessageTag = Converter.HexToByteArray(iTotalLength.ToString("X4"));
            Array.Resize<byte>(ref baMessageTag, 3);
            baMessageTag[2] = baMessageTag[1];
            baMessageTag[1] = baMessageTag[0];
            baMessageTag[0] = 0x82;
          }

        }

        return baMessagesBytes;
      }

      /// <summary>
      /// Converts the collected TLVObjects
      /// into a TLV byte array
      /// </summary>
      /// <param name="prm_enumMessageType">The message type whose fields define the tags
      /// </param>
      /// <returns>The TLV byte array</returns>
      public byte[] strCreateAuthenticationMessageV3(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_baDatas, out byte[] prm_baDataToEncrypt)
      {
        // Array that contains the values for all descendant tlvs
        byte[] baMessagesBytes = new byte[0];
        byte[] baMessagesValue = new byte[0];
        // Array that contains a TLV object bytes
        byte[] baMessageTag = new byte[1];
        byte[] baMessageTag_2 = new byte[1];
        // Array that contains the current TLV object value
        byte[] baMessageValue = new byte[1];
        byte[] baMessageValue_2 = new byte[1];
        // Array that contains the current TLV length bytes
        byte[] baMessageLength = new byte[1];
        byte[] baMessageLength_2 = new byte[1];

        byte[] baMessageValue_3 = new byte[1];
        byte[] baMessageTag_3 = new byte[1];
        // Total length of the current TLV value. Equal to size of MessageLength + MessageValueLength. 
        prm_baDataToEncrypt = new byte[0];

        int iTotalLength = 0;
        int iTotalLengthOld = 0;

        int iTotalLength_2 = 0;
        int iTotalLengthOld_2 = 0;

        bool bIsTextField = false;
        bool bIsByteField = false;

        // Handles any depth by recursing into children. Every object becomes one TLV, appended in
        // list order to baMessagesBytes.
        foreach (TLVDataObject xMessage in prm_baDatas)
        {
          iTotalLength_2 = iTotalLengthOld_2 = 0;

            baMessageTag_2 = Converter.HexToByte(xMessage.strTag);

            // The lookup first tries the message type's own request-field enum.
            string strMessageTagName = strGetMessageTagName(prm_enumMessageType, xMessage.strTag, out bIsTextField, out bIsByteField);

            // An empty name means the tag was not found there. For the listed message types, the
            // nested enums whose names begin with that enum's name are searched next. For other
            // types the flags stay false and the value is encoded as BCD.
            if (strMessageTagName == string.Empty)
            {
              switch (prm_enumMessageType)
              {
                case Enums.FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE:
                case Enums.FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU:
                case Enums.FLOPPY_MESSAGE_TYPES.PAYMENT:
                case Enums.FLOPPY_MESSAGE_TYPES.FISCAL_RECEIPT_FREE_LINE:
                case Enums.FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE:
                case Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_DEPARTMENTS:
                case Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_VATS:
                case Enums.FLOPPY_MESSAGE_TYPES.SET_ALL_CURRENCIES:
                case Enums.FLOPPY_MESSAGE_TYPES.GET_ALL_DEPARTMENTS:
                case Enums.FLOPPY_MESSAGE_TYPES.GET_ALL_CURRENCIES:
                case Enums.FLOPPY_MESSAGE_TYPES.GET_LAST_RECEIPT_STATUS:
                  strMessageTagName = strGetMessageChildTagName(prm_enumMessageType, xMessage.strTag, out bIsTextField, out bIsByteField);
                  break;
              }
            }

            // Hash data and the authentication unique ID are always raw hex.
            if (xMessage.strTag == Veltano.DataTypes.StringEnum.GetStringValue(Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.HASH_DATA) ||
              xMessage.strTag == Veltano.DataTypes.StringEnum.GetStringValue(Enums.FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.AUTHENTICATION_UNIQUE_ID))
              bIsByteField = true;

            baMessageLength_2 = new byte[1];


            // 1. extract the value
            if (bIsTextField) // plain character data
              baMessageValue_2 = Converter.HexToByte(xMessage.strValue);
            else if (bIsByteField) // we just transpose th esting into the byte array
              baMessageValue_2 = Converter.HexToByte(xMessage.strValue);
            else // BCD, most of the cases
              baMessageValue_2 = Converter.StrToBcd(xMessage.strValue);


            // An object with children takes their recursive encoding as its value. The return
            // value, assigned after the call, is what ends up in baMessageValue_2.
            if (xMessage.xChildren != null && xMessage.xChildren.Count() > 0)
            {
              baMessageValue_2 = strCreateAuthenticationMessageV3(prm_enumMessageType, xMessage.xChildren, out baMessageValue_2);
            }
            // Objects whose first tag byte is 0xBC supply the data to encrypt, but only while
            // encryption is switched on. The data is their value after any nesting, without tag
            // and length. A later 0xBC object replaces an earlier one.
            if (xMessage.baTag[0] == 0xBC && CommonLibrary.FloppyKeys.xGetInstance().bUseEncryption)
            {
              Array.Resize(ref prm_baDataToEncrypt, baMessageValue_2.Length);
              Array.Copy(baMessageValue_2, prm_baDataToEncrypt, baMessageValue_2.Length);
            }
            // Appends at the output's current size, so the buffer grows by exactly this TLV. The
            // length bytes go to baMessageTag and are not used further.
            this.bCalculateAndAddMessageValuesToArray(Converter.HexToByte(xMessage.strTag), baMessageValue_2, baMessagesBytes, baMessagesBytes.Count(), out baMessageTag, out baMessagesBytes, out iTotalLength);
        }

        return baMessagesBytes;
      }

    /// <summary>
    /// Reverse lookup from a hex tag to an enum member name. The enum is the nested type
    /// Enums+FLOPPY_REQUEST_FIELDS_&lt;type&gt;, or the RESPONSE variant when prm_bIsRequest is
    /// false. It returns string.Empty when no member's StringValue equals the tag.
    /// </summary>
    private string strGetMessageTagName(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTag, out bool prm_out_bTextValue, out bool prm_out_bByteValue, bool prm_bIsRequest = true)
    {
      // The plus sign is reflection's separator for nested types; for PAYMENT requests the name is
      // "Veltano.DataTypes.Enums+FLOPPY_REQUEST_FIELDS_PAYMENT". Without an assembly name,
      // Type.GetType searches only the calling assembly and the core library, so the retry adds
      // ",Veltano.DataTypes".
      Type typeMethodEnum = Type.GetType(string.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0}",
        prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
      if (typeMethodEnum == null)
        typeMethodEnum = Type.GetType(string.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0},Veltano.DataTypes",
          prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));

      // If neither lookup finds the type, typeMethodEnum is null and this call throws a
      // NullReferenceException.
      System.Reflection.FieldInfo[] arrayEnumMembers = typeMethodEnum.GetFields();


      // Flags are cleared before the search, so an unknown tag reports BCD encoding to the caller.
      prm_out_bTextValue = false;
      prm_out_bByteValue = false;

      foreach (System.Reflection.FieldInfo xFieldInfo in arrayEnumMembers)
      {
        Veltano.DataTypes.StringValueAttribute[] attribs = xFieldInfo.GetCustomAttributes(typeof(Veltano.DataTypes.StringValueAttribute), false) as Veltano.DataTypes.StringValueAttribute[];
        Veltano.DataTypes.TextValueAttribute[] textFieldAttribs = xFieldInfo.GetCustomAttributes(typeof(Veltano.DataTypes.TextValueAttribute), false) as Veltano.DataTypes.TextValueAttribute[];
        Veltano.DataTypes.ByteValueAttribute[] byteFieldAttribs = xFieldInfo.GetCustomAttributes(typeof(Veltano.DataTypes.ByteValueAttribute), false) as Veltano.DataTypes.ByteValueAttribute[];
        // Members without a StringValue attribute, such as an enum's value__ field, are skipped by
        // the length check.
        if (attribs.Length > 0 && attribs[0].strValue == prm_strMessageTag)
        {
          // Unlike strGetMessageTagStringValue, both flags can be set here; callers test the text
          // flag first.
          if (textFieldAttribs.Length > 0)
          {
            prm_out_bTextValue = true;
          }
          if (byteFieldAttribs.Length > 0)
          {
            prm_out_bByteValue = true;
          }
          return xFieldInfo.Name;
        }
      }
      return string.Empty;
    }
    /// <summary>
    /// Get the xml repesentation the specific message tag type.
    /// </summary>
    private string strGetMessageChildTagName(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTag, out bool prm_out_bTextValue, out bool prm_out_bByteValue, bool prm_bIsRequest = true)
    {
      // Searches every public member of Enums whose name starts with the parent enum's name. This
      // covers that enum and any nested type whose name extends it. The first member whose
      // StringValue equals the tag wins, in the order GetMembers returns them.
      Veltano.DataTypes.Enums enumEnum = new Veltano.DataTypes.Enums();


      System.Reflection.MemberInfo[] arrayMembers = enumEnum.GetType().GetMembers();
      List<string> lsParent = new List<string>();
      string strParentEnum = string.Format("FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE");

      prm_out_bTextValue = false;
      prm_out_bByteValue = false;

      var results = from d in arrayMembers
                    where d.Name.StartsWith(strParentEnum)
                    select d;

      foreach (System.Reflection.MemberInfo xMemberInfo in results)
      {
        // Each match is loaded by name the same way as in strGetMessageTagName, first from the
        // calling assembly and then from Veltano.DataTypes.
        Type typeMethodEnum = Type.GetType(string.Format("Veltano.DataTypes.Enums+{0}",
          xMemberInfo.Name));
        if (typeMethodEnum == null)
        {
          typeMethodEnum = Type.GetType(string.Format("Veltano.DataTypes.Enums+{0},Veltano.DataTypes",
            xMemberInfo.Name));
        }
        System.Reflection.FieldInfo[] arrayEnumMembers = typeMethodEnum.GetFields();
        foreach (System.Reflection.FieldInfo xEnumMembers in arrayEnumMembers)
        {
          Veltano.DataTypes.StringValueAttribute[] attribs = xEnumMembers.GetCustomAttributes(typeof(Veltano.DataTypes.StringValueAttribute), false) as Veltano.DataTypes.StringValueAttribute[];
          Veltano.DataTypes.TextValueAttribute[] textFieldAttribs = xEnumMembers.GetCustomAttributes(typeof(Veltano.DataTypes.TextValueAttribute), false) as Veltano.DataTypes.TextValueAttribute[];
          Veltano.DataTypes.ByteValueAttribute[] byteFieldAttribs = xEnumMembers.GetCustomAttributes(typeof(Veltano.DataTypes.ByteValueAttribute), false) as Veltano.DataTypes.ByteValueAttribute[];
          if (attribs.Length > 0 && attribs[0].strValue == prm_strMessageTag)
          {
            if (textFieldAttribs.Length > 0)
            {
              prm_out_bTextValue = true;
            }
            if (byteFieldAttribs.Length > 0)
            {
              prm_out_bByteValue = true;
            }
            return xEnumMembers.Name;
          }
        }
      }
      return string.Empty;
    }
      /// <summary>
      /// Get the value of the xml tag
      /// </summary>
      private string strGetMessageTagStringValue(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTag, out bool prm_out_bTextValue, out bool prm_out_bByteValue)
    {
      prm_out_bTextValue = false;
      prm_out_bByteValue = false;
      // In case it's hard coded, we just return it
      if (prm_strMessageTag.StartsWith("DFC00") || prm_strMessageTag.StartsWith("DF82"))
      {
        return prm_strMessageTag;
      }

      Type typeMethodEnum = Type.GetType(string.Format("Veltano.DataTypes.Enums+FLOPPY_REQUEST_FIELDS_{0}",
        prm_enumMessageType));
      if (typeMethodEnum == null)
        typeMethodEnum = Type.GetType(string.Format("Veltano.DataTypes.Enums+FLOPPY_REQUEST_FIELDS_{0},Veltano.DataTypes",
          prm_enumMessageType));

      System.Reflection.FieldInfo[] arrayEnumMembers = typeMethodEnum.GetFields();

      foreach (System.Reflection.FieldInfo xFieldInfo in arrayEnumMembers)
      {
        // Matching is by member name, exactly and case-sensitively. A name found nowhere gives
        // string.Empty.
        if (xFieldInfo.Name == prm_strMessageTag)
        {
          Veltano.DataTypes.StringValueAttribute[] attribs = xFieldInfo.GetCustomAttributes(typeof(Veltano.DataTypes.StringValueAttribute), false) as Veltano.DataTypes.StringValueAttribute[];
          Veltano.DataTypes.TextValueAttribute[] textFieldAttribs = xFieldInfo.GetCustomAttributes(typeof(Veltano.DataTypes.TextValueAttribute), false) as Veltano.DataTypes.TextValueAttribute[];
          Veltano.DataTypes.ByteValueAttribute[] byteFieldAttribs = xFieldInfo.GetCustomAttributes(typeof(Veltano.DataTypes.ByteValueAttribute), false) as Veltano.DataTypes.ByteValueAttribute[];
          // The text attribute takes priority; the byte flag is set only when the member is not
          // marked as text.
          if (textFieldAttribs.Length > 0)
            prm_out_bTextValue = true;
          else if (byteFieldAttribs.Length > 0)
            prm_out_bByteValue = true;
          // Every member reached here must carry a StringValue attribute, otherwise indexing the
          // empty array throws.
          return attribs[0].strValue;
        }
      }
      return string.Empty;
    }
  }
}
