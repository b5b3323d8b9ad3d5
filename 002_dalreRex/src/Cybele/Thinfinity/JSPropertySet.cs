/*
 * Delegate matching IJSBinding.Set: takes the parent IJSObject and an IJSProperty.
 */
namespace Cybele.Thinfinity
{
    public delegate void JSPropertySet(IJSObject Parent, IJSProperty Prop);
}
