using System;
using System.Collections.Generic;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// The link FiscalBoardManager sends its requests through: FloppyCommunication (the board) or
    /// FloppyCommunicationSim (the in-process simulator).
    /// </summary>
    interface IFloppyCommunication : IDisposable
    {
        bool bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_xDictionaryRequestFields, out List<TLVDataObject> prm_xTLVResponseFields, out ResponseMessage.RESPONSE_CODE prm_outResponse, TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY);

        bool bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields, out ResponseMessage.RESPONSE_CODE prm_outResponse, TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY);
    }
}
