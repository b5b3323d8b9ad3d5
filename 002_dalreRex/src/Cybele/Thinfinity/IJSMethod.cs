/*
 * Declares a script method. AddArgument and OnCall return IJSMethod, so setup calls can be
 * chained, while Arguments and ReturnValue are read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("C45D6A8F-AD4A-47BB-AC3A-C125D6D5D27E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJSMethod
    {
        IJSMethod AddArgument(string Name, IJSDataType DataType);

        IJSMethod OnCall(IJSCallback Callback);

        string Name { get; set; }

        IJSArguments Arguments { get; }

        IJSValue ReturnValue { get; }
    }
}
