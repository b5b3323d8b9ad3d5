// Stand-in for the two Thinfinity VirtualUI COM interfaces that the repository's
// src/Cybele/Thinfinity declarations name but do not hold. Nothing in the program calls them.
namespace Cybele.Thinfinity
{
    public interface IJSObject
    {
    }

    public interface IJSArguments
    {
    }
}
