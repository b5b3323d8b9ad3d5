using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using Veltano.DataValidity;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using Xunit;
using static Veltano.DataTypes.Enums;

namespace Veltano.Floppy.Tests
{
    /// <summary>The rules the board jobs rest on.</summary>
    public class RuleTests : SimFixture
    {
        [Fact]
        public void BoardResponseCodes()
        {
            string strCode = "0000";
            Assert.True(ResponseMessage.Parse(ref strCode));
            Assert.Equal(ResponseMessage.RESPONSE_CODE.SUCCESS, ResponseMessage.enumResponse);

            strCode = "0081";
            Assert.False(ResponseMessage.Parse(ref strCode));
            Assert.Equal(81, ResponseMessage.iResponseCode);

            strCode = "";
            Assert.False(ResponseMessage.Parse(ref strCode));
            Assert.Equal(ResponseMessage.RESPONSE_CODE.PARSE_ERROR, ResponseMessage.enumResponse);

            Assert.False(ResponseMessage.bCommunicationError(ResponseMessage.RESPONSE_CODE.TIMEOUT));
            Assert.Equal((int)ResponseMessage.RESPONSE_CODE.TIMEOUT, ResponseMessage.iResponseCode);

            Assert.Equal(ResponseMessage.RESPONSE_CODE.PARSE_CRC_ERROR, ResponseMessage.eFindResponseCodeByString("PARSE_CRC_ERROR", ResponseMessage.RESPONSE_CODE.TIMEOUT));
            Assert.Equal(ResponseMessage.RESPONSE_CODE.TIMEOUT, ResponseMessage.eFindResponseCodeByString("", ResponseMessage.RESPONSE_CODE.TIMEOUT));
        }

        [Fact]
        public void IniKeysAreTrimmed()
        {
            // FloppyKeys writes "ScreenMode" and reads "ScreenMode ".
            FloppyKeys.xGetInstance().iScreenMode = 1;
            Assert.Equal(1, FloppyKeys.xGetInstance().iScreenMode);
        }

        [Fact]
        public void SaleOutsideSalesModeIsRefusedByFloppy()
        {
            Floppy xFloppy = new Floppy("TEST12345678", "COM9", strIniPath);
            int iReceipt, iZ, iEJ; double decTotal, decReceiptTotal, decVat;

            Assert.False(xFloppy.bSaleDepartment("", 1, 10, 1, out iReceipt, out iZ, out iEJ, out decTotal, out decReceiptTotal, out decVat));
            Assert.Equal(ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE, xFloppy.xLastRESPONSE_CODE);
            Assert.Equal((int)ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE, xFloppy.iGetLastResponseCode());
            Assert.NotEqual("", xFloppy.strGetLastResponseDescription());
        }

        private static byte[] baCashierFrame(string prm_strCashierName)
        {
            List<TLVDataObject> xFrame = new List<TLVDataObject>();
            xFrame.AddTLVData(FLOPPY_MESSAGE_TYPES.SET_CASHIER, FLOPPY_MESSAGE_TYPES.SET_CASHIER, "");
            xFrame[0].xChildren = new List<TLVDataObject>();
            xFrame[0].xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.SET_CASHIER, FLOPPY_REQUEST_FIELDS_SET_CASHIER.PROCESS_NUMBER, "000042");
            xFrame[0].xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.SET_CASHIER, FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_NAME, prm_strCashierName);
            return new GMPBuilder().baCreateMultiLevelPacket(FLOPPY_MESSAGE_TYPES.SET_CASHIER, xFrame);
        }

        [Fact]
        public void FrameChecksumsCrc16ForGmp2AndLrcForGmp3()
        {
            Assert.Equal(new byte[] { 0x31, 0xC3 }, new Crc16().baComputeChecksumBytes(System.Text.Encoding.ASCII.GetBytes("123456789")));

            FloppyKeys.xGetInstance().iGMP3Version = 2;
            byte[] baFrame = baCashierFrame("AYSE");
            Assert.Equal(0x02, baFrame[0]);
            Assert.Equal(0x03, baFrame[baFrame.Length - 1]);
            byte[] baBody = baFrame.Skip(1).Take(baFrame.Length - 4).ToArray();
            Assert.Equal(new Crc16().baComputeChecksumBytes(baBody), baFrame.Skip(baFrame.Length - 3).Take(2).ToArray());

            // One wrong checksum byte is enough for the parser to refuse the frame.
            baFrame[baFrame.Length - 2] ^= 0xFF;
            GMPParser.xGetInstance().GMPParseAuthenticationMessage(baFrame, baFrame.Length);
            Assert.Equal("PARSE_CRC_ERROR", GMPParser.strParserErrorMessage);

            FloppyKeys.xGetInstance().iGMP3Version = 3;
            baFrame = baCashierFrame("AYSE");
            baBody = baFrame.Skip(1).Take(baFrame.Length - 3).ToArray();
            Assert.Equal(baBody.Aggregate((byte)0, (x, y) => (byte)(x ^ y)), baFrame[baFrame.Length - 2]);
            FloppyKeys.xGetInstance().iGMP3Version = 2;
        }

        [Fact]
        public void TlvFrameParsesBack()
        {
            FloppyKeys.xGetInstance().iGMP3Version = 2;
            byte[] baFrame = baCashierFrame("AYSE");

            List<TLVDataObject> xResult = GMPParser.xGetInstance().GMPParseAuthenticationMessage(baFrame, baFrame.Length).m_xResult;

            Assert.Equal("", GMPParser.strParserErrorMessage);
            TLVDataObject xEnvelope = Assert.Single(xResult);
            Assert.Equal(FLOPPY_MESSAGE_TYPES.SET_CASHIER.GetStringValue(), xEnvelope.strTag);
            Assert.Equal("000042", xEnvelope.xChildren[0].strValue);
            Assert.Equal("AYSE", Converter.strHexStringToStr(xEnvelope.xChildren[1].strValue));

            // A frame of more than 255 bytes: the two length bytes are read high byte first.
            baFrame = baCashierFrame(new string('A', 300));
            Assert.Equal(baFrame.Length - 6, new GMPAuthenticationPacketStructureParser(baFrame, baFrame.Length).iGMPPacketLength);
        }

        [Fact]
        public void DepartmentMappingLinesReadLocalIdThenRelatedId()
        {
            string strPath = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllLines(strPath, new[] { "5;12", "6;13" });
            new DepartmentMappings(strPath);
            Assert.Equal(5, DepartmentMappings.GetMappingForRelatedDepartmentId(12));
            System.IO.File.Delete(strPath);
        }
    }
}
