/*
 * Runs the report screen for one device and branch. On load it fills the cashier and seller
 * pickers and sets a one-day date range. On query it runs SQL for the tab shown, through the
 * GetDataTable_ helpers when cbServer is checked and through the Ce helpers otherwise. The summary
 * tab adds invoice, expense, receipt, order and delivery sums into text boxes and fills grids for
 * currencies, expense lines, VAT per rate and bank totals per bank; it then copies the boxes into
 * a one-row RaporData. The sales tab lists receipt headers, receipt lines or quantities per stock.
 * Every query shares the filter strings built at the top of btnSorgula_Click, and
 * SetKartDetayliSatislar rebuilds the chkResmi condition the same way.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using POS.Controls;

namespace dalreRex
{
    public partial class frmRaporlar : Form
    {
        /// <summary>
        /// Supplies the ids (Companyid, Cperiodid, Deviceid, SubeId, UserId), the query and message
        /// helpers, and the flags used below. frmRaporlar_Load dereferences it at once, so it has
        /// to be set before the form is shown.
        /// </summary>
        public trexLib SrvLib;
        /// <summary>
        /// The main window that opened the reports; it rebuilds its group buttons when a data
        /// pull here sets its YeniVeriAlindi.
        /// </summary>
        public frmMainSys FRMMainSys;
        /// <summary>
        /// Scratch table that the summary queries overwrite one after another. A grid bound to it
        /// keeps the table object it was given, even after this field is reassigned.
        /// </summary>
        private DataTable dtTemp;
        /// <summary>
        /// Receipt header rows for sales sub-tab 0, bound to dgSatisFisBaslik.
        /// </summary>
        private DataTable dtFis;
        /// <summary>
        /// Shared by sales sub-tabs 1 and 2, so it holds the result of whichever of them ran last.
        /// </summary>
        private DataTable dtFisDetay;
        /// <summary>
        /// Foreign-currency sums per CASHCURRCODE, bound to dgdoviztahsilat.
        /// </summary>
        private DataTable dtTempDoviz;
        /// <summary>
        /// One-row copy of the summary text boxes, built at the end of the summary branch; its
        /// columns come from a template query.
        /// </summary>
        private DataTable RaporData;
        /// <summary>
        /// Net, VAT and gross sums per VAT rate for the summary tab, bound to dgkdvdokum.
        /// </summary>
        private DataTable RaporDataKdvToplam;
        /// <summary>
        /// Stands in for the unused data sources of the report files, so it starts empty.
        /// </summary>
        private DataTable RaporDataBos = new DataTable();

        public frmRaporlar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the cashiers by user id, with "Tümü" (-99) for all, and selects the signed-in
        /// user; lists the sellers by employee id, with 0 for none, and selects none; the dates
        /// default to today from 00:00 to 23:59.
        /// </summary>
        private void frmRaporlar_Load(object sender, EventArgs e)
        {
            // One parameter list serves both employee queries, since each needs only @COMPANYID.
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            DataTable dtKasiyer = SrvLib.CeGetDataTableForParams("SELECT USERID, EMPLOYEENAME FROM EMPLOYEE WHERE COMPANYID = @COMPANYID ORDER BY EMPLOYEENAME", prms);
            // The extra row goes in at index 0 with USERID -99, a value btnSorgula_Click treats as
            // no cashier filter.
            DataRow drTumu = dtKasiyer.NewRow();
            drTumu["USERID"] = -99;
            drTumu["EMPLOYEENAME"] = "Tümü";
            dtKasiyer.Rows.InsertAt(drTumu, 0);
            cbKasiyer.DisplayMember = "EMPLOYEENAME";
            cbKasiyer.ValueMember = "USERID";
            cbKasiyer.DataSource = dtKasiyer;
            // Compares as text so the column's type does not matter. If no row matches the
            // signed-in UserId, the selection stays on the first row the binding chose.
            for (int i = 0; i < dtKasiyer.Rows.Count; i++)
                if (dtKasiyer.Rows[i]["USERID"].ToString() == SrvLib.UserId.ToString()) cbKasiyer.SelectedIndex = i;

            // Sellers are keyed by EMPLOYEEID, unlike cashiers, which are keyed by USERID, because
            // the seller total matches B.EMPLOYEEID on invoice lines.
            DataTable dtSatici = SrvLib.CeGetDataTableForParams("SELECT EMPLOYEEID, EMPLOYEENAME FROM EMPLOYEE WHERE COMPANYID = @COMPANYID ORDER BY EMPLOYEENAME", prms);
            // Choosing this blank row gives the value 0, which btnSorgula_Click skips, so no
            // seller total is computed.
            DataRow drYok = dtSatici.NewRow();
            drYok["EMPLOYEEID"] = 0;
            drYok["EMPLOYEENAME"] = "";
            dtSatici.Rows.InsertAt(drYok, 0);
            cbSatici.DisplayMember = "EMPLOYEENAME";
            cbSatici.ValueMember = "EMPLOYEEID";
            cbSatici.DataSource = dtSatici;
            // With no selection SelectedValue is null, so the seller total is skipped until a
            // seller is picked.
            cbSatici.SelectedIndex = -1;

            // The "dd.MM.yyyy HH:mm" text matches the first format SetKartDetayliSatislar parses.
            // It also matches the day.month.year order that CONVERT style 104 reads in
            // btnSorgula_Click.
            edtBasTarih.Text = DateTime.Today.ToString("dd.MM.yyyy") + " 00:00";
            edtBitisTarih.Text = DateTime.Today.ToString("dd.MM.yyyy") + " 23:59";
            SrvLib.loadLangFile(SrvLib.langid, this);
        }

        /// <summary>
        /// Card sales per bank for the summary: the first card of a receipt (INVOICE BANKID,
        /// BANKTOTAL) and its further cards (INVOICEPAYMENTBANK), with the same company, period,
        /// device, branch, date and document filters as the summary query, from the server when
        /// cbServer is checked, else from the local database.
        /// </summary>
        private void SetKartDetayliSatislar(string mWhere)
        {
            // Must stay identical to mKart in btnSorgula_Click so the bank grid covers the same
            // receipts as the summary boxes. Unchecked chkResmi keeps only TRANSCODE 'Y.K.' or
            // SALESTYPE 4, 5 or 6.
            string mKart = chkResmi.Checked ? "" : " AND (A.TRANSCODE='Y.K.' OR A.SALESTYPE IN(4,5,6))";
            // filtre appears in both UNION ALL branches, and the same named parameters serve both.
            // mWhere is appended raw and carries the cashier filter built by the caller.
            string filtre = " WHERE A.COMPANYID = @COMPANYID AND A.CPERIODID = @CPERIODID AND A.YKDEVICENO = @YKDEVICENO AND A.SID = @SID" +
                            " AND A.STATUS = 2 AND A.TRANSTYPE = 101 AND A.INSERTDATE BETWEEN @BASTARIH AND @BITISTARIH" + mKart + mWhere;
            // The first branch takes a receipt's own BANKID and BANKTOTAL when that total is
            // non-zero; the second adds every INVOICEPAYMENTBANK row. UNION ALL keeps equal rows:
            // a receipt paying 100 to bank 1 in both branches yields two rows of (company, 1,
            // 100), so the bank's SATIS is 200. With plain UNION those two rows would merge and
            // give 100.
            string mSql = "SELECT C.BANKNAME, SUM(T.TOTAL) SATIS FROM (" +
                          "SELECT A.COMPANYID, A.BANKID, A.BANKTOTAL TOTAL FROM INVOICE A" + filtre + " AND A.BANKTOTAL <> 0" +
                          " UNION ALL SELECT A.COMPANYID, B.BANKID, B.TOTAL FROM INVOICE A INNER JOIN INVOICEPAYMENTBANK B ON A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID" + filtre +
                          ") T INNER JOIN BANK C ON C.COMPANYID = T.COMPANYID AND C.BANKID = T.BANKID GROUP BY C.BANKNAME ORDER BY C.BANKNAME";
            // ParseExact tries the formats in order. If the text fits neither, it throws
            // FormatException, which is not caught here. btnSorgula_Click then stops after the
            // summary boxes are filled and before RaporData is built.
            string[] formats = { "dd.MM.yyyy HH:mm", "dd.MM.yyyy" };
            DateTime basTarih = DateTime.ParseExact(edtBasTarih.Text.Trim(), formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
            DateTime bitisTarih = DateTime.ParseExact(edtBitisTarih.Text.Trim(), formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
            ArrayList prms = new ArrayList();
            // Each branch pairs its own parameter helper with the matching query helper:
            // AddParams_ with GetDataTableForParams_, and CeAddParams with
            // CeGetDataTableForParams.
            if (cbServer.Checked)
            {
                SrvLib.AddParams_(prms, "COMPANYID", SrvLib.Companyid);
                SrvLib.AddParams_(prms, "CPERIODID", SrvLib.Cperiodid);
                SrvLib.AddParams_(prms, "YKDEVICENO", SrvLib.Deviceid);
                SrvLib.AddParams_(prms, "SID", SrvLib.SubeId);
                SrvLib.AddParams_(prms, "BASTARIH", basTarih);
                SrvLib.AddParams_(prms, "BITISTARIH", bitisTarih);
                dgKartSatislari.DataSource = SrvLib.GetDataTableForParams_(mSql, prms);
            }
            else
            {
                SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(prms, "CPERIODID", SrvLib.Cperiodid);
                SrvLib.CeAddParams(prms, "YKDEVICENO", SrvLib.Deviceid);
                SrvLib.CeAddParams(prms, "SID", SrvLib.SubeId);
                SrvLib.CeAddParams(prms, "BASTARIH", basTarih);
                SrvLib.CeAddParams(prms, "BITISTARIH", bitisTarih);
                dgKartSatislari.DataSource = SrvLib.CeGetDataTableForParams(mSql, prms);
            }
        }

        /// <summary>
        /// Checks the cashier choice and, when cbServer is set, the server link. It then builds
        /// shared filter strings, updates the seller total, and runs the queries for the active
        /// tbMain tab and tbSatis sub-tab. Finally it refits the grid fonts. With any tab other
        /// than 0 or 1, only the seller total and the font fitting run.
        /// </summary>
        public void btnSorgula_Click(object sender, EventArgs e)
        {
            // Index -1 means no cashier row is selected. The user is warned and nothing is
            // queried.
            if (cbKasiyer.SelectedIndex == -1)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_kasiyersecilmemis, false);
                return;
            }

            // Same condition as in SetKartDetayliSatislar. The invoice queries below use it, while
            // the expense, receipt, order and delivery queries do not.
            string mKart;
            if (chkResmi.Checked == false)
            {
                mKart = " AND (A.TRANSCODE='Y.K.' OR A.SALESTYPE IN(4,5,6))";
            }
            else
            {
                mKart = "";
            }

            // Reachability is only checked for the server path; the local path runs without it.
            if (cbServer.Checked)
            {
                if (SrvLib.ServerBaglantisiVar() == false)
                {
                    SrvLib.ShowMesaj(
                        this,
                        SrvLib.msg.msg_sunucubaglantisiyok,
                        Color.Red,
                        true,
                        POSLoader.LoaderTheme.Default);
                    return;
                }
            }

            string mWhere = "";
            string mSql = "";
            string mSidWhere;
            string mDeviceidWhere;

            // Both fragments start with " AND" so they can follow any WHERE. The branch id goes in
            // as a bare number and the device id as a quoted string.
            mSidWhere = $" AND A.SID={SrvLib.SubeId} ";
            mDeviceidWhere = " AND A.YKDEVICENO='" + SrvLib.Deviceid + "' ";

            // Doubles single quotes so the typed text stays inside the SQL string literal passed
            // to CONVERT(DATETIME, ..., 104).
            string mBasTarih = edtBasTarih.Text.Replace("'", "''");
            string mBitisTarih = edtBitisTarih.Text.Replace("'", "''");

            // Both "0" and "-99" mean every cashier. Any other value adds an INSERTUSERID filter,
            // which every query below and SetKartDetayliSatislar receive through mWhere.
            if (cbKasiyer.SelectedValue != null)
            {
                if (cbKasiyer.SelectedValue.ToString() != "0")
                {
                    if (cbKasiyer.SelectedValue.ToString() != "-99")
                    {
                        mWhere += " AND A.INSERTUSERID = " + cbKasiyer.SelectedValue;
                    }
                }
            }

            // The seller total is computed whatever tab is active.
            if (cbSatici.SelectedValue != null)
            {
                if (cbSatici.SelectedValue.ToString() != "0")
                {
                    // Always uses GetDataTable_, even when cbServer is unchecked. It applies
                    // mKart, device, branch and dates, but neither CPERIODID nor the cashier
                    // filter in mWhere.
                    using (var dt = SrvLib.GetDataTable_(
                               "SELECT SUM(B.TOTAL) TOTAL  FROM VE_INVOICEITEM  B INNER JOIN VE_INVOICE A ON  A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID WHERE A.COMPANYID =  " +
                               SrvLib.Companyid + mKart + " AND B.EMPLOYEEID = " + cbSatici.SelectedValue +
                               mDeviceidWhere + mSidWhere + " AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" +
                               mBasTarih + "', 104) AND CONVERT(DATETIME, '" + mBitisTarih +
                               "', 104) AND A.TRANSTYPE = 101 AND  A.STATUS = 2"))
                    {
                        // With no row returned, edtsaticiciro keeps its earlier text and
                        // visibility. Otherwise it is shown only when the sum is above 0.
                        if (SrvLib.KayitVarmi(dt))
                        {
                            edtsaticiciro.Text = dt.Rows[0][0].ToFloat().ToString("##0.00");
                            edtsaticiciro.Visible = dt.Rows[0][0].ToFloat() > 0;
                        }
                    }
                }
            }

            if (tbMain.SelectedIndex == 0) //özet
            {
                // Each total starts at 0 and stays 0 when its query returns no row.
                double mNakitToplam = 0;
                double mIadeToplam = 0;
                double mIadeKartToplam = 0;
                double mMasrafToplam = 0;
                double mKrediKartiToplam = 0;
                double mCariToplam = 0;
                double mNakitTahToplam = 0;
                double mKartTahToplam = 0;
                double mTediyeToplam = 0;
                double mSiparisToplam = 0;
                double mIrsaliyeToplam = 0;

                // Shared date condition for the summary queries that build SQL text. The bank grid
                // query passes the dates as parameters instead.
                string mTarihWhere = " AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" + mBasTarih +
                                     "', 104) AND CONVERT(DATETIME, '" + mBitisTarih + "', 104)";

                // Sums CASHCURRTOTAL per currency code for PAYMENTTYPE 5001 sales, leaving out
                // SystemDoviz.
                mSql = "SELECT CASHCURRCODE,SUM(CASHCURRTOTAL) DOVIZALINAN  FROM INVOICE A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + mKart + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mDeviceidWhere + mSidWhere +
                       " AND A.STATUS = 2  AND A.PAYMENTTYPE = 5001  AND A.TRANSTYPE = 101  AND CASHCURRCODE <> '" +
                       SrvLib.SystemDoviz + "'" + mTarihWhere + " GROUP BY CASHCURRCODE ";
                if (cbServer.Checked)
                    dtTempDoviz = SrvLib.GetDataTable_(mSql);
                else
                    dtTempDoviz = SrvLib.CeGetDataTable(mSql);
                dgdoviztahsilat.DataSource = dtTempDoviz;
                // The grid is hidden when no other currency was taken.
                dgdoviztahsilat.Visible = SrvLib.KayitVarmi(dtTempDoviz);

                // For PAYMENTTYPE 5001 and TRANSTYPE 101, TOTAL seeds mNakitToplam and BANKTOTAL
                // seeds mKrediKartiToplam. Both are adjusted further below.
                mSql = "SELECT SUM(TOTAL) TOPLAM, SUM(BANKTOTAL) BANK  FROM INVOICE A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + mKart + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mDeviceidWhere + mSidWhere +
                       " AND A.STATUS = 2  AND A.PAYMENTTYPE = 5001  AND A.TRANSTYPE = 101 " + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                {
                    mKrediKartiToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["BANK"]);
                    mNakitToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOPLAM"]);
                }

                // EXPREVRECEIPT has no device filter here, only branch, cashier and dates.
                mSql = "SELECT SUM(TOTAL) TOPLAM  FROM EXPREVRECEIPT A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE = 803 " + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mMasrafToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOPLAM"]);

                // Expense sums per EXPREVNAME for the detail grid, under the same filters as the
                // total above.
                mSql = "SELECT EXPREV.EXPREVNAME,SUM(EXPREVRECEIPTITEM.TOTAL) TOTAL FROM EXPREVRECEIPTITEM  INNER JOIN EXPREV ON EXPREV.COMPANYID = EXPREVRECEIPTITEM.COMPANYID  AND EXPREV.EXPREVID = EXPREVRECEIPTITEM.EXPREVID INNER JOIN EXPREVRECEIPT A ON A.COMPANYID = EXPREVRECEIPTITEM.COMPANYID  AND A.RECEIPTID = EXPREVRECEIPTITEM.RECEIPTID WHERE EXPREVRECEIPTITEM.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE = 803 " + mTarihWhere +
                       " GROUP BY EXPREVNAME";
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                // Only the designer's columns show. DataSource is set only when rows exist, so an
                // empty result leaves the previous rows on screen.
                dggiderdetay.AutoGenerateColumns = false;
                if (SrvLib.KayitVarmi(dtTemp))
                    dggiderdetay.DataSource = dtTemp;

                // For TRANSTYPE 104 with any payment type, the bank part goes to mIadeKartToplam
                // and the rest to mIadeToplam. For example, TOPLAM 150 and BANK 50 give 50 and
                // 100.
                mSql = "SELECT SUM(TOTAL) TOPLAM, SUM(BANKTOTAL) BANK  FROM INVOICE A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + mKart + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mDeviceidWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE = 104 " +
                       mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                {
                    mIadeKartToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["BANK"]);
                    mIadeToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOPLAM"]) - mIadeKartToplam;
                }

                // Adds the INVOICEPAYMENTBANK rows of TRANSTYPE 101 invoices. This query has no
                // PAYMENTTYPE condition, while the query at 214 keeps only 5001.
                mSql = "SELECT SUM(B.TOTAL) AS BANK  FROM INVOICE A LEFT OUTER JOIN INVOICEPAYMENTBANK B ON A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + mKart + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mDeviceidWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE = 101 " +
                       mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mKrediKartiToplam += SrvLib.FieldToFloat(dtTemp.Rows[0]["BANK"]);
                // Runs only after both bank sums are in. For example, TOPLAM 1000, BANKTOTAL 300
                // and payment rows 200 give mKrediKartiToplam 500 and mNakitToplam 500.
                mNakitToplam -= mKrediKartiToplam;

                // PAYMENTTYPE 5000 sales are summed separately into mCariToplam and never touch
                // mNakitToplam.
                mSql = " SELECT SUM(TOTAL) TOPLAM FROM INVOICE A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + mKart + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mDeviceidWhere + mSidWhere +
                       " AND A.STATUS = 2  AND A.PAYMENTTYPE = 5000  AND A.TRANSTYPE = 101 " + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mCariToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOPLAM"]);

                // ACTRECEIPT rows tie to the device only through DESCRIPTION, which must equal the
                // device id followed by " Nolu Term.". The same match is used for 403,
                // BANKRECEIPT, ORDERS and DELIVERY below, and mKart is not applied to any of them.
                mSql = "SELECT SUM(A.TOTAL) TOTAL FROM ACTRECEIPT A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE=406 AND A.DESCRIPTION='" +
                       SrvLib.Deviceid + " Nolu Term.'" + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mNakitTahToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOTAL"]);

                // Same filters as above with TRANSTYPE 403, giving mTediyeToplam.
                mSql = "SELECT SUM(A.TOTAL) TOTAL FROM ACTRECEIPT A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE=403 AND A.DESCRIPTION='" +
                       SrvLib.Deviceid + " Nolu Term.'" + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mTediyeToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOTAL"]);

                // BANKRECEIPT is filtered by DESCRIPTION only, without any TRANSTYPE condition.
                mSql = "SELECT SUM(A.TOTAL) TOTAL FROM BANKRECEIPT A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.DESCRIPTION='" +
                       SrvLib.Deviceid + " Nolu Term.'" + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mKartTahToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOTAL"]);

                // ORDERS with TRANSTYPE 103 give mSiparisToplam.
                mSql = "SELECT SUM(A.TOTAL) TOTAL FROM ORDERS A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE = 103  AND A.DESCRIPTION='" +
                       SrvLib.Deviceid + " Nolu Term.'" + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mSiparisToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOTAL"]);

                // DELIVERY with TRANSTYPE 102 gives mIrsaliyeToplam.
                mSql = "SELECT SUM(A.TOTAL) TOTAL FROM DELIVERY A  WHERE A.COMPANYID = " +
                       SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid +
                       mWhere + mSidWhere + " AND A.STATUS = 2  AND A.TRANSTYPE = 102  AND A.DESCRIPTION='" +
                       SrvLib.Deviceid + " Nolu Term.'" + mTarihWhere;
                if (cbServer.Checked)
                    dtTemp = SrvLib.GetDataTable_(mSql);
                else
                    dtTemp = SrvLib.CeGetDataTable(mSql);
                if (SrvLib.KayitVarmi(dtTemp))
                    mIrsaliyeToplam = SrvLib.FieldToFloat(dtTemp.Rows[0]["TOTAL"]);

                // When the flag is set, mNakitToplam, mKrediKartiToplam and mIadeToplam are
                // replaced by YAZARKASASATIS sums, and every other total stays as computed above.
                // If the server is unreachable the method returns here: the text boxes keep their
                // earlier values, but the currency and expense grids are already rebound.
                if (SrvLib.yksatistablosunaverigonder)
                {
                    if (SrvLib.ServerBaglantisiVar() == false)
                    {
                        SrvLib.ShowMesaj(
                            this,
                            SrvLib.msg.msg_sunucubaglantisiyok,
                            Color.Red,
                            true,
                            POSLoader.LoaderTheme.Default);
                        return;
                    }

                    // server
                    int mEmployeeId = 0;
                    // Maps the chosen cashier's USERID to an EMPLOYEEID for KASIYERKODU. If no
                    // employee matches, 0 is used.
                    using (var dt = SrvLib.GetDataTable_(string.Format(
                               "SELECT EMPLOYEEID FROM EMPLOYEE WHERE COMPANYID = {0} AND USERID = {1}",
                               SrvLib.Companyid, cbKasiyer.SelectedValue.ToString())))
                    {
                        if (SrvLib.KayitVarmi(dt))
                        {
                            mEmployeeId = dt.Rows[0]["EMPLOYEEID"].ToInt();
                        }
                    }

                    // Groups by YAZARKASANO plus a constant, and the IN list holds only this
                    // device, so at most one row returns. FISTIPI 'GPS' rows go to IADE and
                    // IADESAY, while other rows feed NAKIT and KREDI. FATSAY and FISSAY count
                    // their own FISTIPI codes.
                    mSql = string.Format(@"SELECT YAZARKASANO,
                                       Sum(NAKITALINAN)               NAKIT,
                                       Sum(KARTCEKILEN)               KREDI,
                                       Sum(NAKITALINAN + KARTCEKILEN) TOPLAM,
                                       Sum(IADE)                      IADE,
                                       Sum(IPTAL)                     IPTAL,
                                       Sum(FATSAY)                    FATSAY,
                                       Sum(FISSAY)                    FISSAY,
                                       Sum(IADESAY)                   IADESAY
FROM(SELECT COMPANYID,
               TARIH,
               YAZARKASANO,
               KASIYERKODU,
               CASE
                 WHEN FISTIPI <> 'GPS' THEN NAKITALINAN
                 ELSE 0
               END NAKITALINAN,
               ''  ALINANNAKIT,
               CASE
                 WHEN FISTIPI <> 'GPS' THEN KARTCEKILEN
                 ELSE 0
               END KARTCEKILEN,
               CASE
                 WHEN FISTIPI = 'GPS' THEN NAKITALINAN
                 ELSE 0
               END IADE,
               IPTAL,
               CASE
                 WHEN FISTIPI = 'FAT'
                       OR FISTIPI = 'EFA'
                       OR FISTIPI = 'EAR' THEN 1
                 ELSE 0
               END FATSAY,
               CASE
                 WHEN FISTIPI = 'FIS' THEN 1
                 ELSE 0
               END FISSAY,
               CASE
                 WHEN FISTIPI = 'GPS' THEN 1
                 ELSE 0
               END IADESAY,
               0   KASAGIRIS,
               0   GERCEKKASAGIRIS,
               0   KASACIKIS,
               0   GERCEKKASACIKIS
        FROM   DBO.YAZARKASASATIS M
        WHERE  COMPANYID = {0}
        AND  KASIYERKODU ='{1}'
        AND  TARIH BETWEEN CONVERT(DATETIME, '{2}', 104) AND CONVERT(DATETIME, ' {3}', 104)
        AND  M.YAZARKASANO IN('{4}')) TBL
        GROUP  BY TBL.YAZARKASANO, ALINANNAKIT ORDER  BY TBL.YAZARKASANO ",
                        SrvLib.Companyid, mEmployeeId, mBasTarih, mBitisTarih,
                        SrvLib.Deviceid);
                    using (var dt = SrvLib.GetDataTable_(mSql))
                    {
                        if (SrvLib.KayitVarmi(dt))
                        {
                            // Only these three columns are read; the counts and IPTAL are not used
                            // here.
                            mNakitToplam = dt.Rows[0]["NAKIT"].ToFloat();
                            mKrediKartiToplam = dt.Rows[0]["KREDI"].ToFloat();
                            mIadeToplam = dt.Rows[0]["IADE"].ToFloat();
                        }
                    }
                }

                // "##0.00" gives at least one integer digit and two decimals, so 1234.5 becomes
                // "1234.50". The decimal separator follows the current culture.
                edtMasraf.Text = mMasrafToplam.ToString("##0.00");
                edtSatisNakit.Text = mNakitToplam.ToString("##0.00");
                edtSatisKart.Text = mKrediKartiToplam.ToString("##0.00");
                edtSatisVeresiye.Text = mCariToplam.ToString("##0.00");
                edtVeresiyeNakit.Text = mNakitTahToplam.ToString("##0.00");
                edtVeresiyeKart.Text = mKartTahToplam.ToString("##0.00");
                edtTediyeNakit.Text = mTediyeToplam.ToString("##0.00");
                edtSatisIadeNakit.Text = mIadeToplam.ToString("##0.00");
                edtSatisIadeKart.Text = mIadeKartToplam.ToString("##0.00");
                edtSatisIadeToplam.Text = (mIadeToplam + mIadeKartToplam).ToString("##0.00");
                edtSiparis.Text = mSiparisToplam.ToString("##0.00");
                edtirsliye.Text = mIrsaliyeToplam.ToString("##0.00");
                // With kart tahsilat 100 and mKrediKartiToplam 500, edtToplamKart shows 600.
                edtToplamKart.Text = (mKartTahToplam + mKrediKartiToplam).ToString("##0.00");
                // With tahsilat 50, nakit 500, masraf 30, iade 100 and tediye 20, this gives
                // 50+500-30-100-20 = 400.
                edtToplamNakit.Text =
                    (mNakitTahToplam + mNakitToplam - mMasrafToplam - mIadeToplam - mTediyeToplam).ToString("##0.00");
                // Adds the two bank figures, mNakitToplam and mCariToplam, then subtracts masraf,
                // iade and tediye. Using the numbers above with cari 80, it gives
                // 100+500+500+80-30-100-20 = 1030. mNakitTahToplam is not part of this sum, and
                // mIadeKartToplam is subtracted in none of the three totals.
                edtToplamKasa.Text = (mKartTahToplam + mKrediKartiToplam + mNakitToplam + mCariToplam -
                                      mMasrafToplam - mIadeToplam - mTediyeToplam).ToString("##0.00");

                // Runs after the boxes are filled and gets the same cashier filter.
                SetKartDetayliSatislar(mWhere);

                // Always runs on the local helper, and only to obtain the column set. Its single
                // constant row is removed on the next line.
                RaporData = SrvLib.CeGetDataTable(
                    "SELECT  '' MacAddress, 0.0 edtMasraf ,0.0 edtSatisNakit,0.0 edtSatisKart ,0.0 edtSatisVeresiye, 0.0 edtVeresiyeNakit ,0.0 edtVeresiyeKart , 0.0 edtSatisIadeKart, 0.0 edtSatisIade , 0.0 edtToplamKart, 0.0 edtToplamNakit, 0.0 edtToplamKasa,'' edtbaslangicTarih,'' edtbitisTarih,'' edtKasiyer, '' edtKasiyerAd,'' edtsaat, 0.0 edtSiparis,0.0 edtirsliye,0.0 edtTediyeNakit");
                RaporData.Rows.Clear();

                DataRow csRow;
                csRow = null;

                {
                    // Values are copied as the formatted box text so the row matches the screen.
                    // edtSatisIade takes the edtSatisIadeNakit text, while edtSatisIadeToplam and
                    // edtsaticiciro are not copied.
                    csRow = RaporData.NewRow();
                    csRow["edtMasraf"] = edtMasraf.Text;
                    csRow["edtSatisNakit"] = edtSatisNakit.Text;
                    csRow["edtSatisKart"] = edtSatisKart.Text;
                    csRow["edtSatisVeresiye"] = edtSatisVeresiye.Text;
                    csRow["edtVeresiyeNakit"] = edtVeresiyeNakit.Text;
                    csRow["edtVeresiyeKart"] = edtVeresiyeKart.Text;
                    csRow["edtSatisIade"] = edtSatisIadeNakit.Text;
                    csRow["edtSatisIadeKart"] = edtSatisIadeKart.Text;
                    csRow["edtToplamKart"] = edtToplamKart.Text;
                    csRow["edtToplamNakit"] = edtToplamNakit.Text;
                    csRow["edtToplamKasa"] = edtToplamKasa.Text;
                    csRow["edtSiparis"] = edtSiparis.Text;
                    csRow["edtirsliye"] = edtirsliye.Text;
                    csRow["edtTediyeNakit"] = edtTediyeNakit.Text;
                    csRow["edtbaslangicTarih"] = edtBasTarih.Text;
                    csRow["edtbitisTarih"] = edtBitisTarih.Text;
                    csRow["edtKasiyer"] = cbKasiyer.Text;
                    csRow["edtsaat"] = DateTime.Now.ToString("HH:mm");
                    csRow["MacAddress"] = SrvLib.GetMacNIC();

                    var tblKasiyer = new DataTable();
                    // Local lookup of the chosen cashier. When no employee has that USERID, as
                    // with -99 unless one does, edtKasiyerAd stays unset.
                    tblKasiyer = SrvLib.CeGetDataTable(
                        "SELECT USERID, EMPLOYEENO,EMPLOYEENAME FROM EMPLOYEE WHERE " +
                        SrvLib.CompanyWhere() + " AND USERID = " +
                        SrvLib.StrToInt(cbKasiyer.SelectedValue.ToString()) + " ORDER BY EMPLOYEENO");
                    if (tblKasiyer.Rows.Count > 0)
                    {
                        csRow["edtKasiyerAd"] = tblKasiyer.Rows[0]["EMPLOYEENAME"];
                    }

                    RaporData.Rows.Add(csRow);
                }

                SrvLib.tblAcceptChanges(RaporData);

                // VAT breakdown of PAYMENTTYPE 5001, TRANSTYPE 101 invoices per VAT rate, carrying
                // the company name, tax number and the device id as TERMINALNO on each row. The
                // company join is written as a comma join with the link in WHERE.
                mSql =
                    "SELECT C.COMPANYNAME,C.TAXNO, B.VAT,SUM(B.NETTOTAL) NETTOTAL,SUM(B.VATTOTAL) VATTOTAL,SUM(B.NETTOTAL) + SUM(B.VATTOTAL) TOTAL ,'" +
                    SrvLib.Deviceid +
                    @"' as TERMINALNO FROM INVOICEITEM B,INVOICE A, COMPANY C
                                                       WHERE
                                                      B.COMPANYID = A.COMPANYID AND
                                                      B.RECEIPTID = A.RECEIPTID AND
                                                      A.COMPANYID = C.COMPANYID
                                                      " + mWhere +
                    mDeviceidWhere + mSidWhere + mKart + @"
                AND A.COMPANYID = " + SrvLib.Companyid + " AND A.CPERIODID=" +
                    SrvLib.Cperiodid + @" AND A.PAYMENTTYPE = 5001
                                                      AND A.TRANSTYPE = 101
                                                      AND YKDEVICENO = '" + SrvLib.Deviceid +
                    "' AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" + mBasTarih +
                    "', 104) AND CONVERT(DATETIME, '" + mBitisTarih + @"', 104)
                                                      GROUP BY B.VAT,C.COMPANYNAME,C.TAXNO
                                                      ORDER BY VAT";
                if (cbServer.Checked)
                    RaporDataKdvToplam = SrvLib.GetDataTable_(mSql);
                else
                    RaporDataKdvToplam = SrvLib.CeGetDataTable(mSql);
                // Only the designer's columns show.
                dgkdvdokum.AutoGenerateColumns = false;
                dgkdvdokum.DataSource = RaporDataKdvToplam;
            }

            // The sub-tab decides which of the three sales lists is queried. The others keep their
            // last data.
            if (tbMain.SelectedIndex == 1)
            {
                if (tbSatis.SelectedIndex == 0)
                {
                    // One row per invoice header of TRANSTYPE 101 or 104. DURUM is labelled by a
                    // CASE and CASHTOTAL is net of CASHRETURNTOTAL. GROUP BY folds the
                    // payment-bank join back to one row per receipt, with BANK as the sum of its
                    // INVOICEPAYMENTBANK rows.
                    mSql = "SELECT A.RECEIPTID, A.RECEIPTNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, A.TOTAL,(A.CASHTOTAL - A.CASHRETURNTOTAL) as CASHTOTAL, A.BANKTOTAL, SUM(D.TOTAL) BANK, CASE WHEN A.TRANSTYPE = 104 THEN 'İade' ELSE CASE WHEN A.STATUS = 2 THEN 'Satış' ELSE 'İptal' END END DURUM ,A.DISCOUNTTOTAL1  FROM INVOICE A LEFT OUTER JOIN ACT B ON A.COMPANYID = B.COMPANYID AND A.ACTID = B.ACTID " +
                           "LEFT OUTER JOIN INVOICEPAYMENTBANK D " +
                           "ON A.COMPANYID = D.COMPANYID AND " +
                           " A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + mKart + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere +
                           mDeviceidWhere + mSidWhere +
                           " AND A.TRANSTYPE IN (101,104) AND A.STATUS=2 AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" +
                           mBasTarih + "', 104) AND CONVERT(DATETIME, '" + mBitisTarih +
                           "', 104) " +
                           "GROUP BY A.COMPANYID, A.CPERIODID, A.TRANSTYPE, A.STATUS, A.RECEIPTID,A.CPERIODID,A.DISCOUNTTOTAL1, A.RECEIPTNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, A.TOTAL, A.CASHTOTAL, A.BANKTOTAL , A.CASHRETURNTOTAL";
                    // UNION drops identical rows. All three SELECTs must keep the same column
                    // count and order.
                    mSql = mSql + " UNION ";
                    // Orders of TRANSTYPE 103 report 0 for CASHTOTAL and BANKTOTAL. They match the
                    // device through DESCRIPTION, and mKart is not applied.
                    mSql = mSql +
                           "SELECT A.RECEIPTID, A.RECEIPTNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, A.TOTAL, 0 CASHTOTAL, 0 BANKTOTAL, SUM(D.TOTAL) BANK, CASE WHEN A.TRANSTYPE = 103 THEN 'Sipariş' ELSE CASE WHEN A.STATUS = 2 THEN 'Sipariş' ELSE 'İptal Sipariş' END END DURUM ,A.DISCOUNTTOTAL1  FROM ORDERS A LEFT OUTER JOIN ACT B ON A.COMPANYID = B.COMPANYID AND A.ACTID = B.ACTID " +
                           "LEFT OUTER JOIN INVOICEPAYMENTBANK D " +
                           "ON A.COMPANYID = D.COMPANYID AND " +
                           "A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere + mSidWhere +
                           " AND A.DESCRIPTION='" + SrvLib.Deviceid + " Nolu Term.' " +
                           "AND A.TRANSTYPE=103 AND A.STATUS =2 " +
                           "AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" + mBasTarih +
                           "', 104) AND " +
                           " CONVERT(DATETIME, '" + mBitisTarih + "', 104) " +
                           "GROUP BY A.COMPANYID, A.CPERIODID, A.TRANSTYPE, A.STATUS, A.RECEIPTID,A.CPERIODID, A.DISCOUNTTOTAL1, A.RECEIPTNO, A.TRANSDATE, A.INSERTDATE,A.ACTID, B.ACTNAME, A.TOTAL";
                    mSql = mSql + " UNION ";
                    // Deliveries of TRANSTYPE 102 are built the same way as orders, with the
                    // 'İrsaliye' labels.
                    mSql = mSql +
                           "SELECT A.RECEIPTID, A.RECEIPTNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, A.TOTAL, 0 CASHTOTAL, 0 BANKTOTAL, SUM(D.TOTAL) BANK, CASE WHEN A.TRANSTYPE = 102 THEN 'İrsaliye' ELSE CASE WHEN A.STATUS = 2 THEN 'İrsaliye' ELSE 'İptal İrsaliye' END END DURUM ,A.DISCOUNTTOTAL1  FROM DELIVERY A LEFT OUTER JOIN ACT B ON A.COMPANYID = B.COMPANYID AND A.ACTID = B.ACTID " +
                           "LEFT OUTER JOIN INVOICEPAYMENTBANK D " +
                           "ON A.COMPANYID = D.COMPANYID AND " +
                           "A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere + mSidWhere +
                           " AND A.DESCRIPTION='" + SrvLib.Deviceid + " Nolu Term.' " +
                           "AND A.TRANSTYPE = 102 AND A.STATUS =2 " +
                           "AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" + mBasTarih +
                           "', 104) AND " +
                           " CONVERT(DATETIME, '" + mBitisTarih + "', 104) " +
                           "GROUP BY A.COMPANYID, A.CPERIODID, A.TRANSTYPE, A.STATUS, A.RECEIPTID,A.CPERIODID, A.DISCOUNTTOTAL1, A.RECEIPTNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, A.TOTAL";
                    if (cbServer.Checked)
                        dtFis = SrvLib.GetDataTable_(mSql);
                    else
                        dtFis = SrvLib.CeGetDataTable(mSql);
                    dgSatisFisBaslik.AutoGenerateColumns = false;
                    dgSatisFisBaslik.DataSource = dtFis;
                    if (dtFis != null)
                    {
                        // When no row has the given DURUM, Compute returns DBNull, whose text is
                        // empty, so the label goes blank instead of showing 0.
                        lblsatis.Text = dtFis.Compute("SUM(TOTAL)", "DURUM = 'Satış'").ToString();
                        lbliade.Text = dtFis.Compute("SUM(TOTAL)", "DURUM = 'İade'").ToString();
                        lblsiparis.Text = dtFis.Compute("SUM(TOTAL)", "DURUM = 'Sipariş'").ToString();
                        lblirsaliye.Text = dtFis.Compute("SUM(TOTAL)", "DURUM = 'İrsaliye'").ToString();
                    }
                }
                else if (tbSatis.SelectedIndex == 1)
                {
                    // One row per receipt line, with stock, the inserting employee and the summed
                    // payment-bank rows. Orders and deliveries are joined by UNION as on sub-tab
                    // 0.
                    mSql = "SELECT A.RECEIPTID, A.RECEIPTNO, D.ITEMNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, C.EMPLOYEEID, C.EMPLOYEENAME, A.CASHTOTAL, A.BANKTOTAL, E.STOCKNAME,E.STOCKNO, D.QUANTITY, D.TOTAL,  SUM(F.TOTAL) AS BANK, CASE WHEN A.TRANSTYPE = 104 THEN 'İade' ELSE CASE WHEN A.STATUS = 2 THEN 'Satış' ELSE 'İptal' END END DURUM  FROM INVOICE A LEFT OUTER JOIN INVOICEITEM D ON A.COMPANYID = D.COMPANYID AND A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "LEFT OUTER JOIN STOCK E ON E.COMPANYID = D.COMPANYID AND E.STOCKID = D.STOCKID " +
                           "LEFT OUTER JOIN ACT B ON A.COMPANYID = B.COMPANYID AND A.ACTID = B.ACTID " +
                           "LEFT OUTER JOIN EMPLOYEE C ON A.COMPANYID = C.COMPANYID AND A.INSERTUSERID = C.USERID " +
                           "LEFT OUTER JOIN INVOICEPAYMENTBANK F ON A.COMPANYID = F.COMPANYID AND A.CPERIODID = F.CPERIODID AND A.RECEIPTID = F.RECEIPTID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + mKart + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere + mDeviceidWhere + mSidWhere +
                           " AND A.TRANSTYPE IN (101,104) AND A.STATUS = 2 AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" +
                           mBasTarih + "', 104) AND CONVERT(DATETIME, '" + mBitisTarih +
                           "', 104)  GROUP BY A.COMPANYID, A.CPERIODID, A.TRANSTYPE, A.STATUS, A.RECEIPTID, A.RECEIPTNO, D.ITEMNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, C.EMPLOYEEID, C.EMPLOYEENAME, A.CASHTOTAL, A.BANKTOTAL, E.STOCKNAME, E.STOCKNO, D.QUANTITY, D.TOTAL";
                    mSql = mSql + " UNION ";
                    mSql = mSql +
                           "SELECT A.RECEIPTID, A.RECEIPTNO, D.ITEMNO, A.TRANSDATE,A.INSERTDATE, A.ACTID, B.ACTNAME, C.EMPLOYEEID, C.EMPLOYEENAME, 0 CASHTOTAL, 0 BANKTOTAL, E.STOCKNAME,E.STOCKNO, D.QUANTITY, D.TOTAL,  SUM(F.TOTAL) AS BANK, CASE WHEN A.TRANSTYPE = 103 THEN 'Sipariş' ELSE CASE WHEN A.STATUS = 2 THEN 'Sipariş' ELSE 'İptal Sipariş' END END DURUM  FROM ORDERS A LEFT OUTER JOIN ORDERSITEM D ON A.COMPANYID = D.COMPANYID AND A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "LEFT OUTER JOIN STOCK E ON E.COMPANYID = D.COMPANYID AND E.STOCKID = D.STOCKID " +
                           "LEFT OUTER JOIN ACT B ON A.COMPANYID = B.COMPANYID AND A.ACTID = B.ACTID " +
                           "LEFT OUTER JOIN EMPLOYEE C ON A.COMPANYID = C.COMPANYID AND A.INSERTUSERID = C.USERID " +
                           "LEFT OUTER JOIN INVOICEPAYMENTBANK F ON A.COMPANYID = F.COMPANYID AND A.CPERIODID = F.CPERIODID AND A.RECEIPTID = F.RECEIPTID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere + mSidWhere +
                           " AND A.DESCRIPTION='" + SrvLib.Deviceid +
                           " Nolu Term.' AND A.TRANSTYPE =103 AND A.STATUS=2 AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" +
                           mBasTarih + "', 104) AND CONVERT(DATETIME, '" + mBitisTarih +
                           "', 104) GROUP BY A.COMPANYID, A.CPERIODID, A.TRANSTYPE, A.STATUS, A.RECEIPTID, A.RECEIPTNO, D.ITEMNO, A.TRANSDATE,A.INSERTDATE,A.ACTID, B.ACTNAME, C.EMPLOYEEID, C.EMPLOYEENAME, E.STOCKNAME, E.STOCKNO, D.QUANTITY, D.TOTAL";
                    mSql = mSql + " UNION ";
                    mSql = mSql +
                           "SELECT A.RECEIPTID, A.RECEIPTNO, D.ITEMNO, A.TRANSDATE, A.INSERTDATE,A.ACTID, B.ACTNAME, C.EMPLOYEEID, C.EMPLOYEENAME, 0 CASHTOTAL, 0 BANKTOTAL, E.STOCKNAME, E.STOCKNO,D.QUANTITY, D.TOTAL, SUM(F.TOTAL) AS BANK, CASE WHEN A.TRANSTYPE = 102 THEN 'İrsaliye' ELSE CASE WHEN A.STATUS = 2 THEN 'İrsaliye' ELSE 'İptal İrsaliye' END END DURUM FROM DELIVERY A LEFT OUTER JOIN DELIVERYITEM D ON A.COMPANYID = D.COMPANYID AND A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "LEFT OUTER JOIN STOCK E ON E.COMPANYID = D.COMPANYID AND E.STOCKID = D.STOCKID " +
                           "LEFT OUTER JOIN ACT B ON A.COMPANYID = B.COMPANYID AND A.ACTID = B.ACTID " +
                           "LEFT OUTER JOIN EMPLOYEE C ON A.COMPANYID = C.COMPANYID AND A.INSERTUSERID = C.USERID " +
                           "LEFT OUTER JOIN INVOICEPAYMENTBANK F ON A.COMPANYID = F.COMPANYID AND A.CPERIODID = F.CPERIODID AND A.RECEIPTID = F.RECEIPTID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere + mSidWhere +
                           " AND A.DESCRIPTION='" + SrvLib.Deviceid +
                           " Nolu Term.' AND A.TRANSTYPE =102 AND A.STATUS=2 AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" +
                           mBasTarih + "', 104) AND CONVERT(DATETIME, '" + mBitisTarih +
                           "', 104) GROUP BY A.COMPANYID, A.CPERIODID, A.TRANSTYPE, A.STATUS, A.RECEIPTID, A.RECEIPTNO, D.ITEMNO, A.TRANSDATE, A.INSERTDATE,A.ACTID, B.ACTNAME, C.EMPLOYEEID, C.EMPLOYEENAME, E.STOCKNAME,E.STOCKNO, D.QUANTITY, D.TOTAL";
                    if (cbServer.Checked)
                        dtFisDetay = SrvLib.GetDataTable_(mSql);
                    else
                        dtFisDetay = SrvLib.CeGetDataTable(mSql);
                    dgSatisFisDetay.AutoGenerateColumns = false;
                    dgSatisFisDetay.DataSource = dtFisDetay;
                    if (dtFisDetay != null)
                    {
                        if (dtFisDetay != null)
                        {
                            // Here the labels sum the line TOTAL values rather than the header
                            // totals.
                            lblsatis.Text = dtFisDetay.Compute("SUM(TOTAL)", "DURUM = 'Satış'").ToString();
                            lbliade.Text = dtFisDetay.Compute("SUM(TOTAL)", "DURUM = 'İade'").ToString();
                            lblsiparis.Text = dtFisDetay.Compute("SUM(TOTAL)", "DURUM = 'Sipariş'").ToString();
                            lblirsaliye.Text = dtFisDetay.Compute("SUM(TOTAL)", "DURUM = 'İrsaliye'").ToString();
                        }
                    }
                }
                else if (tbSatis.SelectedIndex == 2)
                {
                    // Quantity per stock: TRANSTYPE 104 lines go to IADE and all others to SATIS.
                    // Because of the LEFT JOINs, a receipt without lines gives a row with empty
                    // stock columns.
                    mSql = "SELECT E.STOCKID, E.STOCKNO, E.STOCKNAME, " +
                           "SUM(CASE WHEN A.TRANSTYPE = 104 THEN D.QUANTITY ELSE 0 END) IADE, " +
                           "SUM(CASE WHEN A.TRANSTYPE <> 104 THEN D.QUANTITY ELSE 0 END) SATIS " +
                           "FROM INVOICE A " +
                           "LEFT OUTER JOIN INVOICEITEM D ON A.COMPANYID = D.COMPANYID AND A.CPERIODID = D.CPERIODID AND A.RECEIPTID = D.RECEIPTID " +
                           "LEFT OUTER JOIN STOCK E ON E.COMPANYID = D.COMPANYID AND E.STOCKID = D.STOCKID " +
                           "WHERE A.COMPANYID = " + SrvLib.Companyid + mKart + " AND A.CPERIODID = " +
                           SrvLib.Cperiodid + mWhere + " " + mDeviceidWhere + mSidWhere +
                           "AND A.TRANSTYPE IN (101,104) AND A.STATUS=2 AND A.INSERTDATE BETWEEN CONVERT(DATETIME, '" +
                           mBasTarih + "', 104) AND CONVERT(DATETIME, '" + mBitisTarih +
                           "', 104)  " +
                           "GROUP BY E.STOCKID, E.STOCKNO, E.STOCKNAME";
                    if (cbServer.Checked)
                        dtFisDetay = SrvLib.GetDataTable_(mSql);
                    else
                        dtFisDetay = SrvLib.CeGetDataTable(mSql);
                    dgStokBazindaSatis.AutoGenerateColumns = false;
                    dgStokBazindaSatis.DataSource = dtFisDetay;
                }
            }

            // Fonts are refitted on these four grids after every query, whichever tab ran.
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgKartSatislari);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dggiderdetay);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgdoviztahsilat);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgkdvdokum);
        }
    }
}
