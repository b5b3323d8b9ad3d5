/*
 * Lists the value kinds, null through JSON, that IJSValue.DataType can hold.
 */
namespace Cybele.Thinfinity
{
    public enum IJSDataType
    {
        JSDT_NULL,
        JSDT_STRING,
        JSDT_INT,
        JSDT_BOOL,
        JSDT_FLOAT,
        JSDT_JSON
    }
}
