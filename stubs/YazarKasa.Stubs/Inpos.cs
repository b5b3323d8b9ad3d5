// Stand-in for the Inter INPOS SDK (namespace Inpos); the SDK is not available here. The project names
// only the type of an unused field, so the sale receipt holds nothing.
namespace Inpos
{
    public class InposSaleReceipt { }
}
