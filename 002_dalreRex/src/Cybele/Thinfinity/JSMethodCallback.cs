/*
 * Delegate matching IJSCallback.Callback: takes the parent IJSObject and an IJSMethod.
 */
namespace Cybele.Thinfinity
{
    public delegate void JSMethodCallback(IJSObject Parent, IJSMethod Method);
}
