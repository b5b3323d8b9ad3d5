/*
 * Defines an exception whose details are kept in its Data dictionary rather than in Message. These
 * details are an error code stored as its int value, an optional custom message and a flag for
 * deleting from a buffer.
 */
using Veltano.CommonLibrary;
using System;

namespace Veltano.DataTypes
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.Browsable(false)]
    class VeltanoCustomException : Exception
    {
        public VeltanoCustomException(Enums.ErrorCode prm_enumErrorCode, bool prm_bDeleteFromBuffer)
        {

            // Data starts empty for a new exception and each key is added once, so Data.Add cannot
            // hit a duplicate key; Message stays the default because no text is passed to the base
            // constructor.
            Data.Add("ErrorCode", (int)prm_enumErrorCode);
            Data.Add("DeleteFromBuffer", prm_bDeleteFromBuffer);

        }

        public VeltanoCustomException(Enums.ErrorCode prm_enumErrorCode, string prm_strErrorCustomMessage, bool prm_bDeleteFromBuffer)
        {

            Data.Add("ErrorCode", (int)prm_enumErrorCode);
            Data.Add("ErrorCustomMessage", prm_strErrorCustomMessage);
            Data.Add("DeleteFromBuffer", prm_bDeleteFromBuffer);

        }

        public VeltanoCustomException(Enums.ErrorCode prm_enumErrorCode, string prm_strErrorCustomMessage, bool prm_bDeleteFromBuffer, string prm_strTraceMessage)
        {

            Data.Add("ErrorCode", (int)prm_enumErrorCode);
            Data.Add("ErrorCustomMessage", prm_strErrorCustomMessage);
            Data.Add("DeleteFromBuffer", prm_bDeleteFromBuffer);

        }

    }
}
