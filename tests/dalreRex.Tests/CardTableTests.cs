using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// Issue 18 through the main window: gift cards, points, e-receipt numbers, the card amount,
    /// menu parts, tables and the image column.
    /// </summary>
    public class CardTableTests : AnaPencereTesti
    {
        DataTable Sorgu(string sql)
        {
            return lib.CeGetDataTable(sql);
        }

        [Fact]
        public void AlacakKarti_EachSaleSpendsItsOwnAmount()
        {
            Baslat("", "INSERT INTO PUBLICRECEIPT (COMPANYID, CPERIODID, RECEIPTID, DOCUMENTNO, STATUS, DEBIT, CREDIT) VALUES (1, 1, 1, 'KART1', 2, 0, 100)");
            diyalog = f =>
            {
                if (!(f is frmMainSysNakit n)) return;
                n.edtAlacakKarti.Text = "KART1";
                n.AlacakKartiBul();
                n.btnKaydet_Click(null, null);
            };
            for (int i = 0; i < 2; i++)
            {
                Okut("3*8690001");
                frm.btnNakit.PerformClick();
            }
            Assert.Equal(40, lib.FieldToFloat(Sorgu("SELECT SUM(CREDIT) - SUM(DEBIT) FROM PUBLICRECEIPT WHERE DOCUMENTNO = 'KART1'").Rows[0][0]), 2);
        }
    }
}
