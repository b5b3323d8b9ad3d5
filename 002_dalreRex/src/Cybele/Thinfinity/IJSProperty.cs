/*
 * A named value whose OnGet and OnSet take IJSBinding handlers and return IJSProperty for
 * chaining.
 */
using System;
using System.Runtime.InteropServices;

namespace Cybele.Thinfinity
{
    [Guid("1F95C0E9-E7BF-48C9-AA35-88AD0149109B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJSProperty : IJSNamedValue, IJSValue
    {
        IJSProperty OnGet(IJSBinding Binding);

        IJSProperty OnSet(IJSBinding Binding);
    }
}
