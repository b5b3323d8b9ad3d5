namespace dalreRex
{
    public sealed class UIElements
    {
        public frmTaskProgress uiTaskProgress;
        private static UIElements instance;
        private UIElements()
        {
            uiTaskProgress = new frmTaskProgress();

        }
        /// <summary>
        /// The first access creates the frmTaskProgress, so make that access from the UI thread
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
