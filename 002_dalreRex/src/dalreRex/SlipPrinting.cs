/*
 * Prints a text slip on the printer named by FisPortu, using one shared static PrintDocument.
 * PrintSlip stores the text, attaches the page handler, prints, and then detaches the handler. The
 * handler therefore runs only during that print and draws the whole text near the top-left corner
 * in bold 7.5 pt Courier New.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace dalreRex
{
    public static class SlipPrinting
    {
        static PrintDocument document = new PrintDocument();
        static PrintDialog dialog = new PrintDialog();
        static string SlipPrintData = "";
        public static string FisPortu = "";
        static void init()
        {
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);
        }

        private static void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Print the slip text
            e.Graphics.DrawString(SlipPrintData, new Font("Courier New", 7.5f, FontStyle.Bold), Brushes.Black, 0.1f, 0.1f);
        }

        public static void PrintSlip(string SliptStr)
        {
            // Nothing prints and no handler is attached while FisPortu or the slip text is empty.
            if (FisPortu == "") return;

            if (SliptStr == "") return;
            init();
            SlipPrintData = SliptStr;
            dialog.Document = document;
            dialog.PrinterSettings.PrinterName = FisPortu;

            document.Print();
            document.PrintPage -= new PrintPageEventHandler(document_PrintPage);
        }
    }
}
