/*
 * Exposes the COM-visible query and sales methods of the partial Floppy class, mostly as thin
 * wrappers around m_xFiscalBoardManager. Each method first sets its out parameters to defaults,
 * then stops with NEED_TO_AUTHORIZED in the shared ResponseMessage.enumResponse if the License
 * singleton is not authorized, so callers always get defined outputs on failure. Index arguments
 * are range-checked before the board is called, and a few methods convert board formats: two-digit
 * date and time strings become DateTime, and whole hundredths become doubles. Sales depend on call
 * order: bEnterSalesScreen must succeed first, because it sets the FloppyKeys singleton's screen
 * mode to SALES, which bSaleDepartment checks.
 */
using System; 
using System.Collections.Generic; 
using Veltano.CommonLibrary; 
using Veltano.FiscalBoard; 
using System.Data.SqlClient; 
using System.Runtime.InteropServices; 
using Veltano.Floppy.DataModel; 


namespace Veltano.Floppy {
	public partial class Floppy : IFloppy {


		#region IFloppy Implementation

		/// <summary>
		/// Reads one VAT entry; only ids 1 through 8 reach the board, anything else fails with
		/// INVALID_INDEX and leaves the entry null.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetVat(int prm_iVatId, out VatEntry prm_out_xVatEntry) {

			prm_out_xVatEntry = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			
			if (prm_iVatId < 1 || prm_iVatId > 8) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetVat(prm_iVatId, out prm_out_xVatEntry);

		}

		/// <summary>
		/// Reads one department entry; the id must lie between 1 and m_iHundredMultiple inclusive,
		/// the same upper bound bEnterSalesScreen uses for cashier ids.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetDepartment(int prm_iDepartmentId, out DepartmentEntry prm_out_xDepartmentEntry) {

