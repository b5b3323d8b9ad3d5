// Stand-in for TaskbarHide (hides/shows the Windows shell taskbar). The host's taskbar is not
// touched here: the stand-in keeps whether it was asked to show or hide it.
namespace TaskbarHide
{
    public static class Taskbar
    {
        /// <summary>False after Hide(), true after Show().</summary>
        public static bool Visible { get; private set; } = true;

        public static void Show()
        {
            Visible = true;
        }

        public static void Hide()
        {
            Visible = false;
        }
    }
}
