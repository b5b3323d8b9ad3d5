/*
 * Evaluates sales promotions against the open receipt, whose header is drBaslik and whose lines
 * are dtFisDetay. The two-argument PuanPromosyonDegerlendir first clears earlier promotion marks.
 * It then runs a discount pass and, when PuanKazandir is still set and the account is not
 * SrvLib.DefaultActId, a points pass. Each pass loads the active promotions, drops those failing
 * the day/time, account or stock-source checks, and hands the rest to PuanPromosyonUygula, which
 * either records points or writes discounts and split lines into dtFisDetay. Discounted lines
 * carry REZERVE4 = "1" and the promotion id in REZERVE3; frmPromosyon shows them, and its dialog
 * result decides whether they stay.
 */
using System;
using System.Collections;
using System.Data;

using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace dalreRex
{
	public partial class frmMainSys : Form
	{

		DataTable CeGetDataTableForId(string sql, object id)
		{
			ArrayList prm = new ArrayList();
			SrvLib.CeAddParams(prm, "ID", id);
			return SrvLib.CeGetDataTableForParams(sql, prm);
		}

		/// <summary>
		/// Undoes discount promotions. It clears the header discounts and, only on lines marked
		/// REZERVE4 = "1", clears DISCOUNT1 and the REZERVE3/4/5 marks. Unmarked lines keep their
		/// own DISCOUNT1. It then rebinds the grid and recomputes totals through ToplamlariHesapla.
		/// </summary>
		void PuanPromosyonSifirla()
		{
			drBaslik["DISCOUNTTOTAL2"] = 0;
			drBaslik["DISCOUNT1"] = 0;

			for (int i = 0; i < dtFisDetay.Rows.Count; i++)
			{
				if (dtFisDetay.Rows[i]["REZERVE4"].ToString() == "1")
				{
					dtFisDetay.Rows[i]["DISCOUNT1"] = 0;
					dtFisDetay.Rows[i]["REZERVE4"] = "";
					dtFisDetay.Rows[i]["REZERVE3"] = "";
					dtFisDetay.Rows[i]["REZERVE5"] = "";
				}
					
			}
			// Commits the cleared values, so a later RejectChanges on dtFisDetay cannot bring the
			// removed discounts back.
			SrvLib.tblAcceptChanges(dtFisDetay);
			dgSatis.DataSource = dtFisDetay;
			dgSatis.Refresh();
			ToplamlariHesapla();
		}
		/// <summary>
		/// Returns false only when the discount pass returns false; the result of the points pass
		/// is ignored. Example: the discount pass returns true, no applied promotion had
		/// NOTWINPUAN, and ActId differs from the default account, so points are evaluated as well.
		/// </summary>
		bool PuanPromosyonDegerlendir(int GY, bool KapaliFatura)
		{
			bool Uyar = false;
			// PuanKazandir starts each evaluation as true. PuanPromosyonUygula clears it when it
			// applies a promotion with NOTWINPUAN set, and that skips the points pass below.
			PuanKazandir = true;
			PuanPromosyonSifirla();
			Uyar = PuanPromosyonDegerlendir(GY, KapaliFatura, false);
			if (!Uyar) return Uyar;
			if (PuanKazandir)
			 {
				if (SrvLib.DefaultActId != ActId)
					PuanPromosyonDegerlendir(GY, KapaliFatura, true);

			}
			return true;
		}

		/// <summary>
		/// Puan true selects PROMOSYONTYPE 2 (points) and false selects 3 (discount). Only
		/// promotions with STATUS 2 that are linked to this branch through SUBECARDS with ROOT 131,
		/// and whose date range covers the current time, are returned.
		/// </summary>
		DataTable GetPromosyosListesi(bool Puan)
		{
			ArrayList prm = new ArrayList();
			SrvLib.CeAddParams(prm, "CID", SrvLib.Companyid);

			SrvLib.CeAddParams(prm, "CPID", SrvLib.Cperiodid);
			SrvLib.CeAddParams(prm, "SD", SrvLib.GetDateTime());
			SrvLib.CeAddParams(prm, "SUBEID", SrvLib.SubeId);

			return SrvLib.CeGetDataTableForParams(@"SELECT A.*  FROM PUANPROMOSYON A (NOLOCK)       INNER JOIN SUBECARDS C (NOLOCK) ON A.COMPANYID = C.COMPANYID AND C.CARDID = A.RECEIPTID AND C.ROOT = 131 AND C.SUBEID = @SUBEID" +
				" WHERE A.COMPANYID = @CID  AND A.CPERIODID = @CPID  AND A.STATUS=2 AND A.PROMOSYONTYPE = " + (Puan ? "2" : "3") + " AND @SD BETWEEN A.STARTDATE AND A.ENDDATE", prm);
		}
		/// <summary>
		/// Returns true when the promotion must be skipped now. CAMPDAYS is a ';'-separated list of
		/// day flags starting with Monday; Sunday's DayOfWeek 0 is mapped to 7. Example: on
		/// Wednesday xday is 3, so daycheck[2] must be "1" and STARTTIME3/ENDTIME3 give the window.
		/// If there are fewer flags than the day number, the promotion is skipped. If both times
		/// are empty, it runs all day; otherwise the time of day must fall inside the window, ends
		/// included.
		/// </summary>
		bool GetPromosyonZamaniUygunDegil(DataRow dr)
		{
			string[] daycheck = dr["CAMPDAYS"].ToString().Split(';');
			int xday = (int)SrvLib.GetDateTime().DayOfWeek;
			if (xday == 0)
				xday = 7;
			if (daycheck.Length < xday) return true;
			if (daycheck[xday - 1] != "1")
				return true;
			if (dr["STARTTIME" + xday.ToString()].ToString() == "" && dr["ENDTIME" + xday.ToString()].ToString() == "")
				return false;
			else if (SrvLib.GetDateTime().TimeOfDay >= SrvLib.FieldToDateTime(dr["STARTTIME" + xday.ToString()]).TimeOfDay &&
					 SrvLib.GetDateTime().TimeOfDay <= SrvLib.FieldToDateTime(dr["ENDTIME" + xday.ToString()]).TimeOfDay)
				return false;
			else
				return true;
		}
		/// <summary>
		/// Returns true when the current account (ActId) fails the promotion's account targets.
		/// With no target rows every account qualifies. Otherwise the account row must match at
		/// least one target through PromosyonaUygunAct, and once a match is found the remaining
		/// rows are not checked. The account row is read as dact.Rows[0], so ActId must exist in
		/// ACT.
		/// </summary>
		bool GetPromosyonCariUygunDegil(bool Puan, DataRow dr)
		{
			using (DataTable dacts = CeGetDataTableForId(@"SELECT * FROM PUANPROMOSYONACTTARGET WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = @ID", dr["RECEIPTID"]))
			{
				using (DataTable dact = CeGetDataTableForId(@"SELECT * FROM ACT WHERE " + SrvLib.CompanyWhere() + " AND ACTID = @ID", ActId))
				{

					bool hvar = (dacts.Rows.Count == 0);
					for (int lj = 0; lj < dacts.Rows.Count; lj++)
					{
						if (!hvar)
							hvar = PromosyonaUygunAct(dact.Rows[0], dacts.Rows[lj]);
					}
					if (!hvar && !Puan)
						return true;
					if (!hvar)
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns true as soon as any receipt line matches any stock-source rule, or when the
		/// promotion has no source rules at all. Each line's STOCK row is loaded once and tested
		/// against every rule. StokHaric is passed through, so the rules can act as exclusions.
		/// </summary>
		bool GetPromosyonUygulanacakStokVarmi(bool StokHaric, DataRow dr)
		{
			using (DataTable dPromoDatSource = CeGetDataTableForId(@"SELECT * FROM PUANPROMOSYONSTOCKSOURCE (NOLOCK)  WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = @ID", dr["RECEIPTID"]))
			{
				for (int i = 0; i < dtFisDetay.Rows.Count; i++)
				{
					using (DataTable dtst = CeGetDataTableForId(@"SELECT * FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = @ID", dtFisDetay.Rows[i]["STOCKID"]))
					{
						for (int ij = 0; ij < dPromoDatSource.Rows.Count; ij++)
						{
							if (PromosyonaUygunStok(StokHaric, dtst.Rows[0], dPromoDatSource.Rows[ij]))
							{
								return true;
							}
						}
					}
				}
				if (dPromoDatSource.Rows.Count == 0)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Runs one pass, for points when Puan is true or for discounts when it is false. Current
		/// lines are committed first and copied to Old for the restore path below. Receipts whose
		/// Root is not 101 return true untouched. CURRCODESHIPPING on the header is cleared and
		/// then collects ",id" for each discount that PuanPromosyonUygula applies.
		/// </summary>
		bool PuanPromosyonDegerlendir(int GY, bool KapaliFatura, bool Puan)
		{
			dtFisDetay.AcceptChanges();
			PromosyonDilalogSoruc = DialogResult.None;
			DataTable Old = dtFisDetay.Copy();

			if (Root != 101)
				return true;

			using (DataTable dtPromosyons = GetPromosyosListesi(Puan))//promosyon listelenir
			{
				drBaslik["CURRCODESHIPPING"] = "";

				DataTable dtPromoStockShow = null;
				for (int i = 0; i < dtPromosyons.Rows.Count; i++)
				{
					// Promotions flagged NOTUSEOPENSALES run only on closed invoices (KapaliFatura
					// true).
					if (!KapaliFatura && SrvLib.FieldToBoolean(dtPromosyons.Rows[i]["NOTUSEOPENSALES"]))
						continue;

					if (GetPromosyonZamaniUygunDegil(dtPromosyons.Rows[i]))
						continue;

					if (GetPromosyonCariUygunDegil(Puan, dtPromosyons.Rows[i]))
						continue;

					bool prmvr = false;
					// A promotion row with an empty COMPANYID goes straight to PuanPromosyonUygula
					// without the stock-source check. A true result ends the pass with false, and
					// a false one moves on to the next promotion.
					if (dtPromosyons.Rows[i]["COMPANYID"].ToString() == "")
					{
						if (PuanPromosyonUygula(Puan, dtPromosyons.Rows[i]["RECEIPTID"].ToString(), ref dtPromoStockShow))
							return false;
						continue;
					}
					if (!prmvr)
					{
						// NOTUSESTOCKSOURCE makes the source rules exclusions instead of
						// inclusions.
						prmvr = GetPromosyonUygulanacakStokVarmi(SrvLib.FieldToBoolean(dtPromosyons.Rows[i]["NOTUSESTOCKSOURCE"]), dtPromosyons.Rows[i]);
					}
					if (prmvr)
					{
						if (!PuanPromosyonUygula(Puan, dtPromosyons.Rows[i]["RECEIPTID"].ToString(), ref dtPromoStockShow))
							return false;
					}

				}
				// Only the discount pass shows the dialog. It appears when the header carries a
				// discount or any line is marked REZERVE4 = "1".
				if (!Puan)
				{
					bool uyg = false;
					uyg = SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL2"]) > 0 || SrvLib.FieldToFloat(drBaslik["DISCOUNT1"]) > 0;
					if (!uyg)
					{
						for (int i = 0; i < dtFisDetay.Rows.Count; i++)
						{
							if (dtFisDetay.Rows[i]["REZERVE4"].ToString() == "1")
							{
								uyg = true;
								break;
							}
						}
					}

					if (uyg)
					{
						using (frmPromosyon usp = new frmPromosyon())
						{
							// Maps the payment type GY to the dialog's origin; 2 and 8 both map to
							// KKarti, and any other value leaves NeredenGeldi at its default.
							if (GY == 1)
								usp.NeredenGeldi = frmPromosyon.GY.Nakit;
							else if (GY == 2)
								usp.NeredenGeldi = frmPromosyon.GY.KKarti;
							else if (GY == 7)
								usp.NeredenGeldi = frmPromosyon.GY.Veresiye;
							else if (GY == 8)
								usp.NeredenGeldi = frmPromosyon.GY.KKarti;
							else if (GY == 9)
								usp.NeredenGeldi = frmPromosyon.GY.YemekCeki;
							else if (GY == 10)
								usp.NeredenGeldi = frmPromosyon.GY.AraToplam;
							usp.FRMMainSys = this;
							usp.drPromoBaslik = drBaslik;
							usp.dtPromoFisDetay = dtFisDetay;
							usp.dgPromoList.AutoGenerateColumns = false;
							// Builds the id list for the promotion grid. Each append to
							// CURRCODESHIPPING starts with a comma. Example: CURRCODESHIPPING
							// ",12,12" and one line with REZERVE3 15 give "0,12,12,15", so the
							// Select keeps promotions 12 and 15 from the loaded list; repeated ids
							// in IN do no harm.
							string rids = "0";
							if (drBaslik["CURRCODESHIPPING"].ToString() != "")
								rids += drBaslik["CURRCODESHIPPING"].ToString();
							for (int i = 0; i < dtFisDetay.Rows.Count; i++)
							{
								if (dtFisDetay.Rows[i]["REZERVE3"].ToString() != "")
									rids += ("," + dtFisDetay.Rows[i]["REZERVE3"].ToString());
							}

							DataTable dt2 = dtPromosyons.Clone();
							DataRow[] rows2 = dtPromosyons.Select("RECEIPTID IN (" + rids + ")");

							foreach (var item in rows2)
							{
								dt2.ImportRow(item);
							}
							usp.dgPromoList.DataSource = dt2;
							usp.SrvLib = SrvLib;


							// The dialog gets copies of the marked lines, and PromosyonDetayNot
							// gets a text summary whose heading is padded on the left to 40
							// characters with '-'.
							usp.dtPromoDetayFilter = dtFisDetay.Clone();
							DataRow[] rows = dtFisDetay.Select("REZERVE4 = '1'");
							if (rows.Length != 0)
							{
								PromosyonDetayNot = SrvLib.msg.msg_indirimdetaylari.PadLeft(40, '-') + "\r\n";
							 }
							foreach (DataRow item in rows)
							{
								// The name is the text after the first '\n' in DESCRIPTION, cut to
								// 14 characters when longer than 15 and padded to 15. Then come
								// quantity, price, DISCOUNT1 and the unit discount PRICE ×
								// DISCOUNT1 / 100. Example: price 20 and DISCOUNT1 10 give "2.00".
								// The outer string.Format receives text already formatted with
								// "0.00", so the value keeps two decimals.
								string[] adi = item["DESCRIPTION"].ToString().Split('\n');
								if (adi.Length > 1)
									PromosyonDetayNot += ("" + (adi[1].Length > 15 ? adi[1].Substring(0, 14) : adi[1])).PadRight(15, ' ') + " " +
																			 string.Format("{0:0.000}", SrvLib.FieldToFloat(item["QUANTITY"]).ToString("0.00")).PadRight(5, ' ') + "-" +
																			 string.Format("{0:0.00}", SrvLib.FieldToFloat(item["PRICE"]).ToString("0.00")).PadRight(5, ' ') + "-%" +
																			 item["DISCOUNT1"].ToString().PadRight(5, ' ') + "-" +
																			 string.Format("{0:0.00}", (SrvLib.FieldToFloat(item["PRICE"]) * SrvLib.FieldToFloat(item["DISCOUNT1"]) / 100).ToString("0.00")) + "\r\n";
								usp.dtPromoDetayFilter.ImportRow(item);
							}
							SrvLib.tblAcceptChanges(usp.dtPromoDetayFilter);


							// On OK the discounts are committed and the pass returns true. On
							// Ignore or Cancel uncommitted changes are rejected, promotions are
							// cleared through PuanPromosyonSifirla, and the pass also returns
							// true; PromosyonDilalogSoruc records which button was used. Any other
							// result restores the lines from Old, sets PromosyonVerilecekBekle and
							// returns false.
							DialogResult dlg = usp.ShowDialog();
							if (dlg == DialogResult.OK)
							{
								PromosyonDilalogSoruc = DialogResult.OK;
								dtFisDetay.AcceptChanges();
								SrvLib.tblAcceptChanges(dtFisDetay);

								return true;
							}
							else if (dlg == DialogResult.Ignore)
							{
								PromosyonDilalogSoruc = DialogResult.Ignore;
								dtFisDetay.RejectChanges();
								PuanPromosyonSifirla();
								return dlg == DialogResult.Ignore;
							}
							else if (dlg == DialogResult.Cancel)
							{
								PromosyonDilalogSoruc = DialogResult.Cancel;
								dtFisDetay.RejectChanges();
								PuanPromosyonSifirla();
								return dlg == DialogResult.Cancel;
							}
							SrvLib.tblAcceptChanges(dtFisDetay);
							dtFisDetay = Old.Copy();
							// The grid is bound to Old itself, while dtFisDetay holds a separate
							// copy of it.
							dgSatis.DataSource = Old;
							PromosyonVerilecekBekle = true;
							return false;
						}
					}
				}
			}
			return true;
		}
		bool PromoOner(DataTable dtPromoStockShow)
		{
			return false;
		}
		/// <summary>
		/// Tests stock row dt1 against rule dt2. Empty rule fields act as wildcards: STOCKID empty
		/// or "0", GROUPCODE, and SPECCODE1 to SPECCODE10. Any exception is logged and treated as
		/// no match.
		/// </summary>
		bool PromosyonaUygunStok(bool StokHaric, DataRow dt1, DataRow dt2)
		{
			try
			{
				bool prm = true;

				if (prm)
					if (dt2["STOCKID"].ToString() != "" && dt2["STOCKID"].ToString() != "0")
						prm = dt1["STOCKID"].ToString() == dt2["STOCKID"].ToString();
				if (prm)
					if (dt2["GROUPCODE"].ToString() != "")
						prm = dt1["GROUPCODE"].ToString() == dt2["GROUPCODE"].ToString();
				if (prm)
				{
					for (int i = 1; i < 11; i++)
					{
						if (dt2["SPECCODE" + i.ToString()].ToString() != "")
						{
							prm = dt1["SPECCODE" + i.ToString()].ToString() == dt2["SPECCODE" + i.ToString()].ToString();
							if (!prm)
								break;
						}
					}
				}
				// These branches make the result match XOR StokHaric, so StokHaric turns the rule
				// into an exclusion. Example: a matching stock with StokHaric true yields false,
				// and a non-matching one yields true.
				if (!prm & StokHaric)
					prm = true;
				else if (prm && !StokHaric)
					prm = true;
				else if (prm & StokHaric)
					prm = false;
				if (prm)
				{
					// Any row for this stock in STOCKNOCAMPAING keeps it out of every promotion,
					// whatever the rules say.
					using (DataTable dt = CeGetDataTableForId("SELECT STOCKID FROM STOCKNOCAMPAING WHERE STOCKID=@ID", dt1["STOCKID"]))
					{
						if (SrvLib.KayitVarmi(dt))
							prm = false;
					}
				}
				return prm;
			}
			catch (Exception ex)
			{
				SrvLib.WriteLog("PromosyonaUygunStok : " + ex.Message, ex);
				return false;
			}
		}
		/// <summary>
		/// Tests account row dt1 against target dt2 with the same wildcard rule: an empty
		/// GROUPCODE, CITY, TOWN, REGION or SPECCODE1 to SPECCODE4 accepts any value. There is no
		/// exclusion flag here, and any exception is logged and treated as no match.
		/// </summary>
		bool PromosyonaUygunAct(DataRow dt1, DataRow dt2)
		{
			try
			{
				bool prm = true;

				if (dt2["GROUPCODE"].ToString() != "")
					prm = dt1["GROUPCODE"].ToString() == dt2["GROUPCODE"].ToString();
				if (prm && dt2["CITY"].ToString() != "")
					prm = dt1["CITY"].ToString() == dt2["CITY"].ToString();
				if (prm && dt2["TOWN"].ToString() != "")
					prm = dt1["TOWN"].ToString() == dt2["TOWN"].ToString();
				if (prm && dt2["REGION"].ToString() != "")
					prm = dt1["REGION"].ToString() == dt2["REGION"].ToString();
				if (prm)
				{
					for (int i = 1; i < 5; i++)
					{
						if (dt2["SPECCODE" + i.ToString()].ToString() != "")
						{
							prm = dt1["SPECCODE" + i.ToString()].ToString() == dt2["SPECCODE" + i.ToString()].ToString();
							if (!prm)
								break;
						}
					}
				}



				return prm;
			}
			catch (Exception ex)
			{
				SrvLib.WriteLog("PromosyonaUygunStok : " + ex.Message, ex);
				return false;
			}
		}
		/// <summary>
		/// Points are earned only when ToplamTutar reaches PUANSCOREZONE. Points are total ×
		/// PUANLIMIT / PUANSCOREZONE, and their cash value is points × PUANLIMITCASH. Example: zone
		/// 100, limit 5, cash rate 0.1 and total 250 give 12.5 points worth 1.25, which POINTS,
		/// DEBIT and the message all show.
		/// </summary>
		void PromosyonPuanEkle(DataRow drPromo, double ToplamTutar)
		{
			if (SrvLib.FieldToFloat(drPromo["PUANSCOREZONE"]) <= ToplamTutar)
			{
				double prp = ToplamTutar * SrvLib.FieldToFloat(drPromo["PUANLIMIT"]) / SrvLib.FieldToFloat(drPromo["PUANSCOREZONE"]);
				double prc = (ToplamTutar * SrvLib.FieldToFloat(drPromo["PUANLIMIT"]) / SrvLib.FieldToFloat(drPromo["PUANSCOREZONE"]) * SrvLib.FieldToFloat(drPromo["PUANLIMITCASH"]));
				// FieldList is shared, so it is cleared first. The DELETE then sees only the key
				// parameters, and the value parameters are appended after it for the insert, which
				// gets both sets.
				FieldList.Clear();


				SrvLib.CeAddParams(FieldList, "COMPANYID", SrvLib.Companyid);
				SrvLib.CeAddParams(FieldList, "CPERIODID", SrvLib.Cperiodid);


				SrvLib.CeAddParams(FieldList, "PROMOSYONID", drPromo["RECEIPTID"]);
				SrvLib.CeAddParams(FieldList, "ACTID", ActId);
				SrvLib.CeAddParams(FieldList, "ROOT", 101);
				// Points are written before the sale is saved, so ROOTID is the RECEIPTID the sale
				// will take (the highest one plus 1). A sale earns a promotion's points once: a row
				// it wrote before (Ara Toplam, a payment cancelled) is replaced.
				SrvLib.CeAddParams(FieldList, "ROOTID", SrvLib.CeGetTableMaxValue(MasterTableName, "RECEIPTID"));
				SrvLib.CeRunCommand("DELETE FROM PUANPROMOSYONTRANS WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND PROMOSYONID = @PROMOSYONID AND ROOT = @ROOT AND ROOTID = @ROOTID", FieldList);

				SrvLib.CeAddParams(FieldList, "TOTAL", ToplamTutar);
				SrvLib.CeAddParams(FieldList, "POINTS", ToplamTutar * SrvLib.FieldToFloat(drPromo["PUANLIMIT"]) / SrvLib.FieldToFloat(drPromo["PUANSCOREZONE"]));
				SrvLib.CeAddParams(FieldList, "DEBIT", ToplamTutar * SrvLib.FieldToFloat(drPromo["PUANLIMIT"]) / SrvLib.FieldToFloat(drPromo["PUANSCOREZONE"]) * SrvLib.FieldToFloat(drPromo["PUANLIMITCASH"]));
				SrvLib.CeAddParams(FieldList, "CREDIT", 0);

				SrvLib.CeInsertTable("PUANPROMOSYONTRANS", FieldList);
				SrvLib.MsgUyar("Bu Alışverişten " + prp.ToString() + " Puan Karşılığı " + string.Format("{0:0.000}", prc) + " " + SrvLib.SystemDoviz + " Kazandınız");

			}
		}
		/// <summary>
		/// Applies one promotion, chosen by RECEIPTID. It always returns true: in points mode it
		/// records points, and in discount mode it writes DISCOUNT1, the REZERVE marks and split
		/// lines into dtFisDetay. The lines are sorted by PRICE and dtFisDetay is replaced with the
		/// sorted copy, so the cheapest lines are reached first.
		/// </summary>
		public bool PuanPromosyonUygula(bool Puan, string PromoRID, ref DataTable dtPromoStockShow)
		{
			try
			{
				dtFisDetay.DefaultView.Sort = "PRICE";//ucuz olanından başlayarak promosyon verilsin
				dtFisDetay = dtFisDetay.DefaultView.ToTable(true);
				dtFisDetay.AcceptChanges();


				// A line marked REZERVE5 = "1" by an earlier promotion blocks every later discount
				// promotion.
				if (!Puan)
				{
					for (int i = 0; i < dtFisDetay.Rows.Count; i++)
						if (dtFisDetay.Rows[i]["REZERVE5"].ToString() == "1")
							return true;
				}
				double toptutar = 0;
				double topmiktar = 0;
				// qorj holds how many units or target rows are still to receive the promotion; the
				// loops below count it down.
				int qorj = 0;//promosyon karsiliginda verilmesi gereken adet/kg
				DataTable dPromoDatSource;
				DataTable dPromoTargetStok;
				DataRow drPromo;



				dPromoDatSource = CeGetDataTableForId(@"SELECT * FROM PUANPROMOSYON WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = @ID", PromoRID);

				bool prmvr = false;
				drPromo = dPromoDatSource.Rows[0];
				if (PuanKazandir)
					if (SrvLib.FieldToBoolean(drPromo["NOTWINPUAN"]))
						PuanKazandir = false;

				using (DataTable dt = CeGetDataTableForId(@"SELECT * FROM PUANPROMOSYONSTOCKSOURCE WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = @ID", PromoRID))
				{
					// With no source rules, every line counts toward the totals. Otherwise sayildi
					// makes sure a line matching several rules is added only once.
					if (!SrvLib.KayitVarmi(dt))
					{
						for (int i = 0; i < dtFisDetay.Rows.Count; i++)
						{
							toptutar += SrvLib.FieldToFloat(dtFisDetay.Rows[i]["TOTAL"]);
							topmiktar += SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]);
						}
					}
					else
					{
						bool gz=false;
						bool[] sayildi = new bool[dtFisDetay.Rows.Count];
						for (int i = 0; i < dt.Rows.Count; i++)
						{
							for (int ij = 0; ij < dtFisDetay.Rows.Count; ij++)
							{
								using (DataTable dtst = CeGetDataTableForId(@"SELECT * FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = @ID", dtFisDetay.Rows[ij]["STOCKID"]))
								{
									gz = PromosyonaUygunStok(SrvLib.FieldToBoolean(drPromo["NOTUSESTOCKSOURCE"]), dtst.Rows[0], dt.Rows[i]);
									if (gz && !sayildi[ij])
									{
										sayildi[ij] = true;
										toptutar += SrvLib.FieldToFloat(dtFisDetay.Rows[ij]["TOTAL"]);
										topmiktar += SrvLib.FieldToFloat(dtFisDetay.Rows[ij]["QUANTITY"]);
									}
								}
							}
						}
					}
				}
				// Points mode ends here after recording points on the matched total.
				if (Puan)
				{
					PromosyonPuanEkle(drPromo, toptutar);
				}
				else
				{
					// QTYORTOTAL true compares PROMOQTY with the matched amount, and false
					// compares it with the matched quantity. If the threshold is not reached, the
					// method returns true and leaves the lines unchanged.
					if (SrvLib.FieldToBoolean(drPromo["QTYORTOTAL"]) && SrvLib.FieldToFloat(drPromo["PROMOQTY"]) <= toptutar
						|| (!SrvLib.FieldToBoolean(drPromo["QTYORTOTAL"]) && SrvLib.FieldToFloat(drPromo["PROMOQTY"]) <= topmiktar))//miktar veya tutara bakilsin.
					{
						dPromoTargetStok = CeGetDataTableForId(@"SELECT * FROM PUANPROMOSYONSTOCKTARGET WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = @ID", PromoRID);

						// dtPromoStockShow is passed by ref and shared by all promotions of one
						// pass; it is created once, with extra columns for display.
						if (dtPromoStockShow == null)
						{
							dtPromoStockShow = dPromoTargetStok.Clone();
							dtPromoStockShow.Columns.Add("STOCKNO", typeof(string));
							dtPromoStockShow.Columns.Add("STOCKNAME", typeof(string));
							dtPromoStockShow.Columns.Add("PROMOSYONDESC", typeof(string));
						}
						// DISCORQTY 2 treats APPDISCOUNT as an amount and turns it into a
						// percentage of the unit price. Example: APPDISCOUNT 5 on price 20 stores
						// 25. With BaseQty only lines priced above 0 are changed. Each match also
						// appends the id to CURRCODESHIPPING and lowers qorj.
						if (SrvLib.FieldToInt(drPromo["DISCORQTY"]) == 2)//indirim uygulancak
						{
							bool BaseQty = SrvLib.FieldToBoolean(drPromo["BASEQTY"]);
							bool gz = (dPromoTargetStok.Rows.Count == 0);
							qorj = dPromoTargetStok.Rows.Count;
							for (int i = 0; i < dPromoTargetStok.Rows.Count; i++)
							{
								for (int ij = 0; ij < dtFisDetay.Rows.Count; ij++)
								{
									using (DataTable dtst = CeGetDataTableForId(@"SELECT * FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = @ID", dtFisDetay.Rows[ij]["STOCKID"]))
									{
										gz = PromosyonaUygunStok(SrvLib.FieldToBoolean(drPromo["NOTUSESTOCKTARGET"]), dtst.Rows[0], dPromoTargetStok.Rows[i]);
										if (gz)
										{
											if (!BaseQty)
											{
												dtFisDetay.Rows[ij]["DISCOUNT1"] =  Math.Round( SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]) / SrvLib.FieldToFloat(dtFisDetay.Rows[ij]["PRICE"]) * 100,5);
												prmvr = true;
												dtFisDetay.Rows[ij]["REZERVE4"] = "1";
												dtFisDetay.Rows[ij]["REZERVE3"] = (  SrvLib.FieldToInt(drPromo["RECEIPTID"]));
											}
											else if (SrvLib.FieldToFloat(dtFisDetay.Rows[ij]["PRICE"]) > 0)
											{
												dtFisDetay.Rows[ij]["DISCOUNT1"] = Math.Round( SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]) / SrvLib.FieldToFloat(dtFisDetay.Rows[ij]["PRICE"]) * 100 ,5 );
												prmvr = true;
												dtFisDetay.Rows[ij]["REZERVE4"] = "1";
												dtFisDetay.Rows[ij]["REZERVE3"] = (  SrvLib.FieldToInt(drPromo["RECEIPTID"]));
											}

											drBaslik["CURRCODESHIPPING"] = drBaslik["CURRCODESHIPPING"].ToString() + "," + drPromo["RECEIPTID"].ToString();
											qorj--;
										}
									}
								}
							}
						}
						else if (SrvLib.FieldToInt(drPromo["DISCORQTY"]) == 1)
						{

							qorj = dPromoTargetStok.Rows.Count;
							// With APPPRODUCTQTY 0 there is no unit limit. Every line gets the
							// discount when there are no targets; otherwise every line that
							// matches a target gets it.
							if (SrvLib.FieldToInt(drPromo["APPPRODUCTQTY"]) == 0)
							{
								for (int i = 0; i < dtFisDetay.Rows.Count; i++)
								{
									if (!SrvLib.KayitVarmi(dPromoTargetStok))
									{

										prmvr = true;
										dtFisDetay.Rows[i]["REZERVE4"] = "1";
										dtFisDetay.Rows[i]["REZERVE3"] = ( SrvLib.FieldToInt(drPromo["RECEIPTID"]));
										dtFisDetay.Rows[i]["DISCOUNT1"] = SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]);
									}
									else
									{
										for (int j = 0; j < dPromoTargetStok.Rows.Count; j++)
										{
											bool gz = false;
											using (DataTable dtst = CeGetDataTableForId(@"SELECT * FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = @ID", dtFisDetay.Rows[i]["STOCKID"]))
											{
												gz = PromosyonaUygunStok(SrvLib.FieldToBoolean(drPromo["NOTUSESTOCKTARGET"]), dtst.Rows[0], dPromoTargetStok.Rows[j]);
												if (gz)
												{
													qorj--;
													prmvr = true;
													dtFisDetay.Rows[i]["REZERVE4"] = "1";
													dtFisDetay.Rows[i]["REZERVE3"] = ( SrvLib.FieldToInt(drPromo["RECEIPTID"]));
													dtFisDetay.Rows[i]["DISCOUNT1"] = SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]);
												}
											}
										}
									}
								}
							}
							else
							{

								// Counts the units to give in integer arithmetic. Example:
								// quantity 7, PROMOQTY 3 and APPPRODUCTQTY 1 give 7 / 3 × 1 = 2
								// units. A zero PROMOQTY throws, and the catch below logs it.
								// PROMOMAXQTY caps the count when it is positive.
								if (!SrvLib.FieldToBoolean(drPromo["QTYORTOTAL"]))
								{
									qorj = (int)topmiktar / SrvLib.FieldToInt(drPromo["PROMOQTY"]) * SrvLib.FieldToInt(drPromo["APPPRODUCTQTY"]);
								}
								else
								{

									qorj = (int)toptutar / SrvLib.FieldToInt(drPromo["PROMOQTY"]) * SrvLib.FieldToInt(drPromo["APPPRODUCTQTY"]);
								}
								if (SrvLib.FieldToInt(drPromo["PROMOMAXQTY"]) > 0)
									if (qorj > SrvLib.FieldToInt(drPromo["PROMOMAXQTY"]))
										qorj = SrvLib.FieldToInt(drPromo["PROMOMAXQTY"]);

								// The body ends with break, so the lines are walked once, and
								// units that do not fit into the existing lines stay in qorj.
								while (qorj > 0)
								{

									for (int i = 0; i < dtFisDetay.Rows.Count; i++)
									{
										if (!SrvLib.KayitVarmi(dPromoTargetStok))
										{

											// A line with more units than qorj is split. A new row
											// with qorj units and the discount is added, and the
											// original keeps the rest. Example: quantity 5 and
											// qorj 2 give a discounted row of 2 and leave 3. A
											// line of up to qorj units is discounted whole, and
											// qorj drops by its quantity, or by one when the
											// quantity is 1 or less.
											if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) > 1)
											{
												if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) > qorj)
												{
													prmvr = true;
													DataRow dr = dtFisDetay.NewRow();
													dr.ItemArray = dtFisDetay.Rows[i].ItemArray;

													dr["ITEMNO"] = SrvLib.MaxFieldForDataTable(dtFisDetay, "ITEMNO") + 1;

													dr["QUANTITY"] = qorj;
													dr["REZERVE4"] = "1";
													dr["REZERVE3"] = (drPromo["RECEIPTID"]);
													dr["DISCOUNT1"] = SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]);

													dtFisDetay.Rows[i]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) - qorj;

													dtFisDetay.Rows.Add(dr);
													qorj = 0;
													break;
												}
												else
												{
													qorj -= SrvLib.FieldToInt(dtFisDetay.Rows[i]["QUANTITY"]);
												}
											}
											else
											{
												qorj--;
											}
											prmvr = true;
											dtFisDetay.Rows[i]["REZERVE4"] = "1";
											dtFisDetay.Rows[i]["REZERVE3"] = drPromo["RECEIPTID"];
											dtFisDetay.Rows[i]["DISCOUNT1"] = SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]);
										}
										else
										{
											for (int j = 0; j < dPromoTargetStok.Rows.Count; j++)
											{
												bool gz = false;
												using (DataTable dtst = CeGetDataTableForId(@"SELECT * FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = @ID", dtFisDetay.Rows[i]["STOCKID"]))
												{
													gz = PromosyonaUygunStok(SrvLib.FieldToBoolean(drPromo["NOTUSESTOCKTARGET"]), dtst.Rows[0], dPromoTargetStok.Rows[j]);
												
												if (gz)
												{
													if (PuanKazandir)
													{

														if (SrvLib.FieldToBoolean(drPromo["NOTWINPUAN"]))
															PuanKazandir = false;
													}
													if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) > 1)
													{
														if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) > qorj)
														{
															prmvr = true;
															DataRow dr = dtFisDetay.NewRow();
															dr.ItemArray = dtFisDetay.Rows[i].ItemArray;

															dr["ITEMNO"] = SrvLib.MaxFieldForDataTable(dtFisDetay, "ITEMNO") + 1;

															dr["QUANTITY"] = qorj;
															dr["REZERVE4"] = "1";
															dr["REZERVE3"] = drPromo["RECEIPTID"];
															// On InterINPOS registers the discount percentage is
															// rounded to a whole number.
															if (YazarKasaModel == YazarKasaModelEnum.InterINPOS)
																dr["DISCOUNT1"] = Math.Round(SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]));
															else
															dr["DISCOUNT1"] = SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]);

															dtFisDetay.Rows[i]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) - qorj;

															dtFisDetay.Rows.Add(dr);
															qorj = 0;
															// break leaves the target rules for this line. The
															// qorj == 0 check after the target loop then ends
															// the line loop.
															break;
														}
														else
														{
															qorj -= SrvLib.FieldToInt(dtFisDetay.Rows[i]["QUANTITY"]);
														}
													}
													else
													{
														qorj--;
													}
													prmvr = true;
													dtFisDetay.Rows[i]["REZERVE4"] = "1";
													dtFisDetay.Rows[i]["REZERVE3"] = drPromo["RECEIPTID"];

													dtFisDetay.Rows[i]["DISCOUNT1"] = SrvLib.FieldToFloat(drPromo["APPDISCOUNT"]);
													break;

												}
												}
											}
										}
										if (qorj == 0)
										{
											break;
										}
									}
									break;
								}
							}

							// Splitting changed quantities, so every TOTAL is recomputed as
							// QUANTITY × PRICE through MyRound.
							for (int i = 0; i < dtFisDetay.Rows.Count; i++)
							{
								dtFisDetay.Rows[i]["TOTAL"] = SrvLib.MyRound( SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[i]["PRICE"]));
							}
						}
					}
					else
					{
						return true;
					}
					// When units are still owed, the promotion's target rows are added to
					// dtPromoStockShow, together with the stock number, name and promotion text
					// when STOCKID is above 0 and the stock is found.
					if (qorj > 0)
					{
						foreach (DataRow item in dPromoTargetStok.Rows)
						{
							dtPromoStockShow.ImportRow(item);
							int gz = dtPromoStockShow.Rows.Count - 1;
							if (SrvLib.FieldToInt(dtPromoStockShow.Rows[gz]["STOCKID"]) > 0)
							{
								using (DataTable dt1 = CeGetDataTableForId("SELECT STOCKNO,STOCKNAME FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID =@ID", dtPromoStockShow.Rows[gz]["STOCKID"]))
								{
									if (SrvLib.KayitVarmi(dt1))
									{
										dtPromoStockShow.Rows[gz]["STOCKNO"] = dt1.Rows[0]["STOCKNO"];
										dtPromoStockShow.Rows[gz]["STOCKNAME"] = dt1.Rows[0]["STOCKNAME"];
										dtPromoStockShow.Rows[gz]["PROMOSYONDESC"] = drPromo["PROMOSYONDESC"];

									}
								}
							}
						}
					}
					// Marking every line REZERVE5 makes the check near the top of this method
					// return early for each later discount promotion in the same pass.
					if (SrvLib.FieldToBoolean(drPromo["OTHERPROMONOTUSE"]) & prmvr)//baska bir promosyonla birleştirilsin mi
					{
						for (int i = 0; i < dtFisDetay.Rows.Count; i++)
							dtFisDetay.Rows[i]["REZERVE5"] = "1";//bu promosyonu diğerleriyle birleştirmesin demek
					}

				}
				return true;
			}

			catch (Exception ex)
			{
				SrvLib.WriteLog("PromosyonUygula : " + ex.Message, ex);
				return true;

			}
		}



	}
}
