/*
 * Writes a credit row to PUANPROMOSYONTRANS from the header row drBaslik when its CURRTOTALTRANS
 * is positive, and zeroes the header's payment totals unless Root is 102. Both methods swallow
 * exceptions, and only the first logs them.
 */
using System;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        private void PuanHarcamaHarektiniOlustur()
        {
            try
            {
                // A zero or negative CURRTOTALTRANS inserts no row.
                if (SrvLib.FieldToFloat(drBaslik["CURRTOTALTRANS"]) > 0)
                {
                    // FieldList is shared form state, so it is cleared first to keep earlier
                    // parameters out of this insert.
                    FieldList.Clear();
                    SrvLib.CeAddParams(FieldList, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(FieldList, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(FieldList, "PROMOSYONID", -1);
                    SrvLib.CeAddParams(FieldList, "ACTID", drBaslik["ACTID"]);
                    SrvLib.CeAddParams(FieldList, "ROOT", 101);
                    // ROOTID is the current maximum RECEIPTID in MasterTableName, so it matches
                    // the latest receipt only if that receipt was inserted before this call.
                    SrvLib.CeAddParams(FieldList, "ROOTID", SrvLib.CeGetTableMaxValue(MasterTableName, "RECEIPTID"));
                    SrvLib.CeAddParams(FieldList, "TOTAL", drBaslik["TOTAL"]);
                    SrvLib.CeAddParams(FieldList, "POINTS", -1);
                    SrvLib.CeAddParams(FieldList, "DEBIT", 0);
                    // The amount goes in CREDIT with DEBIT 0, while PROMOSYONID and POINTS are
                    // fixed at -1.
                    SrvLib.CeAddParams(FieldList, "CREDIT", SrvLib.FieldToFloat(drBaslik["CURRTOTALTRANS"]));
                    SrvLib.CeInsertTable("PUANPROMOSYONTRANS", FieldList);
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("PuanHarcamaHarektiniOlustur : " + ex.Message, ex);
            }
        }

        private void ResetTotal()
        {
            try
            {
                // With Root 102, every total stays as it is.
                if (Root == 102)
                    return;
                drBaslik["CASHTOTAL"] = 0;
                drBaslik["CASHRETURNTOTAL"] = 0;
                drBaslik["BANKTOTAL"] = 0;
                drBaslik["BONUS"] = 0;
                drBaslik["CASHTOTAL"] = 0;
                drBaslik["CASHTRANSTOTAL"] = 0;
            }
            catch
            {
            }
        }
    }
}
