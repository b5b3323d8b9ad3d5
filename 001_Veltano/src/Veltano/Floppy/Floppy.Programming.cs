/*
 * Gates and forwards the COM-visible programming, report and mode-entry calls of the fiscal device
 * wrapper to m_xFiscalBoardManager. Every public method checks License authorization before it
 * touches the board. Most methods then compare the shared FloppyKeys iScreenMode against a
 * required value. When a gate fails, the method writes a RESPONSE_CODE into
 * ResponseMessage.enumResponse and returns false. The mode-entry methods are what set that shared
 * value: bEnterSetMode stores 6, bEnterXScreen stores 3 and bEnterZScreen stores 2. Setters need
 * 6, the X report methods need 3, and the download and service checks need 5, so callers must
 * enter the matching mode first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

using Veltano.Floppy.DataModel;

using System.Runtime.InteropServices;
using System.Diagnostics;
using Veltano.CommonLibrary;

namespace Veltano.Floppy
{   
    public partial class Floppy : IFloppy, IDisposable
    {
        /// <summary>
        /// "Maliyeden Dönen Cevaplar"ı zimmetliyoruz.
        /// </summary>
        /// <param name="prm_out_iEventCount"></param>
        /// <param name="prm_out_iEventInfoCount"></param>
        /// <param name="prm_out_iEventWarningCount"></param>
        /// <param name="prm_out_iEventHighCount"></param>
        /// <param name="prm_out_iEventUrgentCount"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bGetSummaryEventLogList (out int prm_out_iEventCount, out int prm_out_iEventInfoCount, out int prm_out_iEventWarningCount, out int prm_out_iEventHighCount, out int prm_out_iEventUrgentCount)
        {
            // The out values are zeroed before the license gate because C# requires every out
            // parameter to be assigned before any return. This also gives COM callers defined zero
            // counts when the call is refused.
            prm_out_iEventCount = 0;
            prm_out_iEventInfoCount = 0;
            prm_out_iEventWarningCount = 0;
            prm_out_iEventHighCount = 0;
            prm_out_iEventUrgentCount = 0;

            // The license check comes first in every method here. An unlicensed caller therefore
            // sees NEED_TO_AUTHORIZED even when the screen mode or the arguments are also wrong.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The board manager fills the same five out values. When it returns false, this
            // wrapper adds no response code of its own.
            return m_xFiscalBoardManager.bGetSummaryEventLogList(out prm_out_iEventCount, out prm_out_iEventInfoCount, out prm_out_iEventWarningCount, out prm_out_iEventHighCount, out prm_out_iEventUrgentCount);
        }

        /// <summary>
        /// "Take Over Request (Go to Download Mode)" Maliyeden gelen "Yazılım güncelleme" durumunda çağırılır.
        /// </summary>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSoftwareDownload()
        {
            // The caller must have already passed the license gate, and screen mode must be 5, the
            // value tied to NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE. None of the mode-entry methods
            // in this class store 5, so the value must already be in place before the download
            // request is forwarded.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 5)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSoftwareDownload();
        }

        /// <summary>
        /// "Aktif/Pasif" sorgusu...
        /// </summary>
        private bool bCashRegisterActive()
        {
            // This private check uses the same license-then-mode-5 gate as bSoftwareDownload. A
            // refused gate returns false just like a false answer from the board, so only
            // ResponseMessage tells the two cases apart.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 5)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bCashRegisterActive();
        }

        /// <summary>
        /// "Servis Ekranı" açılabildiğinde zaten güvenlik sertifikanlın geçerli olduğu
        /// anlamına gelmektedir, 2 ayrı sertifikayı kontrol etmeye gerek yok...
        /// </summary>
        private bool bAuthorizedAccess()
        {
            // The gate is the same, and the board manager's bAuthorizedAccess result is returned
            // unchanged.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 5)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bAuthorizedAccess();
        }

        /// <summary>
        /// Checks run in this order: license, non-empty passwords, cashier id in the range
        /// 1..m_iHundredMultiple, then the board login. Screen mode 6 is stored only after the
        /// board accepts the login. A failed login leaves the previous mode in place, so every
        /// set-mode method keeps refusing.
        /// </summary>
        [ComVisible(true)]
        public bool bEnterSetMode(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // string.IsNullOrEmpty rejects both null and "", but a password made only of spaces
            // still goes on to the board.
            if(string.IsNullOrEmpty(prm_strCashierPassword) || string.IsNullOrEmpty(prm_strSupervisorPassword))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }

            // The upper bound reuses m_iHundredMultiple, the same field bXReport divides totals
            // by. An id of 0, a negative id, or an id above that field gives INVALID_INDEX, and
            // nothing is sent.
            if (prm_iCashierId < 1 || prm_iCashierId > m_iHundredMultiple)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            if (m_xFiscalBoardManager.bEnterSetMode(prm_iCashierId, prm_strCashierPassword, prm_strSupervisorPassword))
            {
                //Girilecek olan ekran modu bilgisi şimdiden veriliyor. Yoksa diğer hareketlerde sorun oluyor.
                FloppyKeys.xGetInstance().iScreenMode = 6;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// "Ekran parlaklık ayarı" set eder.
        /// </summary>
        /// <param name="prm_iDisplayBrightness">Display Contrast Ratio 0-15 arası </param>
        /// <returns>bool sonuç bilgisi</returns>
        [ComVisible(true)]
        public bool bSetDisplayBrightness(int prm_iDisplayBrightness)
        {
            // This and the setters below it require mode 6, which bEnterSetMode stores after a
            // successful login. No range check happens here; the integer is forwarded as given.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetDisplayBrightness(prm_iDisplayBrightness);
        }

        /// <summary>
        /// "Yazıcı parlaklık ayarı" set eder.
        /// </summary>
        /// <param name="prm_iPrinterIntensity">Printer Intensity 0-15 arası </param>
        /// <returns>bool sonuç bilgisi</returns>
        [ComVisible(true)]
        public bool bSetPrinterIntensity(int prm_iPrinterIntensity)
        {
            // The gate order matches bSetDisplayBrightness: license first, then mode 6. The
            // intensity is forwarded without a local range check.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetPrinterIntensity(prm_iPrinterIntensity);
        }

        /// <summary>
        /// "Alternatif döviz tablosu" set eder.
        /// </summary>
        /// <param name="prm_xCurrencyEntry"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetCurrency(CurrencyEntry prm_xCurrencyEntry)
        {
            // The CurrencyEntry is passed to the board manager unchanged, with no local field
            // checks. bSetAllCurrencies is the list form of this call.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetCurrency(prm_xCurrencyEntry);
        }

        /// <summary>
        /// "Kaşiyerleri" set eder.
        /// </summary>
        /// <param name="prm_xCashierEntry"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetCashier(CashierEntry prm_xCashierEntry)
        {
            // Unlike the other single-entry setters, this one also validates an id from inside the
            // entry, after the license and mode gates.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            // This is the same 1..m_iHundredMultiple rule that bEnterSetMode applies to the login
            // id. For example, an entry with iCashierId 0 stops here with INVALID_INDEX before any
            // board call.
            if (prm_xCashierEntry.iCashierId < 1 || prm_xCashierEntry.iCashierId > m_iHundredMultiple)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            return m_xFiscalBoardManager.bSetCashier(prm_xCashierEntry);
        }

        /// <summary>
        /// "Süpervizör password" set eder.
        /// </summary>
        /// <param name="prm_strSupervisorPassword"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetSupervisorPassword(string prm_strSupervisorPassword)
        {
            // The board manager method called is bSetSupervisor. The new password gets no
            // emptiness check here, unlike the login path in bEnterSetMode.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetSupervisor(prm_strSupervisorPassword);
        }

        /// <summary>
        /// "Bütün fişlerin üzerine yazılması" için Ekran ayarlarından set eder.
        /// </summary>
        /// <param name="prm_straHeaderLines">max 24 adet string</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetRecieptHeader(string[] prm_straHeaderLines)
        {
            // The header lines go through as one array. The line limit stated in the doc comment
            // is not enforced in this method.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetRecieptHeader(prm_straHeaderLines);
        }

        /// <summary>
        /// "Bütün fişlerin altında çıkan" statik mesajlar için. Ekran ayarlarından set eder.
        /// </summary>
        /// <param name="prm_straFooterLines">max 10 adet string, 1 adet string max 66 defa tekrarlanabilir.(toplamda 330 karakter)</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetRecieptFooter(string[] prm_straFooterLines)
        {
            // The footer array is forwarded unchanged. Neither the line-count limit nor the
            // character limit from the doc comment is checked here.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetRecieptFooter(prm_straFooterLines);
        }

        /// <summary>
        /// "Ekran Ayarlarında Idle" metni set eder.
        /// </summary>
        /// <param name="prm_strIdleMessage"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetIdleMessage(string prm_strIdleMessage)
        {
            // After the mode-6 gate, the idle text goes straight to the board manager as given.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetIdleMessage(prm_strIdleMessage);
        }

        /// <summary>
        /// "Cihaz Ayarlarından "Barkod Numarası Tanımlamaları" ına **BARKOD** HEADER'ı geçirilir.
        /// </summary>
        /// <param name="prm_iBarcodeType">Barkod HEADER'ı</param>
        /// <param name="prm_iBarcodeStartingNumber">Barkod Seri numarası - max 10 haneli</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetBarcodeDefinition(int prm_iBarcodeType, int prm_iBarcodeStartingNumber)
        {
            // Both values are int, so the largest starting number a caller can pass is
            // int.MaxValue, 2147483647. A 10-digit value such as 9999999999 cannot be expressed
            // through this signature.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetBarcodeDefinition(prm_iBarcodeType, prm_iBarcodeStartingNumber);
        }

        /// <summary>
        /// "Güncel KDV" bilgisini metoda set eder.
        /// </summary>
        /// <param name="prm_xVatEntry">Vergi oranı ve kodu entry'sini</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetVat(VatEntry prm_xVatEntry)
        {
            // This sends one VAT entry; bSetAllVats sends a whole list in a single board call.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetVat(prm_xVatEntry);
        }

        /// <summary>
        /// "Güncel Department" bilgisini metoda set eder.
        /// </summary>
        /// <param name="prm_xDepartmentEntry">Department entry'sini</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetDepartment(DepartmentEntry prm_xDepartmentEntry)
        {
            // This sends one department; bSetAllDepartments handles the list form.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetDepartment(prm_xDepartmentEntry);
        }

        /// <summary>
        /// "Discount Percentage" metoda set eder.
        /// Kasa indirim bilgisini alır.
        /// </summary>
        /// <param name="prm_iDiscountPercentage"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetDiscountPercentage(int prm_iDiscountPercentage)
        {
            // The percentage is forwarded as received. This method has no 0 to 100 range check and
            // no check for negative values.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetDiscountPercentage(prm_iDiscountPercentage);
        }

        /// <summary>
        ///"Surchage Percentage" metoda set eder.
        ///NOT: chargeindirim=masraf bilgisi oldugu icin ikisi de yanlis degerlerdir
        ///     YANİ IND-MAS olarak okunmali indirim-masraf (CHARGE?!?!)
        ///          SUR-CHARGE OLARAK okunmali masraf-indirim
        /// </summary>
        /// <param name="prm_iSurchargePercentage"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetSurchargePercentage(int prm_iSurchargePercentage)
        {
            // This forwards to the board manager's bSetSurchagePercentage without transforming the
            // value. The doc comment's note about swapped labels is not acted on in this wrapper.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetSurchagePercentage(prm_iSurchargePercentage);
        }

        /// <summary>
        /// "Güncel Plu" bilgisini metoda set eder.
        /// </summary>
        /// <param name="prm_xPluEntry">Plu entry'si</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetPlu(PluEntry prm_xPluEntry)
        {
            // This single-PLU path is also what bUploadPluList calls for each entry. As a result,
            // every entry in an upload reruns the license and mode gates.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }
            
            return m_xFiscalBoardManager.bSetPLU(prm_xPluEntry);
        }


        /// <summary>
        /// Kullanıcı Plu Ekranındaki Fiyat,Ad vs...bilgilerini manuel liste güncelliyorsa(list_id=255 null) direk buradan haberdar etmeliyiz
        /// </summary>
        [ComVisible(true)]
        public bool bUploadPluList(List<PluEntry> prm_xListPluEntry)
        {
            // The result starts false. An empty list therefore skips the loop and returns false
            // without writing any response code.
            bool bIsOperationSuccess = false;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            // Entries are sent one by one in list order, and the first failure stops the loop. For
            // example, with 5 entries where the third fails, entries 1 and 2 have already been
            // accepted by the board, entries 4 and 5 are never sent, and false is returned.
            foreach (PluEntry a_xPlu in prm_xListPluEntry)
            {
                // Calling the public bSetPlu keeps the gate logic in one place. After a failure,
                // ResponseMessage holds whatever that call left.
                bIsOperationSuccess = bSetPlu(a_xPlu);

                if (!bIsOperationSuccess)
                {
                    break;
                }
            }

            return bIsOperationSuccess;
        }

        [ComVisible(true)]
        public bool bUploadLogo(string prm_strFilePathAndName)
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return true;
        }

        /// <summary>
        /// "Plu listesini metoda set eder" - "Toplu Stok (Plu) Girişi"
        /// </summary>
        /// <param name="prm_PluEntrys">Plu entry listesi</param>
        /// <param name="prm_xListResponseMessageEntry"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetBatchPLU(List<PluEntry> prm_PluEntrys, out List<ResponseMessageEntry> prm_xListResponseMessageEntry)
        {
            ENUM_DOCUMENT_TYPE enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;

            // The out list is created before the gates. Every early return, including license,
            // mode and validation failures, therefore hands the COM caller an empty, non-null
            // list.
            prm_xListResponseMessageEntry = new List<ResponseMessageEntry>();

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            foreach (PluEntry prm_PluEntry in prm_PluEntrys)
            {
                // Every entry is validated before anything is sent to the board. An empty barcode
                // or name, or a negative stock, price limit or unit price, fails the whole batch
                // with ADD_NEW_PLU_CONTROL. Zero stock and a zero price pass, because the tests
                // use < 0.
                if (prm_PluEntry.strBarcode.Length < 1
                    || prm_PluEntry.decStock < 0
                    || prm_PluEntry.strName.Length < 1
                    || prm_PluEntry.decPriceLimitation < 0
                    || prm_PluEntry.decUnitPrice < 0
                    )
                {
                    ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.ADD_NEW_PLU_CONTROL;
                    return false;
                }

                string strBarcode = prm_PluEntry.strBarcode;
                // Each barcode character must satisfy char.IsNumber. For example, "869123" passes,
                // while "86-912" fails at index 2 with BARCODE_NUM_CONTROL. char.IsNumber accepts
                // Unicode numeric characters in general, not only ASCII 0-9.
                for (int iIndex = 0; iIndex < strBarcode.Length; iIndex++)
                {
                    char strChar = strBarcode[iIndex];

                    if (!char.IsNumber(strChar))
                    {
                        ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.BARCODE_NUM_CONTROL;
                        return false;
                    }


                }

            }


            // Only once every entry has passed does the whole list go to the board in one call.
            // Because the board manager must assign its out parameter, its per-entry response list
            // replaces the empty list created above.
            if (!m_xFiscalBoardManager.bSetBatchPLU(prm_PluEntrys, out prm_xListResponseMessageEntry))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// "U 601 Komutu ile tüm bölümlere ait oranlar" kasaya yüklenir.
        /// </summary>
        /// <param name="prm_DepartmentEntrys"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetAllDepartments(List<DepartmentEntry> prm_DepartmentEntrys)
        {
            // No per-entry checks run here. The department list goes to the board manager exactly
            // as received, in a single call.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            // This if/return pair simply mirrors the board manager's boolean and sets no response
            // code on failure.
            if (!m_xFiscalBoardManager.bSetAllDepartments(prm_DepartmentEntrys))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// "G 601_tk_ooooooo_vdhd_dhdhdhd komutu ile tüm grup oranları kasaya yüklenir."
        /// </summary>
        /// <param name="prm_VatEntrys"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetAllVats(List<VatEntry> prm_VatEntrys)
        {
            // This has the same gate-then-forward shape as bSetAllDepartments, applied to the VAT
            // group list. The entries are not inspected locally.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            if (!m_xFiscalBoardManager.bSetAllVats(prm_VatEntrys))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// "G 610 komutu ile hizmet sayısı kadar ardışık komut gönderilerek döviz bilgileri kasaya yüklenir."
        /// </summary>
        /// <param name="prm_CurrencyEntrys"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetAllCurrencies(List<CurrencyEntry> prm_CurrencyEntrys)
        {
            // The currency list is handed over whole. How it is split into device commands is left
            // entirely to the board manager.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            if (!m_xFiscalBoardManager.bSetAllCurrencies(prm_CurrencyEntrys))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// "Z ve X bilgilerinin Barkod özelliği"
        /// </summary>
        /// <param name="prm_bIsOpen">Z ve X bilgilerinin barkod özelliği(True : Barkod Açık False : Barkod Kapalı)</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetPrintSoldItemsBarcode(bool prm_bIsOpen)
        {
            // Both true and false pass through the same license and mode-6 gates. The flag reaches
            // the board unchanged.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetPrintSoldItemsBarcode(prm_bIsOpen);
        }

        /// <summary>
        /// "Alıcı Fişlerin Barkod Özelliği"
        /// </summary>
        /// <param name="prm_bIsOpen">Alıcı Fişlerin Barkod Özelliği(True : Barkod Açık False : Barkod Kapalı)</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bSetPrintReceiptBarcode(bool prm_bIsOpen)
        {
            // This has the same pattern as bSetPrintSoldItemsBarcode, but the flag is sent to the
            // board manager's receipt-barcode setting.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 6)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SET_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bSetPrintReceiptBarcode(prm_bIsOpen);
        }

        /// <param name="prm_iCashierId"></param>
        /// <param name="prm_strCashierPassword"></param>
        /// <param name="prm_strSupervisorPassword"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bEnterXScreen(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            // Password emptiness is checked before the board's current screen is read. If the
            // board already reports the X screen, mode 3 is stored and true is returned without
            // the cashier id check or a new login. In that case any id passes as long as both
            // passwords are non-empty.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (string.IsNullOrEmpty(prm_strCashierPassword) || string.IsNullOrEmpty(prm_strSupervisorPassword))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }

            ENUM_SCREEN enumScreenMode;

            m_xFiscalBoardManager.bGetScreen(out enumScreenMode);

            if (enumScreenMode == Veltano.Floppy.DataModel.ENUM_SCREEN.X)
            {
                FloppyKeys.xGetInstance().iScreenMode = 3;
                return true;
            }

            // This point is reached only when the board is not already on the X screen. The id
            // range check runs first, then the board login, and mode 3 is stored only if the login
            // succeeds.
            if (prm_iCashierId < 1 || prm_iCashierId > m_iHundredMultiple)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            if (m_xFiscalBoardManager.bEnterXMode(prm_iCashierId, prm_strCashierPassword, prm_strSupervisorPassword))
            {
                FloppyKeys.xGetInstance().iScreenMode = 3;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// X Raporu Toplam Bilgileri
        /// </summary>
        /// <param name="prm_out_xDailyMemoryEntry"></param>
        /// <param name="prm_out_iReceiptNumber"></param>
        /// <param name="prm_out_iZNumber"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bXReport(out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber)
        {
            // The out values are reset first. On any refusal the caller gets a null entry and zero
            // receipt and Z numbers.
            prm_out_xDailyMemoryEntry = null;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // This requires mode 3, which bEnterXScreen stores. A session that entered the Z
            // screen, with mode 2, fails here with NEED_TO_ACTIVATE_X_SCREEN_MODE.
            if (FloppyKeys.xGetInstance().iScreenMode != 3)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_X_SCREEN_MODE;
                return false;
            }

            if (!m_xFiscalBoardManager.bXReport(out prm_out_xDailyMemoryEntry, out prm_out_iReceiptNumber, out prm_out_iZNumber))
            {
                return false;
            }

            // Only the cumulative total and cumulative VAT are divided by m_iHundredMultiple
            // before returning; the other entry fields stay as the board gave them. For example,
            // if the field held 100, a raw total of 1250050 would become 12500.50.
            prm_out_xDailyMemoryEntry.decCumulativeTotal = prm_out_xDailyMemoryEntry.decCumulativeTotal / m_iHundredMultiple;
            prm_out_xDailyMemoryEntry.decCumulativeVat = prm_out_xDailyMemoryEntry.decCumulativeVat / m_iHundredMultiple;

            return true;
        }

        /// <summary>
        /// X - Plu Rapor ile tüm servicelerin hareketlerini raporlama.
        /// </summary>
        /// <param name="prm_iStartPluId"></param>
        /// <param name="prm_iEndPluId"></param>
        /// <param name="prm_iPrintReport"></param>
        /// <param name="prm_out_iZNumber"></param>
        /// <param name="prm_out_iReceiptNumber"></param>
        /// <param name="prm_out_iEJNumber"></param>
        /// <param name="prm_xListPluEntry"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bXPluReport(int prm_iStartPluId, int prm_iEndPluId, int prm_iPrintReport, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber, out List<PluEntry> prm_xListPluEntry)
        {
            // All four out values are set before the gates, so a refused call returns a null list
            // and zero numbers.
            prm_xListPluEntry = null;
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // This has the same mode-3 requirement as bXReport. The PLU id range and the print
            // flag are not validated here and go to the board manager as given.
            if (FloppyKeys.xGetInstance().iScreenMode != 3)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_X_SCREEN_MODE;
                return false;
            }

            prm_xListPluEntry = new List<PluEntry>();
            if (!m_xFiscalBoardManager.bXPluReport(prm_iStartPluId, prm_iEndPluId, prm_iPrintReport, out prm_out_iZNumber, out prm_out_iReceiptNumber, out prm_out_iEJNumber, out prm_xListPluEntry))
            {
                return false;
            }

            return true;
        }

        /// <param name="prm_iCashierId"></param>
        /// <param name="prm_strCashierPassword"></param>
        /// <param name="prm_strSupervisorPassword"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bEnterZScreen(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            // This mirrors bEnterXScreen for the Z screen. If the board already reports Z, mode 2
            // is stored and true is returned after only the license and non-empty password checks.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (string.IsNullOrEmpty(prm_strCashierPassword) || string.IsNullOrEmpty(prm_strSupervisorPassword))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }

            ENUM_SCREEN enumScreenMode;

            m_xFiscalBoardManager.bGetScreen(out enumScreenMode);     

            if (enumScreenMode == Veltano.Floppy.DataModel.ENUM_SCREEN.Z)
            {
                FloppyKeys.xGetInstance().iScreenMode = 2;
                return true;
            }

            // When the board is not already on Z, the cashier id must fall in
            // 1..m_iHundredMultiple. Mode 2 is written only after bEnterZMode succeeds, so a
            // failed login leaves the previous mode unchanged.
            if (prm_iCashierId < 1 || prm_iCashierId > m_iHundredMultiple)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            if(m_xFiscalBoardManager.bEnterZMode(prm_iCashierId, prm_strCashierPassword, prm_strSupervisorPassword))
            {
                FloppyKeys.xGetInstance().iScreenMode = 2;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
