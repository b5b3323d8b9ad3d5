// Stand-in for the Verifone D10/P400 payment-terminal SDK (D10IntegrationLib). The device is not
// reached. Only what the main window calls: CommunicationManager.GetInstance().Close().
namespace D10IntegrationLib.Communication
{
    public class CommunicationManager
    {
        private static CommunicationManager instance;

        private CommunicationManager()
        {
        }

        public static CommunicationManager GetInstance()
        {
            if (instance == null) instance = new CommunicationManager();
            return instance;
        }

        /// <summary>Closes the connection to the terminal; nothing is open here.</summary>
        public void Close()
        {
        }
    }
}
