using System;
using System.Windows.Forms;

namespace ToastNotifications
{
    /// <summary>
    /// Shows and hides a form with a Win32 window animation (AnimateWindow). Where that call is
    /// not available the form simply appears and disappears.
    /// </summary>
    public sealed class FormAnimator
    {
        public enum AnimationMethod
        {
            Roll = 0x0,
            Center = 0x10,
            Slide = 0x40000,
            Blend = 0x80000
        }

        [Flags]
        public enum AnimationDirection
        {
            Right = 0x1,
            Left = 0x2,
            Down = 0x4,
            Up = 0x8
        }

        private const int AW_HIDE = 0x10000;
        private const int AW_ACTIVATE = 0x20000;

        private readonly Form _form;
        public AnimationMethod Method { get; set; }
        public AnimationDirection Direction { get; set; }
        public int Duration { get; set; }

        public FormAnimator(Form form, AnimationMethod method, AnimationDirection direction, int duration)
        {
            _form = form;
            Method = method;
            Direction = direction;
            Duration = duration;
            _form.Load += Form_Load;
            _form.FormClosing += Form_Closing;
        }

        private int Flags(bool hide)
        {
            int flags = (int)Method;
            // Blend and Center take no direction.
            if (Method == AnimationMethod.Roll || Method == AnimationMethod.Slide) flags |= (int)Direction;
            return flags | (hide ? AW_HIDE : AW_ACTIVATE);
        }

        private void Animate(bool hide)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            try
            {
                NativeMethods.AnimateWindow(_form.Handle, Duration, Flags(hide));
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Animate(false);
        }

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel) Animate(true);
        }
    }
}
