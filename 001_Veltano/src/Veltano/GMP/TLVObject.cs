using System;
using System.Collections.Generic;
using Veltano.CommonLibrary;

namespace Veltano.GMP
{
  /// <summary>
  /// Represents a Tag-Length-Value object in a
  /// tag-oriented message
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  [System.ComponentModel.Browsable(false)]
  class TLVObject
  {
    private TLVObject m_parent = null;
    private List<TLVObject> m_childList = new List<TLVObject>();
    private List<TLVObject> m_parentList = new List<TLVObject>();
    private string	m_strTag;
    private byte[]	m_abLenBytes;
    private byte[]	m_abMessageValue;
    private int		m_iMessageLen;
    private int	iTagWidth;
    private int iLenWidth;

    public TLVObject Parent
    {
      get { return m_parent; }
      set { m_parent = value; }
    }
    public List<TLVObject> ChildList
    {
      get { return m_childList; }
      set { m_childList = value; }
    }
    public List<TLVObject> ParentList
    {
      get { return m_parentList; }
      set { m_parentList = value; }
    }
    /// <summary>
    /// Get the object.tag as string
    /// </summary>
    public string strTag
    {
      get { return m_strTag; }
    }
    /// <summary>
    /// Get the object.length as string
    /// </summary>
    public string strLength
    {
      get { return Converter.ToHexStr(m_abLenBytes, 0, m_abLenBytes.Length); }
    }
    /// <summary>
    /// Get the object.length as a binary array (length bytes)
    /// </summary>
    public byte[] abLength
    {
      get { return m_abLenBytes; }
    }
    /// <summary>
    /// Get the object.value as string
    /// </summary>
    public string strValue
    {
      get { return Converter.ToHexStr(m_abMessageValue, 0, m_abMessageValue.Length); }
    }
    /// <summary>
    /// Get the object.tag as binary array (1+ bytes)
    /// </summary>
    public byte[] abTag
    {
      get { return Converter.HexToByteArray(m_strTag); }
    }
    /// <summary>
    /// Get the object.value as binary array (1+ bytes)
    /// </summary>
    public byte[] abValue
    {
      get { return m_abMessageValue; }
    }
    /// <summary>
    /// Get the length of the object.value as integer
    /// </summary>
    public int iLength
    {
      get { return m_iMessageLen; }
    }

    /// <summary>
    /// The tag is a hex string with two characters per byte, so "DF8201" gives a three-byte tag.
    /// The value must not be null, because its length is read here, and the length bytes are fixed
    /// at this point.
    /// </summary>
    public TLVObject(string prm_strTag, byte[] prm_abValue)
    {
      // If the tag is not even (like 4B2) throw an exception
      if ((prm_strTag.Length % 2) != 0)
        throw new Exception("Length error in TLV package");
      // Set the classfields
      iTagWidth = prm_strTag.Length / 2;
      m_strTag = prm_strTag;
      m_iMessageLen = prm_abValue.Length;
      m_abMessageValue = prm_abValue;
      SetLengthBytes();
      m_parent = null;
    }

    /// <summary>
    /// Convert the object into a byte-array
    /// </summary>
    /// <returns>Byte-array representation of a 
    /// Tag-Length-Value expression.</returns>
    public byte[] ToByteArray()
    {
      // Repeats the length encoding of SetLengthBytes: under 128 one byte, under 256 0x81 plus one
      // byte, otherwise 0x82 plus the high and low byte. For example, 300 gives 82 01 2C.
      byte[] abLen = null;
      // Determine the length-multi-byte format
      if (m_iMessageLen < 128)
      {
        abLen = new byte[1];
        abLen[0] = (byte)m_iMessageLen;
        iLenWidth = 1;
      }
      else if (m_iMessageLen < 256)
      {
        abLen = new byte[2];
        abLen[0] = 0x81;
        abLen[1] = (byte)m_iMessageLen;
        iLenWidth = 2;
      }
      else
      {
        abLen = new byte[3];
        abLen[0] = 0x82;
        abLen[1] = (byte)(m_iMessageLen / 256);
        abLen[2] = (byte)(m_iMessageLen % 256);
        iLenWidth = 3;
      }

      // Create the output array
      byte[] abReturn = new byte[iTagWidth + m_abMessageValue.Length + iLenWidth];
      // The output order is tag, length, value. The tag bytes are parsed again from m_strTag on
      // every call.
      Array.Copy(Converter.HexToByteArray(m_strTag), 0, abReturn, 0, iTagWidth);
      Array.Copy(abLen, 0, abReturn, iTagWidth, iLenWidth);
      if(m_abMessageValue != null)
        Array.Copy(m_abMessageValue, 0, abReturn, iTagWidth+iLenWidth, m_abMessageValue.Length);
      return abReturn;
    }

    /// <summary>
    /// Called only from the constructor. m_iMessageLen is not changed afterwards, so strLength and
    /// abLength stay consistent with the value.
    /// </summary>
    private void SetLengthBytes()
    {
      if (m_iMessageLen < 128)
      {
        m_abLenBytes = new byte[1];
        m_abLenBytes[0] = (byte)m_iMessageLen;
        iLenWidth = 1;
      }
      else if (m_iMessageLen < 256)
      {
        m_abLenBytes = new byte[2];
        m_abLenBytes[0] = 0x81;
        m_abLenBytes[1] = (byte)m_iMessageLen;
        iLenWidth = 2;
      }
      else
      {
        m_abLenBytes = new byte[3];
        m_abLenBytes[0] = 0x82;
        m_abLenBytes[1] = (byte)(m_iMessageLen / 256);
        m_abLenBytes[2] = (byte)(m_iMessageLen % 256);
        iLenWidth = 3;
      }
    }
  }
}
