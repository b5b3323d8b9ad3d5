/*
 * Drives a fiscal cash register through the GMPSmartDLL and Json_GMPSmartDLL wrappers, turning the
 * device's numeric result codes into the int or string results the callers expect ("-1" or -1 for
 * failure). YazarKasaBaglan has to run first: it creates the unique-id dictionary and the helper
 * classes, picks the first interface as CurrentInterface, echoes and pairs with the device, and
 * opens a transaction. A receipt then follows YazarKasaBelgeBaslat or StartTicket, YazarKasaSatis
 * for each item, optional discount and subtotal, YazarKasaTahsilat (which calls GetPayment), and
 * finally YazarKasaBelgeKapat. Every step uses the single static ActiveTransactionHandle.
 * AddTrxHandles and DeleteTrxHandles set and clear that handle and mirror it as child nodes of the
 * interface in m_treeHandleList. A separate batch path encodes commands as hex rows in
 * m_listBatchCommand, packs them into tag-length-value buffers and sends them with
 * FP3_MultipleCommand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GmpSampleSim;
using System.Management;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using static YazarKasaDll.YazarKasa;

namespace YazarKasaDll
{
    public class Ingenico
    {
        private bool ACTIVATE_PING = false;
        private int numberOfTotalRecordsReceived = 0;
        /// <summary>
        /// Static, so every instance shares it. YazarKasaBaglan sets it to the first interface
        /// handle found, and almost every device call passes it as the target interface.
        /// </summary>
        public static uint CurrentInterface;
        /// <summary>
        /// Static handle of the open transaction, where 0 means none is open. StartTicket calls
        /// FP3_Start only while it is 0. AddTrxHandles overwrites it on every start, and
        /// DeleteTrxHandles resets it to 0 when the matching node is removed.
        /// </summary>
        public static ulong ActiveTransactionHandle;
        /// <summary>
        /// GMP_GetDllVersion fills this in YazarKasaBaglan, which then compares its decoded text
        /// against the minimum version string.
        /// </summary>
        public byte[] m_dllVersion = new byte[24];
        public ulong ACTIVE_TRX_HANDLE { get { return ActiveTransactionHandle; } set { ActiveTransactionHandle = value; } }
        /// <summary>
        /// Maps each interface to the 24-byte unique id passed to FP3_Start. The dictionary is
        /// created only in YazarKasaBaglan, so the id helpers below need that call to have run
        /// first.
        /// </summary>
        Dictionary<uint, byte[]> TransactionUniqueIdList;
        /// <summary>
        /// Exchange tables keyed by interface. GetCurrency adds an entry only when the interface
        /// has none yet, so the first table read for an interface stays stored.
        /// </summary>
        Dictionary<uint, GmpSampleSim.ST_EXCHANGE[]> TransactionExchangeList;
        /// <summary>
        /// The cheque branch of YazarKasaTahsilat reads these through Convert.ToUInt16, which turns
        /// a null string into 0 and throws on non-numeric text.
        /// </summary>
        private string KampanyaName, KampanyaBkmId, KampanyaCustomerId, KampanyaServiceId;
        /// <summary>
        /// Optional signature for FP3_Start. Its length is passed as 0 while it is null.
        /// </summary>
        byte[] TsmSign = null;
        /// <summary>
        /// Passed to every FP3_Start call. 0 labels a transaction node "FG" and any other value
        /// labels it "BG" in AddTrxHandles.
        /// </summary>
        public byte isBackground;
        /// <summary>
        /// YazarKasaTahsilat sets this to PAYMENT_CEK before it builds the cheque payment request.
        /// </summary>
        EPaymentTypes m_PaymentType = new EPaymentTypes();
        List<ST_ITEM> stItemList = new List<ST_ITEM>();

        private ParserClass parsClass;
        private DisplayClass dispClass;
        private ErrorClass errClass;

        private DataTable table { get { return m_dataTable; } set { m_dataTable = value; } }

        public enum AdjustmentType : SByte
        {
            Fee = 0,
            PercentFee = 1,
            Discount = 2,
            PercentDiscount = 3,
        }

        private int numberOfTotalDepartments = 0;
        private int numberOfTotalTaxRates = 0;

        private ST_DEPARTMENT[] stDepartments;
        public static ST_TAX_RATE[] stTaxRatesForStart = new ST_TAX_RATE[8];
        public static ST_TAX_RATE[] stTaxRatesTmp = new ST_TAX_RATE[8];
        private ST_TAX_RATE[] stTaxRates;
        public static ST_DEPARTMENT[] stDepartmentsForStart = new ST_DEPARTMENT[12];
        public static ST_DEPARTMENT[] stDepartmentsTmp = new ST_DEPARTMENT[12];
        private ContextMenu mnu = new ContextMenu();
        private ST_GMP_PAIR_RESP pairingResp;
        private DataTable m_dataTable;

        public CheckBox m_rbBatchMode = new CheckBox();
        /// <summary>
        /// The third subitem of each row holds the hex string built by AddIntoCommandBatch: 4 tag
        /// bytes, 2 length bytes, then the payload. After a successful batch, ProcessBatchCommand
        /// overwrites that text with result messages.
        /// </summary>
        public ListView m_listBatchCommand = new ListView();
        /// <summary>
        /// Root nodes are interfaces, tagged with their uint handle. Their child nodes are
        /// transactions, tagged with a ulong handle and labelled with the handle in hex plus FG or
        /// BG.
        /// </summary>
        private TreeView m_treeHandleList = new TreeView();

        /// <summary>
        /// Returns true without querying the device or the interface list.
        /// </summary>
        public bool ConnectionIsOpen()
        {
            return true;
        }


        enum FiscalCmd
        {
            LAST_Z_INFO,
            LAST_RECEIPT_INFO,
            DRAWER_INFO
        }

        /// <summary>
        /// Resolves the local host name and returns the last IPv4 address in its list, because each
        /// match overwrites the one before. Returns "?" when the host has no IPv4 address.
        /// </summary>
        private string GetIPAddress()
        {
            System.Net.IPHostEntry Host;
            string Hostip = "?";
            Host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (System.Net.IPAddress ip in Host.AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    Hostip = ip.ToString();
                }
            }
            return Hostip;
        }

        /// <summary>
        /// Queries WMI for baseboard objects and returns the SerialNumber of the last one
        /// enumerated. Returns an empty string when the query yields nothing.
        /// </summary>
        private string GetMBId()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            ManagementObjectCollection collection = searcher.Get();
            String serialNumber = "";

            foreach (ManagementObject obj in collection)
            {
                serialNumber = (string)obj["SerialNumber"];
            }
            return serialNumber;
        }

        /// <summary>
        /// Runs Setup with an empty argument before every entry and always writes at error level,
        /// so informational events such as a closed connection are also logged as errors.
        /// </summary>
        public void Log(string log)
        {
            LorvilioLogger.Setup("");
            LorvilioLogger.Error(log);
        }
        public void Log()
        {
        }
        /// <summary>
        /// Closes whatever transaction handle is active. A device error is only passed to
        /// HandleErrorCode, so the method still returns 0. Only an exception, for example from a
        /// missing DLL, yields -1.
        /// </summary>
        public int YazarKasaBaglantiKapat()
        {
            try
            {
                uint errorCode = 0xF00B;
                ulong TransactionHandle = GetTransactionHandle(CurrentInterface);
                // The handle is not unregistered here, so ACTIVE_TRX_HANDLE keeps its value after
                // the close.
                errorCode = GmpSampleSim.GMPSmartDLL.FP3_Close(CurrentInterface, TransactionHandle, 10000);
                HandleErrorCode(errorCode);
                Log("Bağlantı Kapatıldı");
                return 0;
            }
            catch (Exception e)
            {
                Log("Hata: Bağlantı Kapatılamadı: " + e.Message);
                return -1;
            }

        }


        /// <summary>
        /// Returns -1 without sending anything to the device.
        /// </summary>
        public int YazarKasaAciklamaYaz(string txtdesc)
        {
            return -1;
        }

        public int YazarKasaXPrintEJReport()
        {
            uint res;


            ST_FUNCTION_PARAMETERS parameters = new ST_FUNCTION_PARAMETERS();
            // The report call takes the supervisor password from these parameters. Only this field
            // is filled and the rest keep their defaults.
            parameters.Password.supervisor = "0000";

            // Report selector 3 is used here and 2 in YazarKasaZPrintEJReport. Any non-zero device
            // code collapses to -1, so callers cannot see which error occurred.
            res = GmpSampleSim.Json_GMPSmartDLL.FP3_FunctionReports(Ingenico.CurrentInterface, 3, ref parameters, 120000);
            if (res == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns -1 without stopping any device operation.
        /// </summary>
        public int YazarKasaIslemDurdur()
        {
            return -1;
        }

        public int YazarKasaZPrintEJReport()
        {
            uint res;


            ST_FUNCTION_PARAMETERS parameters = new ST_FUNCTION_PARAMETERS();
            parameters.Password.supervisor = "0000";

            // Same call as the X report except for selector 2.
            res = GmpSampleSim.Json_GMPSmartDLL.FP3_FunctionReports(Ingenico.CurrentInterface, 2, ref parameters, 120000);
            if (res == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Accepts the barcode and reports success without printing it.
        /// </summary>
        public int YazarKasaBarkodYaz(string Barcode)
        {
            return 0;
        }

        /// <summary>
        /// Returns an empty string without contacting the device. The date-and-time variant below
        /// does the same.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirZNoFisNo(int Zno, int Fisno)
        {
            return "";
        }

        public string YazarKasaBelgeKopyaYazdirTarihSaat(string TarihSaat)
        {
            return "";
        }
        /// <summary>
        /// Returns an empty string rather than a document number.
        /// </summary>
        public string YazarKasaSonBelgeNoIste()
        {
         
            return "";

        }

        /// <summary>
        /// Reports true for any Z and receipt number without contacting the device. The paper check
        /// below also returns true unconditionally.
        /// </summary>
        public bool YazarKasaBelgeIste(string ZNo, string FisNo)
        {

            return true;
        }

        public bool YazarKasaKagitKontrol()
        {

            return true;
        }

        /// <summary>
        /// Passes every code, 0 included, to DisplayErrorMessage. Only code 0x90D triggers
        /// recovery: it starts a spare transaction with the stored unique id and signature, and if
        /// that start answers 0x820 it reloads the open ticket. A second message is then shown for
        /// the recovery result.
        /// </summary>
        public void HandleErrorCode(uint errorCode)
        {
            ulong hTrx_spare = 0;

            ErrorClass.DisplayErrorMessage(errorCode);

            if (errorCode == 0x90D)
            {
                errorCode = GMPSmartDLL.FP3_Start(Ingenico.CurrentInterface, ref hTrx_spare, isBackground, GetUniqueIdByInterface(Ingenico.CurrentInterface), 24, TsmSign, (TsmSign == null ? 0 : TsmSign.Length), null, 0, 10000);

                // This runs even when the spare start fails, and it makes the spare handle the
                // active one. That ordering matters, because ReloadTransaction reads
                // ACTIVE_TRX_HANDLE.
                AddTrxHandles(Ingenico.CurrentInterface, hTrx_spare, isBackground);
                if (errorCode == 0x820)
                    errorCode = ReloadTransaction();
                ErrorClass.DisplayErrorMessage(errorCode);
            }
        }

        /// <summary>
        /// Returns a new 24-byte buffer, so callers cannot change the stored id through it. An
        /// interface with no entry gets the buffer exactly as allocated.
        /// </summary>
        private byte[] GetUniqueIdByInterface(uint InterfaceHandle)
        {
            byte[] UniqueId = new byte[24];
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
                Array.Copy(TransactionUniqueIdList[InterfaceHandle], UniqueId, 24);

            return UniqueId;
        }

        /// <summary>
        /// Stores the caller's array reference itself, not a copy, so later writes to that array
        /// change the stored id.
        /// </summary>
        private void SetUniqueIdByInterface(uint InterfaceHandle, byte[] UniqueId)
        {
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
            {
                TransactionUniqueIdList[InterfaceHandle] = UniqueId;
            }
            else
            {
                TransactionUniqueIdList.Add(InterfaceHandle, UniqueId);
            }
        }

        /// <summary>
        /// Zeroes the stored bytes in place and keeps the entry, so GetUniqueIdByInterface still
        /// returns 24 bytes afterwards. StartTicket calls this before non-sale tickets,
        /// YazarKasaSatis on 0x81D, and YazarKasaBelgeKapat before closing.
        /// </summary>
        private void ClearTransactionUniqueId(uint InterfaceHandle)
        {
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
                Array.Clear(TransactionUniqueIdList[InterfaceHandle], 0, 24);
        }

        /// <summary>
        /// Reads up to 10 exchange records from the device and caches the array for the current
        /// interface. It then formats one display string per received record. The method's result
        /// is the device error code.
        /// </summary>
        private uint GetCurrency()
        {
            uint errorCode;
            int numberOfRecordsReceived = 0;
            ST_EXCHANGE[] listExchanges = new ST_EXCHANGE[10];
            int pNumberOfExchanges = 0;

            errorCode = GmpSampleSim.Json_GMPSmartDLL.FP3_GetExchangeTable(Ingenico.CurrentInterface, ref pNumberOfExchanges, ref numberOfRecordsReceived, ref listExchanges, 10);
           
            // The cache entry is added before the error check, so a failed read can still leave an
            // array stored for this interface.
            if (!TransactionExchangeList.ContainsKey(CurrentInterface))
                TransactionExchangeList.Add(CurrentInterface, listExchanges);
            
            if (errorCode != (uint)ErrorClass.eErrorCodes.Error_NoError)
            {
                HandleErrorCode(errorCode);
                return errorCode;
            }

            for (int i = 0; i < numberOfRecordsReceived; i++)
            {
                string strTemp = "";
                switch (listExchanges[i].prefix)
                {
                    case "USD": strTemp += "840 > "; break;
                    case "EUR": strTemp += "978 > "; break;
                    case "JPY": strTemp += "826 > "; break;
                    default: strTemp += "000 > "; break;
                }
                // rate holds hundredths. For example, rate 3475 gives "34.75TL", and rate 5 gives
                // "0.05TL" because the remainder is padded to two digits.
                strTemp += string.Format("{0} 1{1}  = {2}.{3}TL", listExchanges[i].prefix, listExchanges[i].sign, listExchanges[i].rate / 100, (listExchanges[i].rate % 100).ToString().PadLeft(2, '0'));
            }

            return errorCode;
        }

        /// <summary>
        /// The connection sequence is: version check, interface discovery, echo, pairing, then
        /// FP3_Start with a fixed unique id. An echo or pairing failure returns GenelHata, and any
        /// exception is logged and also returns GenelHata.
        /// </summary>
        public YazarKasa.HataKod YazarKasaBaglan(String IP, int Port, string KasaSicilNo)
        {
            try
            {
                // Replaces the unique-id dictionary on each connect, so ids stored by an earlier
                // session are dropped.
                TransactionUniqueIdList = new Dictionary<uint, byte[]>();
                parsClass = new ParserClass();
                dispClass = new DisplayClass();
                errClass = new ErrorClass();

                Localization.Culture = new CultureInfo("tr-TR");
                LocalizationClass localize = new LocalizationClass();

                // A non-zero result, or a version string that sorts below the minimum, only shows
                // a message box. The connection attempt continues either way.
                uint errorCode = GMPSmartDLL.GMP_GetDllVersion(m_dllVersion);
                if (errorCode != 0)
                {
                    MessageBox.Show("Uncompatible DLL Version.\n" + "Dll Version Expected (minimum): " + "1602030800" + "\nDll Version Found : " + GMP_Tools.SetEncoding(m_dllVersion), "ERROR", MessageBoxButtons.OK);
                }
                else
                {
                    if (string.Compare(GMP_Tools.SetEncoding(m_dllVersion), "1602030800") < 0)
                    {
                        MessageBox.Show("Uncompatible DLL Version.\n" + "Dll Version Expected (minimum): " + "1602030800" + "\nDll Version Found : " + GMP_Tools.SetEncoding(m_dllVersion), "ERROR", MessageBoxButtons.OK);
                    }
                }

                uint[] listInterfaces = new uint[20];

                // The return value is the number of handles written, capped by the 20-slot buffer
                // passed in. Only that many entries are read below.
                uint nbInterfaces = GMPSmartDLL.FP3_GetInterfaceHandleList(listInterfaces, (uint)listInterfaces.Length);

                for (uint i = 0; i < nbInterfaces; i++)
                {
                    // Get interface Name
                    byte[] portName = new byte[64];
                    GMPSmartDLL.FP3_GetInterfaceID(listInterfaces[i], portName, (uint)portName.Length);
                    // The label is the handle as eight hex digits, a dash, then the port name.
                    // Handle 0x1A, for example, gives "0000001A-" followed by the name.
                    string nodeText = listInterfaces[i].ToString("X8") + "-" + GMP_Tools.SetEncoding(portName);

                    TreeNode node = new TreeNode(nodeText);
                    node.Tag = listInterfaces[i];
                    m_treeHandleList.Nodes.Add(node);
                }

                // The first interface becomes current. If none were found, Nodes[0] throws and the
                // catch returns GenelHata.
                m_treeHandleList.SelectedNode = m_treeHandleList.Nodes[0];
                CurrentInterface = listInterfaces[0];

                string time = DateTime.Now.ToString("HH:mm:ss");
                string date = DateTime.Now.ToString("dd.MM.yy");

                ST_ECHO stEcho = new ST_ECHO();
                ST_GMP_PAIR stPair = new ST_GMP_PAIR();
                ulong hTransaction;

                // Pairing is attempted only after the echo succeeds. stEcho is kept so that
                // DisplayEcrStatus can show it together with the pairing response.
                errorCode = Json_GMPSmartDLL.FP3_Echo(Ingenico.CurrentInterface, ref stEcho, 10000);
                if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                {
                    HandleErrorCode(errorCode);
                    return YazarKasa.HataKod.GenelHata;
                    
                }

                // Timeout NOK olusa pair'e gitme.
                stPair.szExternalDeviceBrand = "INGENICO";
                stPair.szExternalDeviceModel = "IWE280";
                stPair.szExternalDeviceSerialNumber = "12344567";
                stPair.szEcrSerialNumber = "JHWE20000079";
                stPair.szProcOrderNumber = "000001";
                // Removes the separators from the dd.MM.yy and HH:mm:ss strings by taking the
                // characters at 0-1, 3-4 and 6-7, which yields ddMMyy and HHmmss.
                stPair.szProcDate = date.Substring(0, 2) + date.Substring(3, 2) + date.Substring(6, 2);
                stPair.szProcTime = time.Substring(0, 2) + time.Substring(3, 2) + time.Substring(6, 2);

                // The response goes into the pairingResp field, so it remains available after this
                // method returns.
                errorCode = Json_GMPSmartDLL.FP3_StartPairingInit(Ingenico.CurrentInterface, ref stPair, ref pairingResp, 10000);
                if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                {
                    HandleErrorCode(errorCode);

                    return YazarKasa.HataKod.GenelHata;
                }

                ParserClass.DisplayEcrStatus(pairingResp, stEcho);

                hTransaction = 0;
                // This fixed 24-byte id is passed only to this first start. Later starts use the
                // per-interface id from TransactionUniqueIdList.
                byte[] uniqueId = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF
                    , 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                errorCode = GMPSmartDLL.FP3_Start(Ingenico.CurrentInterface, ref hTransaction, isBackground, uniqueId, (int)uniqueId.Length, null, 0, null, 0, 10000);

                // The handle written by FP3_Start is registered as active whatever code the start
                // returned.
                AddTrxHandles(CurrentInterface, hTransaction, isBackground);



                // Only 0x820 gets extra handling here. It voids and closes the open ticket, and
                // the method reports Calisiyor regardless of that outcome.
                if (errorCode == 0x820)
                    OnBnClickedButtonVoidAll();
                
                return YazarKasa.HataKod.Calisiyor;
            }
            catch (Exception e)
            {
                Log("Hata: Bağlantı Kurulamadı: " + e.Message);
                return YazarKasa.HataKod.GenelHata;
            }
        }


        /// <summary>
        /// Voids every item on the active transaction, closes it and unregisters it, so
        /// ACTIVE_TRX_HANDLE drops to 0. A failure in the void or the close returns early and
        /// leaves the handle registered.
        /// </summary>
        private uint OnBnClickedButtonVoidAll()
        {
            uint errorCode = 0;

            ST_TICKET stTicketReq_R = new ST_TICKET();
            errorCode = GmpSampleSim.Json_GMPSmartDLL.FP3_VoidAll(Ingenico.CurrentInterface, GetTransactionHandle(Ingenico.CurrentInterface), ref stTicketReq_R, 10000);

            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
            {
                HandleErrorCode(errorCode);
                return errorCode;
            }

            errorCode = GMPSmartDLL.FP3_Close(Ingenico.CurrentInterface, GetTransactionHandle(Ingenico.CurrentInterface), 10000);
            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
            {
                HandleErrorCode(errorCode);
                return errorCode;
            }
            // GetTransactionHandle is read before the delete, which is how the handle that was
            // just closed gets matched and cleared.
            DeleteTrxHandles(CurrentInterface, GetTransactionHandle(CurrentInterface));
            // Runs on success too, so the display receives code 0.
            HandleErrorCode(errorCode);
            return errorCode;
        }

        /// <summary>
        /// Returns the single shared ACTIVE_TRX_HANDLE whatever interface is passed in.
        /// </summary>
        private ulong GetTransactionHandle(uint InterfaceHandle)
        {
            return ACTIVE_TRX_HANDLE;
        }

        /// <summary>
        /// Re-reads the option flags, then the ticket of the active transaction. The ticket data
        /// stays local, so the only result is the first failing code, or 0.
        /// </summary>
        private uint ReloadTransaction()
        {
            uint errorCode = 0;

            ST_TICKET stTicketReq_R = new ST_TICKET();
            ulong flags = 0;
            errorCode = GMPSmartDLL.FP3_OptionFlags(Ingenico.CurrentInterface, GetTransactionHandle(Ingenico.CurrentInterface), ref flags, 7, 0, 10000);
            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                return errorCode;

            errorCode = Json_GMPSmartDLL.FP3_GetTicket(Ingenico.CurrentInterface, GetTransactionHandle(Ingenico.CurrentInterface), ref stTicketReq_R, 10000);

            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                return errorCode;
            
            return errorCode;
        }
        /// <summary>
        /// This method and the two below accept their arguments and return 0 without any device
        /// call.
        /// </summary>
        public int YazarKasaParaAldi(double Tutar)
        {
            return 0;
        }
        public int YazarKasaParaVerdi(double Tutar)
        {
            return 0;
        }
        public int YazarKasaKasiyerGiris(int KasiyerId, string password)
        {
            return 0;
        }
        /// <summary>
        /// Returns an empty string without querying the device.
        /// </summary>
        public string YazarKasaBelgeBilgi()
        {

            return "";
        }

        /// <summary>
        /// Opens a ticket of the given type unless a transaction is already active. For a new
        /// ticket it writes the header and reads the option flags. On any failure it shows the
        /// error, closes the active handle, and unregisters it if the close succeeded.
        /// </summary>
        private uint StartTicket(TTicketType ticketType)
        {
            ulong hTransaction = 0;
            uint errorCode = 0;
            bool ticketAlreadyStarted = false;

            // this part to handle already started request
            while (true)
            {
                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    // Sale tickets keep the stored unique id, while every other ticket type starts
                    // from a zeroed id.
                    if(ticketType != TTicketType.TProcessSale)
                        ClearTransactionUniqueId(CurrentInterface);
                    
                    // Fixed reference bytes passed to FP3_Start together with their length.
                    byte[] TxnReference = { 0x74, 0x65, 0x73, 0x74, 0x64, 0x61, 0x74, 0x61 };
                    errorCode = GMPSmartDLL.FP3_Start(Ingenico.CurrentInterface, ref hTransaction, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, (TsmSign == null ? 0 : TsmSign.Length), TxnReference, TxnReference.Length, 10000);
                    AddTrxHandles(CurrentInterface, hTransaction, isBackground);

                    // On 0x820 the open ticket is voided and the loop tries again. If that void
                    // fails, the handle stays non-zero, so the next pass takes the already-started
                    // branch and leaves the loop.
                    if (errorCode != 0x820)
                    {
                        // OK
                        break;
                    }
                    else
                    {
                        OnBnClickedButtonVoidAll();
                    }
                }
                else
                {
                    ticketAlreadyStarted = true;
                    break;
                }
            }

            // Header and option flags are sent only for a ticket started in this call. A ticket
            // that was already open keeps its existing header.
            if (!ticketAlreadyStarted)
            {
                if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                    errorCode = GMPSmartDLL.FP3_TicketHeader(Ingenico.CurrentInterface, GetTransactionHandle(Ingenico.CurrentInterface), ticketType, 10000);

                if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                {
                    // Check that what we present to customer is OK (with decimal sign)
                    ulong Flags = 0;
                    errorCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref Flags, 7, 0, 10000);
                }
            }

            // When a ticket was already open, errorCode is still 0 here, so this cleanup runs only
            // after a failed start, header or flags call.
            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
            {
                HandleErrorCode(errorCode);

                ulong hTrx = GetTransactionHandle(Ingenico.CurrentInterface);

                uint otherErrorCode = GMPSmartDLL.FP3_Close(Ingenico.CurrentInterface, hTrx, 10000);
                if (otherErrorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                    DeleteTrxHandles(CurrentInterface, hTrx);
            }

            return errorCode;
        }

        /// <summary>
        /// Copies the Encoding.Default bytes of str into arr, counting str.Length bytes. arrLen is
        /// a value parameter and is overwritten at once, so the caller's length has no effect. For
        /// example, "123123123" fills the first 9 bytes, and an arr shorter than that makes
        /// Array.Copy throw.
        /// </summary>
        public static void ConvertAscToBcdArray(string str, ref byte[] arr, int arrLen)
        {
            arrLen = str.Length;

            System.Text.Encoding bythiEdestekliEncoding = System.Text.Encoding.Default; //Bu Encoding ile UTF-8 oldugu ascii den gelse dahi yanlis deger dondurmuyor
            System.Text.Encoding asciiEncoding = System.Text.Encoding.ASCII;  //Ascii ile direk getbytes istendigi halde ayni deger donmdu egitim db PATIKARPET gibi ascii de bulunmayan deger varsa yanlis deger donderiyor

            Array.Copy(bythiEdestekliEncoding.GetBytes(str), 0, arr, 0, str.Length);
        }

        /// <summary>
        /// Always makes hTrx the active handle, even when hInt has no node. Under a matching
        /// interface node it adds a child labelled in hex: handle 5 in the foreground becomes "05
        /// FG".
        /// </summary>
        private void AddTrxHandles(uint hInt, ulong hTrx, byte IsBackGround)
        {
            ACTIVE_TRX_HANDLE = hTrx;
            foreach (TreeNode node in m_treeHandleList.Nodes)
            {
                if ((uint)node.Tag == hInt)
                {
                    if (IsBackGround == 0)
                    {
                        TreeNode nodeTrx = node.Nodes.Add(hTrx.ToString("X2") + " FG");
                        nodeTrx.Tag = hTrx;
                    }
                    else
                    {
                        TreeNode nodeTrx = node.Nodes.Add(hTrx.ToString("X2") + " BG");
                        nodeTrx.Tag = hTrx;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the first child of the matching interface node whose tag equals hTrx. The active
        /// handle is reset only when that interface is current and the handle matches, so a handle
        /// missing from the tree stays active.
        /// </summary>
        private void DeleteTrxHandles(uint hInt, ulong hTrx)
        {
            foreach (TreeNode node in m_treeHandleList.Nodes)
            {
                if ((uint)node.Tag == hInt)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        if ((ulong)child.Tag == hTrx)
                        {
                            node.Nodes.Remove(child);
                            if (CurrentInterface == hInt)
                            {
                                if (ACTIVE_TRX_HANDLE == hTrx)
                                    ACTIVE_TRX_HANDLE = 0;
                            }
                            break;
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Returns "-1" when the printer handle is 0. Otherwise it starts a ticket, an invoice for
        /// Fatura and a sale otherwise, and reads the ticket back. The result text comes from
        /// FP3_GetTicket: "ZNo|FNo" on success, the code as decimal text for 0x925 ("2341"), and
        /// "-1" for any other failure.
        /// </summary>
        public string YazarKasaBelgeBaslat(YazarKasa.BelgeTipi BT, BelgeBaslatInfo BBI)
        {
           
            uint errorCode = 0; 

            if (GmpSampleSim.GMPSmartDLL.FiscalPrinter_GetHandle() == 0)
                return "-1";

            TTicketType ticketType = TTicketType.TProcessSale;
            if (BT == YazarKasa.BelgeTipi.Fatura)
            {
                ticketType = TTicketType.TInvoice;

                ST_INVIOCE_INFO stInvoiceInfo = new ST_INVIOCE_INFO();
                if (BT == YazarKasa.BelgeTipi.Irsaliye)
                    stInvoiceInfo.flag |= 1;

                // The invoice number bytes only size the array here. ConvertAscToBcdArray then
                // overwrites its first 9 bytes, and throws if the invoice number is shorter than 9
                // characters.
                byte[] arrbyte = Encoding.ASCII.GetBytes(BBI.invoiceno);
                stInvoiceInfo.no = arrbyte;
                
                ConvertAscToBcdArray("123123123", ref stInvoiceInfo.no, stInvoiceInfo.no.Length);

                arrbyte = Encoding.ASCII.GetBytes(BBI.tckno);
                stInvoiceInfo.tck_no = arrbyte;
                
                ConvertAscToBcdArray("987987897", ref stInvoiceInfo.tck_no, stInvoiceInfo.tck_no.Length);

                DateTime dt = DateTime.Now;
                stInvoiceInfo.date = new byte[3];
                // Produces a six-digit ddMMyy string. Each two-digit pair is later read as hex, so
                // day 25 becomes byte 0x25.
                String tarih = dt.Day.ToString().PadLeft(2, '0') + dt.Month.ToString().PadLeft(2, '0') + dt.Year.ToString().Substring(2, 2).PadLeft(2, '0');

                ConvertStringToHexArray(tarih, ref stInvoiceInfo.date, stInvoiceInfo.date.Length);

                // After the reverse, the three bytes are in year, month, day order.
                Array.Reverse(stInvoiceInfo.date);
            }
            // The code StartTicket returns is not checked here. The GetTicket call below decides
            // the result.
            StartTicket(ticketType);

            ST_TICKET stTicketReq_R = new ST_TICKET();

            errorCode = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicketReq_R, 10000);
            if (errorCode == 0x925)
                return errorCode.ToString();
            else if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                return "-1";
            else
                return stTicketReq_R.ZNo +"|"+ stTicketReq_R.FNo;
        }

        /// <summary>
        /// Parses s two characters at a time as hex and copies the bytes to the front of
        /// Out_byteArr in input order. For example, "2503" gives {0x25, 0x03}. A trailing odd
        /// character is skipped, byteArrLen does not reach the caller, and a target that is too
        /// short throws.
        /// </summary>
        public static void ConvertStringToHexArray(string s, ref byte[] Out_byteArr, int byteArrLen)
        {
            byte[] bArray = new byte[s.Length / 2];
            for (int i = 0; i < bArray.Length; i++)
            {
                String subStr = s.Substring(i * 2, 2);
                bArray[i] = Convert.ToByte(subStr, 16);
            }
            byteArrLen = bArray.Length;
            Array.Copy(bArray, 0, Out_byteArr, 0, bArray.Length);
        }
        /// <summary>
        /// Sends one item sale and returns the receipt total as the device reports it, or "-1" on
        /// failure. The sale first ensures a ticket is open through StartTicket. When the device
        /// answers 0x81D, the transaction is closed with a zeroed id and the start and sale are
        /// tried again.
        /// </summary>
        public string YazarKasaSatis(YazarKasaSatisParam YKSP)
        {
            uint errorCode;
            uint pcount = 1;
            UInt16 pCurrency = 949;
            int deptIndex = (YKSP.Departman);
            byte unitType = 0;

            // The match is case-sensitive, so "kg" or "Kg" are treated as piece units with unit
            // type 0.
            if (YKSP.birim.Contains("KG") || YKSP.birim.Contains("KiLO") || YKSP.birim.Contains("KILO"))
                unitType = (byte)3;
            else
                unitType = (byte)0;

            // Weights are sent in thousandths with precision 3, so Miktar 1.25 becomes count 1250.
            // Piece counts are truncated by the cast, so 2.9 becomes 2.
            if (unitType == (byte)3)
                pcount = (uint)(YKSP.Miktar * 1000);
            else
                pcount = (uint)(YKSP.Miktar);
            
            ST_TICKET pTicket = new ST_TICKET();

            ST_ITEM tmpItem = new ST_ITEM();
            tmpItem.type = 1; //Sale
            tmpItem.subType = 0; //notused
            // Departman is 1-based and the device index is 0-based, so department 1 is sent as 0.
            // Departman 0 wraps the byte to 255.
            tmpItem.deptIndex = (byte)(YKSP.Departman - 1);
            // The price is sent in hundredths by truncation, so 12.5 becomes 1250.
            tmpItem.amount = (uint)(YKSP.Fiyat * 100);
            tmpItem.currency = pCurrency;
            tmpItem.count = pcount;
            tmpItem.unitType = unitType;
            tmpItem.pluPriceIndex = 0;
            if (unitType == (byte)3)
                tmpItem.countPrecition = 3;
            else
                tmpItem.countPrecition = 0;
            tmpItem.name = YKSP.UrunAdi;
            // Only a non-empty first note line is sent, and it goes in the barcode field. A null
            // ItemNoteLine1 throws at the Length check.
            if (YKSP.ItemNoteLine1.Length > 0)
                tmpItem.barcode = (YKSP.ItemNoteLine1);

            while (true)
            {
                errorCode = StartTicket(TTicketType.TProcessSale);
                if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                    return "-1";

                // The response ticket needs its first sale-info slot filled in before the sale
                // call.
                pTicket.SaleInfo[0] = new ST_SALEINFO();
                errorCode = Json_GMPSmartDLL.FP3_ItemSale(Ingenico.CurrentInterface, GetTransactionHandle(CurrentInterface), ref (tmpItem), ref (pTicket), 10000);
                if (errorCode == 0x81D)
                {
                    ClearTransactionUniqueId(CurrentInterface);
                    ulong hTrx_ = GetTransactionHandle(CurrentInterface);
                    // The handle stays registered when this close fails. The next StartTicket then
                    // sees a non-zero handle and skips FP3_Start.
                    uint errorCode_ = GMPSmartDLL.FP3_Close(Ingenico.CurrentInterface, hTrx_, 10000);
                    if (errorCode_ == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                        DeleteTrxHandles(CurrentInterface, hTrx_);
                }
                else break;
            }
            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
            {
                HandleErrorCode(errorCode);
                return "-1";
            }

            HandleErrorCode(errorCode);
            // Success also goes through HandleErrorCode, so code 0 is displayed. The total is the
            // raw integer from the ticket, with no decimal formatting.
            return pTicket.TotalReceiptAmount.ToString();
        }
        /// <summary>
        /// Returns the OptionFlags error code when that call fails. Otherwise it returns 0x200000
        /// when the ticket's TransactionFlags has that bit set, and 0 when the bit is clear or
        /// GetTicket fails.
        /// </summary>
        private uint GetReceiptOptionFlags(uint CurrentInterface)
        {
            uint errorCode;
            ulong pOptionFlags = 0;
            ST_TICKET stTicketReq_R =new ST_TICKET();
            
            errorCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref pOptionFlags, 7, 0, 10000);
            if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                return errorCode;

            errorCode = GmpSampleSim.Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicketReq_R, 10000);
            
            if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
            {
                return (stTicketReq_R.TransactionFlags & 0x200000);
            }

            return 0;
        }

        /// <summary>
        /// Sends the whole-receipt discount in hundredths, so 12.50 becomes 1250. A zero or
        /// negative value skips the device call and returns "" as success. An exception, including
        /// one from the int conversion, returns "-1".
        /// </summary>
        public string YazarKasaFisSonuIndirimiYap(decimal DiscountTotal)
        {
            try
            {
                uint errorCode = 0;
                ST_TICKET stTicketReq_R = new ST_TICKET();
                if (DiscountTotal>0)
                errorCode = GmpSampleSim.Json_GMPSmartDLL.FP3_Minus(CurrentInterface, GetTransactionHandle(CurrentInterface), (int)(DiscountTotal*100), "Toplam İndirim", ref stTicketReq_R, 0xFFFF, 10000);


                if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                {
                    return "";
                }
                HandleErrorCode(errorCode);
                return "-1";
            }
            catch
            {
                return "-1";
            }
        }

        public string YazarKasaJsonItemYazdir()
        {
            return "";
        }

        /// <summary>
        /// Handles two payment types. For Nakit, an optional cheque part is paid first as a
        /// separate request, then a cash request follows. For Kredi, the payment applications are
        /// read and an online payment request goes to the first application's BKM id. Only a 0 code
        /// from the last payment call returns "".
        /// </summary>
        public string YazarKasaTahsilat(YazarKasaTahsilatParam YKTP)
        {
            uint errorCode = 0;
            try
            {

                if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Nakit)
                {

                    uint PayAmount = 0;
                    ushort pCurrency = 949;

                    ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];

                    uint PayAmount_CEK = 0;
                    if (YKTP.Cek > 0)
                    {
                        // The cheque amount is sent in hundredths, so Cek 20 becomes 2000. A
                        // failed cheque payment returns "-1" before any cash is requested.
                        PayAmount = (uint)((YKTP.Tutar-YKTP.Cek) * 100);
                        PayAmount_CEK = (uint)(YKTP.Cek * 100);

                        #region TEKKART

                        m_PaymentType = EPaymentTypes.PAYMENT_CEK;

                        for (int i = 0; i < stPaymentRequest.Length; i++)
                        {
                            stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
                        }

                        stPaymentRequest[0].typeOfPayment = (uint)m_PaymentType;
                        stPaymentRequest[0].subtypeOfPayment = 0;
                        stPaymentRequest[0].payAmount = PayAmount_CEK;
                        stPaymentRequest[0].payAmountCurrencyCode = pCurrency;
                        stPaymentRequest[0].paymentName = "TEKKART";
                        stPaymentRequest[0].bankBkmId = Convert.ToUInt16(KampanyaBkmId);
                        stPaymentRequest[0].numberOfinstallments = 0;

                        stPaymentRequest[0].LoyaltyServiceId = Convert.ToUInt16(KampanyaServiceId);
                        stPaymentRequest[0].LoyaltyCustomerId = KampanyaCustomerId;

                        #endregion

                        errorCode = GetPayment(stPaymentRequest, 1, "");
                        if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                            return "-1";
                    }
                    if (pCurrency == 0)
                        pCurrency = 949;

                    // PayAmount is recomputed from Tutar here, in hundredths, so Tutar 45.90
                    // becomes 4590.
                    PayAmount = (uint)(YKTP.Tutar * 100);

                    // The request slot is replaced with a fresh object, so no cheque fields carry
                    // over into the cash request.
                    for (int i = 0; i < stPaymentRequest.Length; i++)
                    {
                        stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
                    }
                    stPaymentRequest[0].typeOfPayment = (uint)EPaymentTypes.PAYMENT_CASH;
                    stPaymentRequest[0].subtypeOfPayment = 0;
                    stPaymentRequest[0].payAmount = PayAmount;
                    stPaymentRequest[0].payAmountCurrencyCode = pCurrency;

                    errorCode = GetPayment(stPaymentRequest, 1, YKTP.FisSonuMesaji);

                    if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                        return "";
                    else
                        return "-1";
                    
                }
                else if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Kredi)
                {

                    Byte numberOfPaymentApp = 0;
                    Byte selectedApp = 0;
                    ST_PAYMENT_APPLICATION_INFO[] stPaymentAppInfo = new ST_PAYMENT_APPLICATION_INFO[24];

                    uint PayAmount = 0;
                    UInt16 pCurrency = 949;
                    // Fills up to 24 application entries and reports how many exist and which one
                    // is selected. A device error is shown, and its code makes the method return
                    // "-1".
                    errorCode = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(Ingenico.CurrentInterface, ref numberOfPaymentApp, ref selectedApp, ref stPaymentAppInfo, 24);
                    if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                    {
                        HandleErrorCode(errorCode);
                    }
                    else if (selectedApp == 0)
                    {
                        MessageBox.Show(Localization.PaymentAppNotFound, Localization.Error, MessageBoxButtons.OK);
                    }
                    else
                    {                       
                        ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];

                        #region ONLINE ODEME

                        for (int i = 0; i < stPaymentRequest.Length; i++)
                        {
                            stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
                        }
                        
                        if (pCurrency == 0)
                            pCurrency = 949;

                        PayAmount = (uint)(YKTP.Tutar * 100);

                        // Construct Payment Request
                        stPaymentRequest[0].subtypeOfPayment = 0;
                        int amountValue = 0;
                        
                        int amountBonusValue = 0;
                        
                        stPaymentRequest[0].typeOfPayment = (uint)EPaymentTypes.PAYMENT_ONLINE;
                        // Required
                        stPaymentRequest[0].payAmount = PayAmount;
                        stPaymentRequest[0].payAmountBonus = (uint)amountBonusValue;
                        stPaymentRequest[0].payAmountCurrencyCode = pCurrency;

                        ST_PAYMENT_APPLICATION_INFO applicationInfo = stPaymentAppInfo[0];

                        // Entries the call did not fill can still be null, in which case the
                        // request carries BKM id 0.
                        if (applicationInfo == null)
                            stPaymentRequest[0].bankBkmId = 0;
                        else
                            stPaymentRequest[0].bankBkmId = applicationInfo.u16BKMId;

                        // Only for PAYMENT_ONLINE & PAYMENT_MULTI
                        stPaymentRequest[0].numberOfinstallments = (ushort)amountValue;

                        // If set and PAYMENT_ONLINE & PAYMENT_MULTI
                        stPaymentRequest[0].transactionFlag = 0;

                        // Fixed descriptive text is sent as raw data, with its byte length stored
                        // alongside it.
                        stPaymentRequest[0].rawData = Encoding.Default.GetBytes("RawData from external application for the payment application");
                        stPaymentRequest[0].rawDataLen = (ushort)stPaymentRequest[0].rawData.Length;


                        #endregion

                        errorCode = GetPayment(stPaymentRequest, 1, YKTP.FisSonuMesaji);
                    }
                }
                if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                    return "";
                else
                    return "-1";
            }
            catch
            {
                return "-1";
            }
        }

        /// <summary>
        /// Asks the device for the subtotal and returns "amount|payment" using the raw integer
        /// fields, or "-1" on a device error or exception. For example, 1250 due with 1000 paid
        /// gives "1250|1000".
        /// </summary>
        public string YazarKasaAraToplam()
        {
            try
            {
                uint errorCode;
                ST_TICKET stTicketReq_R = new ST_TICKET();
                errorCode = Json_GMPSmartDLL.FP3_Pretotal(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicketReq_R, 10000);

                if (errorCode != (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                {
                    HandleErrorCode(errorCode);
                    return "-1";
                }
                else
                {
                    HandleErrorCode(errorCode);
                }
                return stTicketReq_R.TotalReceiptAmount.ToString() + "|" + stTicketReq_R.TotalReceiptPayment.ToString();
            }
            catch (Exception e)
            {
                Log("Hata: İşlem başarısız.");
                return "-1";
            }
        }

        /// <summary>
        /// Returns the part after the first 'X' as an integer, or the whole text when there is no
        /// 'X'. For example, "3X250" gives 250, "" gives 0, and non-numeric text on either side of
        /// the 'X' throws FormatException.
        /// </summary>
        private int getAmount(string textAmount)
        {
            int tl = 0, krs = 0;
            if (textAmount != "")
            {
                if (textAmount.Contains("X"))
                {
                    int indexx = Convert.ToInt32(textAmount.Substring(0, textAmount.IndexOf('X')));
                    int index = textAmount.IndexOf('X');
                    int temp = Convert.ToInt32(textAmount.Substring(index + 1));
                    krs = temp;
                }
                else 
                {
                    int temp = Convert.ToInt32(textAmount);
                    krs = temp;
                }
            }
            return krs;
        }

        /// <summary>
        /// Splits hundredths into units and a two-digit remainder, then appends a currency symbol.
        /// For example, 1234 with CURRENCY_TL gives "12.34 TL", 5 gives "0.05", and an unlisted
        /// currency adds " ?".
        /// </summary>
        public string formatAmount(uint amount, ECurrency currency)
        {

            string amountStr = string.Format("{0}.{1:00}", amount / 100, amount % 100);

            switch (currency)
            {
                case ECurrency.CURRENCY_NONE:
                    break;
                case ECurrency.CURRENCY_DOLAR:
                    amountStr += " $"; break;
                case ECurrency.CURRENCY_EU:
                    amountStr += " €"; break;
                case ECurrency.CURRENCY_TL:
                    amountStr += " TL"; break;
                default:
                    amountStr += " ?";
                    break;
            }
            return amountStr;
        }

        /// <summary>
        /// Reads hex pairs and stores them in reverse order, so "0102" gives {0x02, 0x01}. This
        /// turns the little-endian byte sequences written by AddIntoCommandBatch into big-endian
        /// values that can be read from the end of the array.
        /// </summary>
        public void StringToByteArray(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            byte[] bArray = new byte[s.Length / 2];
            for (int i = 0; i < bArray.Length; i++)
            {
                String subStr = s.Substring(i * 2, 2);
                bArray[bArray.Length - 1 - i] = Convert.ToByte(subStr, 16);
            }
            Out_byteArrLen = bArray.Length;
            Array.Copy(bArray, 0, Out_byteArr, 0, bArray.Length);
        }

        /// <summary>
        /// Keeps the input order: "0102" gives {0x01, 0x02}. GetBatchCommand uses it to recover the
        /// original row bytes in order.
        /// </summary>
        public void StringToByteArray_Rev(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            byte[] bArray = new byte[s.Length / 2];
            for (int i = 0; i < bArray.Length; i++)
            {
                String subStr = s.Substring(i * 2, 2);
                bArray[i] = Convert.ToByte(subStr, 16);
            }
            Out_byteArrLen = bArray.Length;
            Array.Copy(bArray, 0, Out_byteArr, 0, bArray.Length);
        }

        /// <summary>
        /// Writes each of the first bufferLen bytes as two uppercase hex digits, so {0x0A, 0xFF}
        /// gives "0AFF".
        /// </summary>
        private string ByteArrayToString(byte[] buffer, int bufferLen)
        {
            string s = "";
            for (int i = 0; i < bufferLen; i++)
            {
                s += buffer[i].ToString("X2");
            }
            return s;
        }

        /// <summary>
        /// Packs the queued batch rows into sendBuffer as TLV records and returns the number of
        /// bytes written. Consecutive rows with the same tag are merged into one record, and a new
        /// record starts whenever the tag changes.
        /// </summary>
        private int GetBatchCommand(byte[] sendBuffer)
        {
            int indexSendBuff = 0;
            int nbElem = m_listBatchCommand.Items.Count;
            uint actualTLVtag = 0;
            int actualTLVAppendIndex = 0;
            byte[] actualTLVBuffer = new byte[16384];
            UInt16 actualTLVLength = 0;
            int i = 0;

            while (i < nbElem)
            {
                byte[] item = new byte[1024];
                int itemLen = 0;
                UInt16 TLVMsgLength = 0;
                String s = m_listBatchCommand.Items[i].SubItems[2].Text;
                uint tlv = 0;

                // After the reversal, the last four bytes hold the row's tag and the two before
                // them hold its length. For a row "898AFF00" + "0500" + payload, this gives tag
                // 0x00FF8A89 and length 5. Rows shorter than 6 bytes make the loops below index
                // out of range.
                StringToByteArray(s, item, ref itemLen);
                if (itemLen == 0)
                {
                    i++;
                    continue;
                }
                string s_tmp = "";
                for (int j = (itemLen - 4); j < itemLen; j++)
                {
                    s_tmp += item[j].ToString("X2");
                }
                tlv = UInt32.Parse(s_tmp, System.Globalization.NumberStyles.HexNumber);
                s_tmp = "";
                for (int j = (itemLen - 6); j < (itemLen - 4); j++)
                {
                    s_tmp += item[j].ToString("X2");
                }
                TLVMsgLength = UInt16.Parse(s_tmp, System.Globalization.NumberStyles.HexNumber);
                if (actualTLVtag == 0)
                    actualTLVtag = tlv;

                if (actualTLVtag != tlv)
                {
                    indexSendBuff += GMPSmartDLL.gmpSetTLV_HL(sendBuffer, indexSendBuff, actualTLVtag, actualTLVBuffer, actualTLVLength);
                    actualTLVLength = 0;
                    actualTLVtag = tlv;
                }

                // Restores the original byte order, so the payload sits at offset 6 and can be
                // appended to the current record.
                StringToByteArray_Rev(s, item, ref itemLen);
                Buffer.BlockCopy(item, 6, actualTLVBuffer, (int)actualTLVLength, (int)TLVMsgLength);
                actualTLVLength += TLVMsgLength;
                i++;
            }

            if (actualTLVLength != 0)
            {
                indexSendBuff += GMPSmartDLL.gmpSetTLV_HL(sendBuffer, indexSendBuff, actualTLVtag, actualTLVBuffer, actualTLVLength);
                actualTLVLength = 0;
            }

            return indexSendBuff;
        }

        /// <summary>
        /// Sends the packed batch. Tags 0xFF8A89 and 0xFF8B89 send their payload with
        /// FP3_MultipleCommand and store the handle it returns as active. Tags 0xFF8A80 and
        /// 0xFF8B80 set 0xFFFF, which ends the loop, and other tags are skipped. On success, each
        /// row's hex text is replaced by the message for its return code.
        /// </summary>
        private void ProcessBatchCommand(string sicilNo)
        {
            uint errorCode = 0;
            byte[] commandBuffer = new byte[16384];
            UInt16 commandLen = 0;
            ST_MULTIPLE_RETURN_CODE[] returnCodeList = new ST_MULTIPLE_RETURN_CODE[1024];
            ST_TICKET stTicketReq_R =new ST_TICKET();
            uint responseTAG = 0;
            byte[] responseBuffer = new byte[16384];
            UInt16 responseLen = 0;
            UInt16 nbReturnCode = 512;

            commandLen = (UInt16)GetBatchCommand(commandBuffer);
            if (commandLen == 0)
                return;

            UInt16 indexCommand = 0;
            ulong hTrx = 0;

            while ((indexCommand < commandLen) && (errorCode == 0))
            {
                // The tag and length readers return how many bytes they consumed, so indexCommand
                // advances to the payload and then past it.
                indexCommand += GMPSmartDLL.gmpReadTLVtag(ref responseTAG, commandBuffer, indexCommand);
                indexCommand += GMPSmartDLL.gmpReadTLVlen_HL(ref responseLen, commandBuffer, indexCommand);

                // Step 3 - Copy and send the buffer
                Buffer.BlockCopy(commandBuffer, indexCommand, responseBuffer, 0, responseLen);

                indexCommand += responseLen;
                switch (responseTAG)
                {
                    case 0xFF8A89:
                    case 0xFF8B89:
                        hTrx = GetTransactionHandle(CurrentInterface);
                        errorCode = Json_GMPSmartDLL.FP3_MultipleCommand(CurrentInterface, ref hTrx, ref returnCodeList, ref nbReturnCode, responseBuffer, responseLen, ref stTicketReq_R, 100000);
                        ACTIVE_TRX_HANDLE = hTrx;
                        break;
                    case 0xFF8A80:
                    case 0xFF8B80:
                        errorCode = 0xFFFF;
                        break;
                }
            }
            if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
            {
                // Rows are matched to return codes by position, up to the row count. Entries with
                // a zero sub-command index or sub-command are skipped, so those rows keep their
                // hex text.
                nbReturnCode = (ushort)m_listBatchCommand.Items.Count;
                for (int j = 0; j < nbReturnCode; j++)
                {
                    byte[] message = new byte[256];
                    if (returnCodeList[j] != null)
                    {
                        if (returnCodeList[j].indexOfSubCommand == 0)
                            continue;
                        if (returnCodeList[j].subCommand == 0)
                            continue;

                        GMPSmartDLL.GetErrorMessage(returnCodeList[j].retcode, message);
                    }
                    m_listBatchCommand.Items[j].SubItems[2].Text = GMP_Tools.SetEncoding(message);
                }
            }
            HandleErrorCode(errorCode);
            
        }


        /// <summary>
        /// Appends a row whose hex text is the command tag as 4 little-endian bytes, the length as
        /// 2 little-endian bytes, and then the buffer. For example, length 300 becomes "12C", is
        /// padded to "012C", and is stored as 2C 01.
        /// </summary>
        private void AddIntoCommandBatch(string commandName, int commandType, byte[] buffer, int bufferLen)
        {
            byte[] b = new byte[bufferLen + 6];
            byte[] ctype_b = new byte[4];
            int ctype_bLen = 0;
            StringToByteArray(commandType.ToString("X2"), ctype_b, ref ctype_bLen);
            Buffer.BlockCopy(ctype_b, 0, b, 0, 4);
            byte[] blen_b = new byte[2];
            int blen_bLen = 0;
            string tmp = bufferLen.ToString("X2");
            // StringToByteArray drops an odd trailing digit, so without this padding "12C" would
            // be read as just 0x12.
            if ( (tmp.Length % 2) == 1 )
            {
                tmp = "0" + tmp;               
            }
            StringToByteArray(tmp, blen_b, ref blen_bLen);
            Buffer.BlockCopy(blen_b, 0, b, 4, 2);
            Buffer.BlockCopy(buffer, 0, b, 6, bufferLen);
            ListViewItem lvi = new ListViewItem((m_listBatchCommand.Items.Count + 1).ToString());
            lvi.SubItems.Add(commandName);
            lvi.SubItems.Add(ByteArrayToString(b, bufferLen + 6));
            m_listBatchCommand.Items.Add(lvi);
        }
        

        /// <summary>
        /// Sends stPaymentRequest[0] and works out what the receipt requires: the total plus the
        /// contribution amount, replaced by the cash-advance or invoice amount when either is
        /// non-zero. Only when the payments reach that amount does it print totals, a pre-footer,
        /// the closing message lines and the footer. A 0x820 at any print step does not stop the
        /// sequence.
        /// </summary>
        private uint GetPayment(ST_PAYMENT_REQUEST[] stPaymentRequest, int numberOfPayments, string FisSonuMesaji)
        {
            uint errorCode;

            ST_TICKET stTicketReq_R = new ST_TICKET();

            errorCode = Json_GMPSmartDLL.FP3_Payment(CurrentInterface, GetTransactionHandle(CurrentInterface), ref (stPaymentRequest[0]), ref (stTicketReq_R), 120000);

            uint receiptAmount = stTicketReq_R.TotalReceiptAmount + stTicketReq_R.KatkiPayiAmount;
            switch (errorCode)
            {
                case (uint)ErrorClass.eErrorCodes.Error_NoError:
                    if (stTicketReq_R.KasaAvansAmount != 0)
                    {
                        receiptAmount = stTicketReq_R.KasaAvansAmount;
                    }
                    else if (stTicketReq_R.invoiceAmount != 0)
                    {
                        receiptAmount = stTicketReq_R.invoiceAmount;
                    }

                    // A partial payment skips printing but still returns 0, so the caller can send
                    // another payment for the rest.
                    if (stTicketReq_R.TotalReceiptPayment >= receiptAmount)
                    {
                        errorCode = GMPSmartDLL.FP3_PrintTotalsAndPayments(Ingenico.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        if ((errorCode != (uint)ErrorClass.eErrorCodes.Error_NoError) && (errorCode != 0x820))
                            break;

                        errorCode = GMPSmartDLL.FP3_PrintBeforeMF(Ingenico.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        if ((errorCode != (uint)ErrorClass.eErrorCodes.Error_NoError) && (errorCode != 0x820))
                            break;

                        // Each CRLF-separated line becomes one message. An empty FisSonuMesaji
                        // still yields one empty line, because Regex.Split returns a single empty
                        // string.
                        string[] lines = Regex.Split(FisSonuMesaji, "\r\n");
                        ST_USER_MESSAGE[] text = new ST_USER_MESSAGE[lines.Length];
                        
                        for (int j = 0; j < text.Length; j++)
                        {
                            text[j] = new ST_USER_MESSAGE();
                        }

                        for (int j = 0; j < text.Length; j++)
                        {
                            text[j].flag = 0x2000;
                            text[j].message = lines[j];
                            // The length is stored in a byte, so the line length must fit in one
                            // byte.
                            text[j].len = (byte)text[j].message.Length;
                        }

                        errorCode = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref text, (ushort)text.Length, ref stTicketReq_R, 10000);

                        errorCode = GMPSmartDLL.FP3_PrintMF(Ingenico.CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);
                        if ((errorCode != (uint)ErrorClass.eErrorCodes.Error_NoError) && (errorCode != 0x820))
                            break;
                    }
                    break;
                case 0x825:
                    break;
                case 0x826:
                    break;
                default:
                    break;
            }

            HandleErrorCode(errorCode);

            return errorCode;
        }
        
       
        /// <summary>
        /// Zeroes the stored unique id, then closes the active transaction and unregisters it. Only
        /// a successful close returns "". On failure the handle stays active and "-1" is returned,
        /// and YKBKP is not read.
        /// </summary>
        public string YazarKasaBelgeKapat(YazarKasa.YazarKasaBelgeKapatParam YKBKP)
        {
            try
            {
                ClearTransactionUniqueId(CurrentInterface);

                uint errorCode;
                ulong hTrx = GetTransactionHandle(CurrentInterface); //Transaction Handle duzgun olmasi lazim
                
                errorCode = GMPSmartDLL.FP3_Close(CurrentInterface, hTrx, 10000);

                if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                {
                    DeleteTrxHandles(CurrentInterface, hTrx);
                    return "";
                }

            }
            catch
            {
                Log("Hata: Satış yapılamadı.");
            }
            return "-1";
        }
        
        public string YazarKasaFreeTextPrint(string FreeText)
        {

            return "0";
        }

        /// <summary>
        /// Returns "" whenever no exception is thrown. OnBnClickedButtonVoidAll reports device
        /// failures through its return value, not by throwing, so a failed void still returns "".
        /// </summary>
        public string YazarKasaBelgeIptal()
        {
            try
            {
                 OnBnClickedButtonVoidAll();
                 return "";
            }
            catch (Exception e)
            {
                Log("Hata: Fiş iptal başarısız.");
            }
            finally
            {

            }
            return "-1";
        }

        /// <summary>
        /// Opens the cash drawer on the current interface only, with no transaction handle. Returns
        /// "0" on success and "-1" otherwise.
        /// </summary>
        public string YazarKasaCekmeceAc()
        {
            uint errorCode;
            errorCode = GMPSmartDLL.FP3_FunctionOpenDrawer(CurrentInterface);
            if (errorCode == (uint)GmpSampleSim.ErrorClass.eErrorCodes.Error_NoError)
                return "0";
            else
                return "-1";
        }
    }
}
