namespace dalreRex
{
    public sealed class UIElements
    {
        public frmProgress uiTaskProgress;
        private static UIElements instance;
        private UIElements()
        {
            uiTaskProgress = new frmProgress();

        }
        /// <summary>
        /// The first access creates the progress window, so make that access from the UI thread
        /// that will own the form.
        /// </summary>
        public static UIElements Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UIElements();
                }
                return instance;
            }
        }
    }
}