			prm_out_xDepartmentEntry = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			/**
			 * Hard coded in the interface.
			 */
			if (prm_iDepartmentId < 1 || prm_iDepartmentId > m_iHundredMultiple) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetDepartment(prm_iDepartmentId, out prm_out_xDepartmentEntry);

		}


		/// <summary>
		/// Reads one currency entry; the accepted index range is 1 through 9, and the out entry
		/// stays null on any early return.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetCurrency(int prm_iCurrencyIndex, out CurrencyEntry prm_out_xCurrencyEntry) {
			prm_out_xCurrencyEntry = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			
			if (prm_iCurrencyIndex < 1 || prm_iCurrencyIndex > 9) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetCurrency(prm_iCurrencyIndex, out prm_out_xCurrencyEntry);
		}

		/// <summary>
		/// Reads a PLU by positive id together with a barcode; only the id is checked here, and the
		/// barcode goes to the board unchanged, including when it is null or empty.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetPlu(int prm_iPluId, String prm_strBarcode, out PluEntry prm_out_xPluEntry) {
			prm_out_xPluEntry = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			if (prm_iPluId <= 0) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
				return false;
			}


			return this.m_xFiscalBoardManager.bGetPlu(prm_iPluId, prm_strBarcode, out prm_out_xPluEntry);

		}

		/// <summary>
		/// Both percentages stay 0 unless the board call fills them, so a failed license check and
		/// a real zero percentage look the same apart from the return value.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetDiscountAndSurchargePercentage(out int prm_out_iDiscountPercentage, out int prm_out_iSurchargePercentage) {

			prm_out_iDiscountPercentage = 0;
			prm_out_iSurchargePercentage = 0;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetDiscountAndSurchargePercentage(out prm_out_iDiscountPercentage, out prm_out_iSurchargePercentage);

		}

		/// <summary>
		/// Both strings start as String.Empty rather than null, so COM callers receive empty text
		/// when authorization fails.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetFiscalCodeNumber(out String prm_out_strFiscalCode, out String prm_out_strFiscalNumber) {

			prm_out_strFiscalCode = String.Empty;
			prm_out_strFiscalNumber = String.Empty;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetFiscalCodeNumber(out prm_out_strFiscalCode, out prm_out_strFiscalNumber);

		}

		/// <summary>
		/// Reads the device clock as two six-character strings and builds a DateTime from them.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetDateTime(out DateTime prm_out_xDateTime) {

			prm_out_xDateTime = new DateTime();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			String prm_out_strDate;
			String prm_out_strTime;

			// The board result is kept so it can be returned even if the string parsing below
			// fails.
			Boolean bReturned = this.m_xFiscalBoardManager.bGetDateTime(out prm_out_strDate, out prm_out_strTime);

			try {

				if (bReturned) {

					// The date string is read as two-digit year, month and day and the time string
					// as hour, minute and second; the year gets a "20" prefix, so only years 2000
					// to 2099 can result.
					prm_out_xDateTime = new DateTime(
						int.Parse("20" + prm_out_strDate.Substring(0, 2)),
						int.Parse(prm_out_strDate.Substring(2, 2)),
						int.Parse(prm_out_strDate.Substring(4, 2)),
						int.Parse(prm_out_strTime.Substring(0, 2)),
						int.Parse(prm_out_strTime.Substring(2, 2)),
						int.Parse(prm_out_strTime.Substring(4, 2))
					);

				}

			} catch (Exception) {
			}


			return bReturned;
		}

		/// <summary>
		/// The limit arrives as a double from the board and is passed through without any scaling.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetReceiptLimit(out double prm_out_decReceiptLimit) {

			prm_out_decReceiptLimit = 0;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetReceiptLimit(out prm_out_decReceiptLimit);

		}


		/// <summary>
		/// Fetches the status of a receipt, identified by the incoming document GUID, and
		/// separately reports the currently active document, its totals, its item lists and its
		/// timestamp.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetLastReceiptStatus(String prm_strDocumentGUID, out int prm_out_enumActiveDocumentType, out int prm_out_enumActiveSubDocumentType, out String prm_out_strActiveDocumentGUID, out int prm_out_enumDocumentType, out int prm_out_enumSubDocumentType, out String prm_out_strDocumentGUID, out int prm_out_iCashierId, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNo, out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat,
			out Double prm_out_decReceiptTotalBalance, out Double prm_out_decReceiptTotalDiscount, out Double prm_out_decReceiptPercentDiscountAmount, out Double prm_out_decReceiptPercentSurchargeAmount, out List<SoldItemEntry> prm_out_xSoldItems, out List<PaymentItemEntry> prm_out_xPaymentItems, out DateTime prm_out_xReceiptDateTime) {

			prm_out_enumActiveDocumentType = 0;
			prm_out_enumActiveSubDocumentType = 0;
			prm_out_strActiveDocumentGUID = String.Empty;
			prm_out_enumDocumentType = 0;
			prm_out_enumSubDocumentType = 0;
			prm_out_strDocumentGUID = String.Empty;
			prm_out_iCashierId = 0;
			prm_out_iZNumber = 0;
			prm_out_iReceiptNumber = 0;
			prm_out_iEJNo = 0;
			prm_out_decReceiptTotalPrice = 0;
			prm_out_decReceiptTotalVat = 0;
			prm_out_decReceiptTotalBalance = 0;
			prm_out_decReceiptTotalDiscount = 0;
			prm_out_decReceiptPercentDiscountAmount = 0;
			prm_out_decReceiptPercentSurchargeAmount = 0;
			// The lists are created up front so that callers on an early return get empty lists
			// rather than null.
			prm_out_xPaymentItems = new List<PaymentItemEntry>();
			prm_out_xSoldItems = new List<SoldItemEntry>();
			prm_out_xReceiptDateTime = new DateTime();

			// These hold the raw date and time strings from the board before they are combined
			// into prm_out_xReceiptDateTime.
			String PrivateDateTimeOut = String.Empty;
			String PrivateDateTimeThOut = String.Empty;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			Boolean bReturned = this.m_xFiscalBoardManager.bGetLastReceiptStatus(prm_strDocumentGUID, out prm_out_enumActiveDocumentType, out prm_out_enumActiveSubDocumentType, out prm_out_strActiveDocumentGUID, out prm_out_enumDocumentType, out prm_out_enumSubDocumentType, out prm_out_strDocumentGUID, out prm_out_iCashierId, out prm_out_iZNumber, out prm_out_iReceiptNumber, out prm_out_iEJNo, out prm_out_decReceiptTotalPrice, out prm_out_decReceiptTotalVat,
				out prm_out_decReceiptTotalBalance, out prm_out_decReceiptTotalDiscount, out prm_out_decReceiptPercentDiscountAmount, out prm_out_decReceiptPercentSurchargeAmount, out prm_out_xSoldItems, out prm_out_xPaymentItems, out PrivateDateTimeOut, out PrivateDateTimeThOut);

			try {

				if (bReturned) {

					// Same six-character layout and "20" year prefix as bGetDateTime; a parse
					// failure is swallowed and leaves the default DateTime while bReturned is
					// still returned.
					prm_out_xReceiptDateTime = new DateTime(
						int.Parse("20" + PrivateDateTimeOut.Substring(0, 2)),
						int.Parse(PrivateDateTimeOut.Substring(2, 2)),
						int.Parse(PrivateDateTimeOut.Substring(4, 2)),
						int.Parse(PrivateDateTimeThOut.Substring(0, 2)),
						int.Parse(PrivateDateTimeThOut.Substring(2, 2)),
						int.Parse(PrivateDateTimeThOut.Substring(4, 2))
					);

				}

			} catch (Exception) {
			}


			return bReturned;
		}


		/// <summary>
		/// Passes the electronic journal number straight from the board; it stays 0 if
		/// authorization fails.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetEJNo(out int prm_out_iEJNo) {

			prm_out_iEJNo = 0;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetEJNo(out prm_out_iEJNo);
		}


		[ComVisible(true)]
		public Boolean bGetTsmConnection(out TsmConnectionEntry prm_out_xTsmConnectionEntry) {

			// A fresh entry object is handed back even on authorization failure, unlike the
			// single-entry getters above, which return null.
			prm_out_xTsmConnectionEntry = new TsmConnectionEntry();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetTsmConnection(out prm_out_xTsmConnectionEntry);
		}


		/// <summary>
		/// All three strings come from the board unchanged; they stay empty if authorization fails.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetApn(out String prm_out_strAPNName, out String prm_out_strUsername, out String prm_out_strPassword) {
			prm_out_strAPNName = String.Empty;
			prm_out_strUsername = String.Empty;
			prm_out_strPassword = String.Empty;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetApn(out prm_out_strAPNName, out prm_out_strUsername, out prm_out_strPassword);

		}


		[ComVisible(true)]
		public Boolean bGetCustomerCardNumber(out String prm_out_strCustomerCardNo) {

			prm_out_strCustomerCardNo = String.Empty;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetCustomerCardNumber(out prm_out_strCustomerCardNo);
		}


		/// <summary>
		/// The place counts returned by these four methods are constants and never read from the
		/// board; -1 marks the authorization-failure case.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetPriceDoublePlace(out int prm_out_iDoublePlace) {

			prm_out_iDoublePlace = -1;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			// Two places matches bSaleDepartment, which multiplies prices by 100 before sending
			// them and divides totals by 100.0 on return.
			prm_out_iDoublePlace = (int)2;

			return true;

		}


		[ComVisible(true)]
		public Boolean bGetVatDoublePlace(out int prm_out_iDoublePlace) {

			prm_out_iDoublePlace = -1;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			prm_out_iDoublePlace = (int)2;

			return true;

		}

		[ComVisible(true)]
		public Boolean bGetQuantityDoublePlace(out int prm_out_iDoublePlace) {

			prm_out_iDoublePlace = -1;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			// Three places matches the quantity scaling by 1000 in bSaleDepartment.
			prm_out_iDoublePlace = (int)3;

			return true;

		}

		[ComVisible(true)]
		public Boolean bGetCurrencyDoublePlace(out int prm_out_iDoublePlace) {

			prm_out_iDoublePlace = -1;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			// Four decimal places for currency values, fixed here with no board call.
			prm_out_iDoublePlace = (int)4;

			return true;
		}


		[ComVisible(true)]
		public Boolean bGetAllDepartments(out List<DepartmentEntry> prm_out_xListDepartmentEntry) {

			// The null assignment is overwritten at once; callers get a non-null empty list on an
			// authorization failure, and otherwise whatever list the board manager assigns.
			prm_out_xListDepartmentEntry = null;

			prm_out_xListDepartmentEntry = new List<DepartmentEntry>();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetAllDepartments(out prm_out_xListDepartmentEntry);

		}


		[ComVisible(true)]
		public Boolean bGetAllVats(out List<VatEntry> prm_out_xListVatEntry) {
			prm_out_xListVatEntry = null;

			// As with departments, an empty list is in place before the license check so the
			// failure path never returns null.
			prm_out_xListVatEntry = new List<VatEntry>();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetAllVats(out prm_out_xListVatEntry);

		}


		[ComVisible(true)]
		public Boolean bGetAllCurrencies(out List<CurrencyEntry> prm_out_xListCurrencyEntry) {

			prm_out_xListCurrencyEntry = null;

			// An empty list is in place before the license check, so the failure path never
			// returns null.
			prm_out_xListCurrencyEntry = new List<CurrencyEntry>();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetAllCurrencies(out prm_out_xListCurrencyEntry);
		}


		[ComVisible(true)]
		public Boolean bGetIdleMessage(out String prm_out_strIdleMessage) {

			// Starts as String.Empty so a failed call still yields a usable string.
			prm_out_strIdleMessage = String.Empty;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetIdleMessage(out prm_out_strIdleMessage);

		}

		[ComVisible(true)]
		public Boolean bGetAllCashiers(out List<CashierEntry> prm_out_xListCashierEntry) {

			// Only the list form is assigned here, with no intermediate null.
			prm_out_xListCashierEntry = new List<CashierEntry>();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetAllCashiers(out prm_out_xListCashierEntry);

		}

		/// <summary>
		/// Returns a newly constructed DailyMemoryEntry with its default values after the license
		/// check; neither the index nor the board manager is consulted.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetDailyMemory(int prm_iDailyMemoryIndex, out DailyMemoryEntry prm_out_xDailyMemory) {

			prm_out_xDailyMemory = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			prm_out_xDailyMemory = new DailyMemoryEntry();
			return true;

		}


		/// <summary>
		/// Like bGetDailyMemory, returns a default-constructed entry once authorized, without
		/// reading the Z number or calling the board.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetFiscalMemoryEntry(int prm_iZNumber, out FiscalMemoryEntry prm_out_xFiscalMemoryEntry) {

			prm_out_xFiscalMemoryEntry = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			prm_out_xFiscalMemoryEntry = new FiscalMemoryEntry();
			return true;
		}

		/// <summary>
		/// Parameterless overload with the same behaviour: null on authorization failure, otherwise
		/// a new default entry.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetDailyMemory(out DailyMemoryEntry prm_out_xDailyMemory) {

			prm_out_xDailyMemory = null;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			prm_out_xDailyMemory = new DailyMemoryEntry();
			return true;
		}

		/// <summary>
		/// Its result reflects only the license state; true means authorized, and no board call is
		/// made.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetFiscalModuleWorkingMode() {

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return true;

		}


		[ComVisible(true)]
		public Boolean bGetAllOpenDocuments(out List<DocumentEntry> prm_out_xListDocumentEntry) {

			// The empty list is what callers see on an authorization failure; otherwise the board
			// manager supplies the open documents.
			prm_out_xListDocumentEntry = new List<DocumentEntry>();

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetAllOpenDocuments(out prm_out_xListDocumentEntry);

		}


		[ComVisible(true)]
		public Boolean bGetCashRegisterFiscalMode(out int prm_out_iECRMode) {

			// The mode is left as 0 when authorization fails; otherwise the board assigns it.
			prm_out_iECRMode = 0;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			return this.m_xFiscalBoardManager.bGetCashRegisterFiscalMode(out prm_out_iECRMode);

		}


		/// <summary>
		/// Fetches a Z report by number, then rescales its cumulative figures before returning
		/// them.
		/// </summary>
		[ComVisible(true)]
		public Boolean bGetZReport(int prm_iZNumber, out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber) {

			prm_out_xDailyMemoryEntry = null;
			prm_out_iReceiptNumber = 0;
			prm_out_iZNumber = 0;

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			// On board failure the method returns straight away, so the division below never runs
			// on an entry the board did not supply.
			if (this.m_xFiscalBoardManager.bGetZReport(prm_iZNumber, out prm_out_xDailyMemoryEntry, out prm_out_iReceiptNumber, out prm_out_iZNumber) == false) {
				return false;
			}

			// The cumulative total and VAT are divided by 100 in place on the returned entry,
			// matching the hundredths convention used for sale totals.
			prm_out_xDailyMemoryEntry.decCumulativeTotal = prm_out_xDailyMemoryEntry.decCumulativeTotal / 100;
			prm_out_xDailyMemoryEntry.decCumulativeVat = prm_out_xDailyMemoryEntry.decCumulativeVat / 100;

			return true;
		}



		/// <summary>
		/// Logs a cashier into sales mode; this must succeed before bSaleDepartment will accept any
		/// sale.
		/// </summary>
		[ComVisible(true)]
		public Boolean bEnterSalesScreen(int prm_iCashierId, String prm_strCashierPassword) {

			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}

			// A null or empty password is rejected with INVALID_PARAMETERS before the cashier id
			// range is checked, so a call failing both checks reports the password problem.
			if (String.IsNullOrEmpty(prm_strCashierPassword)) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
				return false;
			}

			/**
			 * Hard coded in the interface.
			 */
			if (prm_iCashierId < 1 || prm_iCashierId > m_iHundredMultiple) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
				return false;
			}


			// Only a successful board login switches the shared FloppyKeys screen mode; on failure
			// the previous mode stays as it was.
			if (this.m_xFiscalBoardManager.bEnterSalesScreen(prm_iCashierId, prm_strCashierPassword) == true) {

				FloppyKeys.xGetInstance().iScreenMode = (int) ENUM_SCREEN.SALES;
				return true;

			} else {
				return false;
			}

		}


		/// <summary>
		/// Sells a department item into a document: it checks license and screen mode, resolves the
		/// document type, scales price and quantity to whole numbers for the board, and converts
		/// the returned totals back to doubles.
		/// </summary>
		[ComVisible(true)]
		public Boolean bSaleDepartment(String prm_strDocumentGUID, int prm_iDepartmentId, Double prm_decPriceOfOneProduct, Double prm_decQuantityOfProduct, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out Double prm_out_decTotalPrice, out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat) {


			// Defaults used if the document lookup throws; the sub-type and active GUID are
			// fetched but not checked below.
			Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE;
			Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

			String strActiveDocumentGUID = String.Empty;

			// The board reports totals as whole hundredths in these longs; they are converted once
			// the call succeeds.
			long lTotalPrice = 0;
			long lReceiptTotalPrice = 0;
			long lReceiptTotalVat = 0;

			prm_out_iReceiptNumber = 0;
			prm_out_iZNumber = 0;
			prm_out_iEJNo = 0;
			prm_out_decTotalPrice = 0;
			prm_out_decReceiptTotalPrice = 0;
			prm_out_decReceiptTotalVat = 0;


			if (License.xGetInstance().bIsAuthorized == false) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
				return false;
			}


			// Rejects the sale with NEED_TO_ACTIVATE_SALES_SCREEN_MODE unless bEnterSalesScreen
			// has set SALES mode on the shared FloppyKeys instance.
			if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SALES) {
				ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
				return false;
			}

			try {

				// A false return ends the sale with the response code left to the board manager,
				// while an exception is not fatal and falls through with the type set to NONE.
				if (this.m_xFiscalBoardManager.bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strActiveDocumentGUID) == false) {
					return false;
				}

			} catch (Exception) {
				enumDocumentType = Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE;
			}


			// No known document type, whether from an exception or from the board, is treated as a
			// fiscal receipt, so a department sale on such a document goes ahead as a receipt
			// sale.
			if (enumDocumentType == Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE) {
				enumDocumentType = Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
			}

			// Only fiscal receipts and the listed non-fiscal document kinds accept department
			// sales; any other type fails with INVALID_DOCUMENT_TYPE.
			switch (enumDocumentType) {

				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
				case Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
					break;

				default:

					ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
					return false;

			}


			// Price is sent in hundredths and quantity in thousandths as whole numbers. For
			// example, 12.345 at quantity 1.5 becomes 1234.5, which rounds away from zero to 1235,
			// and 1500. The decimal cast happens before rounding so that binary double error in
			// the product is carried into an exact decimal value first. Rounding to zero digits
			// leaves no fraction for the int cast to drop.
			if (this.m_xFiscalBoardManager.bSaleDepartment(prm_strDocumentGUID, prm_iDepartmentId, (int) Math.Round((decimal) (prm_decPriceOfOneProduct * 100.0), 0, MidpointRounding.AwayFromZero), (int) Math.Round((decimal) (prm_decQuantityOfProduct * 1000.0), 0, MidpointRounding.AwayFromZero),


				out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo, out lTotalPrice, out lReceiptTotalPrice, out lReceiptTotalVat) == false) {

				// Board failure leaves all out values at the zeros set above.
				return false;
			}


			// Totals come back in hundredths, so for example 1235 becomes 12.35; dividing by 100.0
			// rather than 100 keeps the fraction that integer division would drop.
			prm_out_decTotalPrice = lTotalPrice / 100.0;
			prm_out_decReceiptTotalPrice = lReceiptTotalPrice / 100.0;
			prm_out_decReceiptTotalVat = lReceiptTotalVat / 100.0;

			return true;

		}

		#endregion

	}

}
