/*
 * Prints one calibration certificate on a single landscape page, preferring A6 paper. Print stores
 * the certificate and the preparer name in fields, hooks CalCertDraw to the document's PrintPage
 * event and runs the job. CalCertDraw then reads those fields to draw a header block and a gas
 * table, calling drawTableEntry for each bordered cell. Positions are fixed page coordinates built
 * from the constants below.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FenviVan {
    public class CalCertPrint {
        private PrintDialog printDialog = new PrintDialog();
        private PrintDocument printDocument = new PrintDocument();
        private CalCert calCert;
        private string by;

        /// <summary>
        /// Cell (col,row) starts at (30+90*col, 200+20*row) and is 90 wide and 20 high. Example:
        /// the High row of the second gas (col 2, row 3) starts at (210, 260).
        /// </summary>
        private const int tableX = 30;
        private const int tableY = 200;
        private const int ppRow = 20;
        private const int ppCol = 90;

        public CalCertPrint() { }

        /// <summary>
        /// calCert and by are set before printDocument.Print because the drawing handler reads them
        /// during that call. With withSetup false the job goes straight to the current printer
        /// settings, and a cancelled dialog prints nothing.
        /// </summary>
        public void Print(CalCert c, string preparedBy, Boolean withSetup = true) {
            /* select page size */
            for (int i = 0; i < printDocument.PrinterSettings.PaperSizes.Count; i++) {
                // If the printer lists no A6 size, the default paper size stays in place.
                if (printDocument.PrinterSettings.PaperSizes[i].RawKind == (int)PaperKind.A6) {
                    printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.PaperSizes[i];
                    break;
                }
            }

            printDocument.DocumentName = "CalCert";
            printDocument.DefaultPageSettings.Landscape = true;
            printDocument.PrintPage += new PrintPageEventHandler(CalCertDraw);

            calCert = c;
            by = preparedBy;
            // This second DocumentName assignment replaces the first, naming the job with the
            // serial and today's date.
            String pd = DateTime.Now.ToString("yyyy-MM-dd");
            printDocument.DocumentName = "CalCert " + c.detSn + " " + pd;

            /* open printer dialog and print */
            printDialog.Document = printDocument;

            if (!withSetup || (printDialog.ShowDialog() == DialogResult.OK)) {
                printDocument.Print();
            }
            printDocument.Dispose();

        }

        /// <summary>
        /// Draws the whole certificate on one page and needs at least one gas entry, because
        /// gasList[0] supplies the lot number. Labels sit at x 30 and their values 80 units to the
        /// right, on rows 20 apart starting at y 80.
        /// </summary>
        private void CalCertDraw(object sender, PrintPageEventArgs e) {
            Font printFont = new Font("Arial", 16, FontStyle.Bold);
            Font generalFont = new Font("Arial", 10, FontStyle.Regular);

            e.Graphics.Clear(Color.White);
            e.Graphics.DrawString("Calibration Certificate", printFont, Brushes.Black, tableX, 40);

            e.Graphics.DrawString("Model:", generalFont, Brushes.Black, tableX, 80);
            e.Graphics.DrawString(calCert.detModel, generalFont, Brushes.Black, tableX + 80, 80);

            e.Graphics.DrawString("Serial:", generalFont, Brushes.Black, tableX, 100);
            e.Graphics.DrawString(calCert.detSn, generalFont, Brushes.Black, tableX + 80, 100);

            e.Graphics.DrawString("Calibrated:", generalFont, Brushes.Black, tableX, 120);
            e.Graphics.DrawString(calCert.detCalDate, generalFont, Brushes.Black, tableX + 80, 120);

            e.Graphics.DrawString("Gas Lot #:", generalFont, Brushes.Black, tableX, 140);
            e.Graphics.DrawString(calCert.gasList[0].gasLot, generalFont, Brushes.Black, tableX + 80, 140);

            e.Graphics.DrawString("Prepared by:", generalFont, Brushes.Black, tableX, 160);
            e.Graphics.DrawString(by, generalFont, Brushes.Black, tableX + 80, 160);

            //// draw table
            int col = 0;
            int row = 0;
            drawTableEntry(e, col, row++, "", false);
            drawTableEntry(e, col, row++, "Conc.", false);
            drawTableEntry(e, col, row++, "Low", false);
            drawTableEntry(e, col, row++, "High", false);
            drawTableEntry(e, col, row++, "TWA", false);
            drawTableEntry(e, col, row++, "STEL", false);

            // Column 0 holds the row labels, so gases start at column 1 and each gas column
            // restarts at row 0.
            row = 0;
            foreach (CalCertGasEntry g in calCert.gasList) {
                col++;
                row = 0;
                String gasHeader = g.type;
                if ((g.type == "H2S") || (g.type == "CO")) {
                    gasHeader += " (ppm)";
                } else if (g.type == "O2") {
                    gasHeader += " (%)";
                } else if (g.type == "LEL") {
                    gasHeader += " (%LEL)";
                }

                drawTableEntry(e, col, row++, gasHeader, true);
                drawTableEntry(e, col, row++, g.concentraton, false);
                drawTableEntry(e, col, row++, g.low, false);
                drawTableEntry(e, col, row++, g.high, false);
                // Only H2S and CO show TWA and STEL values; other gases get a blank cell.
                drawTableEntry(e, col, row++, ((g.type == "H2S") || (g.type == "CO")) ? g.twa : " ", false);
                drawTableEntry(e, col, row++, ((g.type == "H2S") || (g.type == "CO")) ? g.stel : " ", false);
            }
            printFont.Dispose();
            generalFont.Dispose();
        }

        /// <summary>
        /// Draws one bordered cell with its text inset by 2 units; the pen and font are created and
        /// disposed for each cell.
        /// </summary>
        private void drawTableEntry(System.Drawing.Printing.PrintPageEventArgs eventArg, int col, int row, String text, Boolean bold = false) {
            Pen tablePen = new Pen(Color.Black, 1f);
            Font tableFont;
            if (bold) {
                tableFont = new Font("Arial", 10, FontStyle.Bold);
            } else {
                tableFont = new Font("Arial", 10, FontStyle.Regular);
            }

            int tableEntryX = tableX + ppCol * col;
            int tableEntryY = tableY + ppRow * row;

            eventArg.Graphics.DrawRectangle(tablePen, tableEntryX, tableEntryY, ppCol, ppRow);
            eventArg.Graphics.DrawString(text, tableFont, Brushes.Black, tableEntryX + 2, tableEntryY + 2);
            tablePen.Dispose();
            tableFont.Dispose();
        }
    }

}
