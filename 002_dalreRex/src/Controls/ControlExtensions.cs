using System;
using System.Windows.Forms;

namespace dalreRex
{
    public static class ControlExtensions
    {
        /// <summary>Runs the action on the control's UI thread; does nothing once the control is disposed.</summary>
        public static void SafeInvoke(this Control control, Action action)
        {
            if (control == null || action == null || control.IsDisposed) return;
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
