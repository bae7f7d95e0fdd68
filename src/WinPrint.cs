/*
 * Prints cancel receipts, claim receipts, retailer sale reports and sale tickets through
 * System.Drawing.Printing on a narrow layout 200 units wide. Each public Print method copies its
 * arguments into instance fields, sets _SelectedReport, and sends a one-page PrintDocument whose
 * PrintPage event runs printHandler. printHandler reads those fields back and draws the page with
 * a running vertical cursor that fixed offsets move down. Every field a branch reads is set by the
 * matching Print method, so a call never prints another call's values. Ticket prints also draw a
 * PrintItems grid and a Code128 barcode built with Zen.Barcode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Zen.Barcode;
namespace WinPrinting
{
    public class WinPrint
    {
        /// <summary>
        /// Chooses which switch branch in printHandler draws the body; each public Print method
        /// sets exactly one value.
        /// </summary>
        private enum ReportType { CancelPrint, ClaimPrint, ReportPrint, TicketPrint };
        /// <summary>
        /// Font objects are created once per instance and reused for every page this instance
        /// prints.
        /// </summary>
        private Font _printFontHeader = new Font("Arial", 11, FontStyle.Bold);
        private Font _printFontHeaderbrand = new Font("Arial", 15, FontStyle.Bold);
        private Font _printFontReportName = new Font("Arial", 10, FontStyle.Regular);
        private Font _printFontReportDatas = new Font("Arial", 8, FontStyle.Regular);
        private Font _printFontDetailsData = new Font("Arial", 9, FontStyle.Bold);
        private Font _printFontReportDatasBold = new Font("Arial", 9, FontStyle.Bold);
        private Font _printFontSmall = new Font("Arial", 7, FontStyle.Bold);
        private Font _printFontBarcode = new Font("Arial", 10, FontStyle.Bold);
        /// <summary>
        /// Used both as each page margin and as the starting x and y of the drawing cursor in
        /// printHandler.
        /// </summary>
        private int intMargin = 10;
        /// <summary>
        /// Width the layout centres against: a centred item of width w is drawn at x = (200 - w) /
        /// 2, whatever the real paper width is.
        /// </summary>
        private int intDocumentSize = 200;
        /// <summary>
        /// Vertical steps, in page units, that printHandler adds to its cursor after each line:
        /// small after a data line, medium after a report title, the brand offset after the brand
        /// name, and twice the large offset after a logo.
        /// </summary>
        private int intOffset_Small = 18;
        private int intOffset_Medium = 25;
        private int intOffset_Mediumbrand = 27;
        private int intOffset_Large = 40;
        /// <summary>
        /// Height requested from the barcode drawer, and also the amount the cursor moves down
        /// after the barcode image.
        /// </summary>
        private int intBarcodeHeight = 40;
        /// <summary>
        /// The fields below hold the values of the latest Print call until printHandler draws them;
        /// one instance shares them across all report kinds.
        /// </summary>
        private string _printBrandName = null;
        private string _retailerCode = null;
        private string _terminalName = null;
        private int _ticketID = 0;
        private int _gameID;
        private DateTime _drawTime;
        private decimal _playPoint;
        private DateTime _cancelTime;
        private decimal _claimPoint;
        private DateTime _claimTime;
        private DateTime _reportDateFrom;
        private DateTime _reportDateTo;
        private DateTime _reportTime;
        private decimal _totalSalePoint;
        private decimal _totalCommiPoint;
        private decimal _totalBonusPoint;
        private decimal _totalNTP;
        private DateTime _ticketTime;
        private String _barcode;
        private string _logo;
        private bool _DuplicatePrint;
        private bool _PrintOptrCommi;
        private decimal _RetailerBalance;
        private bool _DoubleRow;
        private decimal _totalQnty;
        /// <summary>
        /// Rows for the ticket coupon grid; held as the caller's list reference, and must not be
        /// null when a ticket is printed, since printHandler reads its Count.
        /// </summary>
        List<PrintItems> _details;
        private ReportType _SelectedReport;
        /// <summary>
        /// To print cancel ticket receipt
        /// </summary>
        public void PrintCancel(string printBrandName, string terminalName, int ticketID, int gameID, DateTime drawtime, decimal playPoint, DateTime cancelTime, string logo)
        {
            // Stores the cancel data in fields because printHandler receives only the
            // PrintPageEventArgs and must read everything else from this instance.
            this._printBrandName = printBrandName;
            this._terminalName = terminalName;
            this._ticketID = ticketID;
            this._gameID = gameID;
            this._drawTime = drawtime;
            this._playPoint = playPoint;
            this._cancelTime = cancelTime;
            this._logo = logo;
            // The report kind must be set before Print is called, because printHandler switches on
            // it while drawing.
            this._SelectedReport = ReportType.CancelPrint;
            // The using block disposes the PrintDocument once Print returns; a new document is
            // built for every call.
            using (System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument())
            {
                p.DefaultPageSettings.Margins.Left = intMargin;
                p.DefaultPageSettings.Margins.Right = intMargin;
                p.DefaultPageSettings.Margins.Top = intMargin;
                p.DefaultPageSettings.Margins.Bottom = intMargin;
                // Print raises PrintPage, which runs printHandler; printHandler never sets
                // HasMorePages, so each job is one page.
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printHandler);
                p.Print();
            }
        }
        /// <summary>
        /// To print claim ticket receipt
        /// </summary>
        public void PrintClaim(string printBrandName, string terminalName, int ticketID, int gameID, DateTime drawtime, decimal playPoint, decimal claimPoint, DateTime ClaimTime, string logo)
        {
            // Same flow as PrintCancel, with claim point and claim time added and no cancel time.
            this._printBrandName = printBrandName;
            this._terminalName = terminalName;
            this._ticketID = ticketID;
            this._gameID = gameID;
            this._drawTime = drawtime;
            this._playPoint = playPoint;
            this._claimPoint = claimPoint;
            this._claimTime = ClaimTime;
            this._logo = logo;
            this._SelectedReport = ReportType.ClaimPrint;
            using (System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument())
            {
                p.DefaultPageSettings.Margins.Left = intMargin;
                p.DefaultPageSettings.Margins.Right = intMargin;
                p.DefaultPageSettings.Margins.Top = intMargin;
                p.DefaultPageSettings.Margins.Bottom = intMargin;
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printHandler);
                p.Print();
            }
        }
        /// <summary>
        /// To print sale report
        /// </summary>
        public void PrintSaleReport(string printBrandName, string retailerCode, string retailerName, DateTime reportDateFrom, DateTime reportDateTo, decimal totalSalePoint, decimal totalClaimPoint, decimal totalCommiPoint, decimal totalBonusPoint, decimal totalNTP, DateTime reportTime, string logo, bool PrintOptrCommi = true, decimal RetailerBalance = 0)
        {
            // Sale report data reuses shared fields: retailerName goes into _terminalName and
            // totalClaimPoint into _claimPoint, so the report branch reads those names.
            this._printBrandName = printBrandName;
            // Printed on the "Terminal Code" line of the report, while the retailer name is
            // printed as "Terminal Name".
            this._retailerCode = retailerCode;
            this._terminalName = retailerName;
            this._reportDateFrom = reportDateFrom;
            this._reportDateTo = reportDateTo;
            this._totalSalePoint = totalSalePoint;
            this._claimPoint = totalClaimPoint;
            this._totalCommiPoint = totalCommiPoint;
            this._totalBonusPoint = totalBonusPoint;
            this._totalNTP = totalNTP;
            this._reportTime = reportTime;
            this._logo = logo;
            this._SelectedReport = ReportType.ReportPrint;
            // When false, the "Total Bonus Point" line is left out and every later line moves up
            // one small offset.
            this._PrintOptrCommi = PrintOptrCommi;
            // Printed as "Operator Balance"; it prints as 0 when the caller passes no value.
            this._RetailerBalance = RetailerBalance;
            using (System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument())
            {
                p.DefaultPageSettings.Margins.Left = intMargin;
                p.DefaultPageSettings.Margins.Right = intMargin;
                p.DefaultPageSettings.Margins.Top = intMargin;
                p.DefaultPageSettings.Margins.Bottom = intMargin;
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printHandler);
                p.Print();
            }
        }
        /// <summary>
        /// To print ticket receipt
        /// </summary>
        public void PrintTicket(string printBrandName, string terminalName, int gameID, DateTime drawTime, DateTime TicketTime, decimal totalPoint, List<PrintItems> Details, String barcode, string logo, bool Duplicate, bool DoubleRow = true, decimal TotalQnty = 0)
        {
            // Ticket data; the total goes into _totalSalePoint, which printHandler prints as
            // "Total Point".
            this._printBrandName = printBrandName;
            this._terminalName = terminalName;
            this._gameID = gameID;
            this._drawTime = drawTime;
            this._ticketTime = TicketTime;
            this._totalSalePoint = totalPoint;
            // Keeps the caller's list itself, so changes the caller makes before printing are what
            // gets drawn.
            this._details = Details;
            this._barcode = barcode;
            this._logo = logo;
            this._DuplicatePrint = Duplicate;
            this._SelectedReport = ReportType.TicketPrint;
            // True lays items out two pairs per line; false gives one item per line.
            this._DoubleRow = DoubleRow;
            // Printed as given; with the default the line reads "Total Quantity:   0".
            this._totalQnty = TotalQnty;
            using (System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument())
            {

                p.DefaultPageSettings.Margins.Left = intMargin;
                p.DefaultPageSettings.Margins.Right = intMargin;
                p.DefaultPageSettings.Margins.Top = intMargin;
                p.DefaultPageSettings.Margins.Bottom = intMargin;
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printHandler);
                p.Print();
            }
        }

        /// <summary>
        /// prepare print data
        /// </summary>
        void printHandler(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Left x for all left-aligned lines; intTop is the cursor that moves down after each
            // drawn line.
            int intLengthFrom = intMargin;
            int intTop = intMargin;

            SizeF stringSize;

            //--------------------------------------------
            //Logo
            if (!string.IsNullOrEmpty(_logo))
            {
                // The logo is read from the file path in _logo on every page and disposed right
                // after drawing, so the file is not kept open between prints.
                System.Drawing.Image logoImage = System.Drawing.Image.FromFile(_logo);
                // Centred at its natural size: a 120-wide logo is drawn at x = (200 - 120) / 2 =
                // 40 with integer division; a logo wider than 200 gets a negative x.
                e.Graphics.DrawImage(logoImage, (intDocumentSize - logoImage.Width) / 2, intTop, logoImage.Width, logoImage.Height);
                logoImage.Dispose();
                // The cursor moves a fixed 80 units whatever the logo's real height, so a taller
                // logo overlaps the brand name; with no logo the brand starts at the top margin.
                intTop = intTop + intOffset_Large + intOffset_Large;
            }
            //--------------------------------------------
            //Brand name
            stringSize = e.Graphics.MeasureString(_printBrandName, _printFontHeaderbrand);
            // Centred with float math: a brand measured 150 wide is drawn at x = (200 - 150) / 2 =
            // 25.
            e.Graphics.DrawString(_printBrandName, _printFontHeaderbrand, Brushes.Black, (intDocumentSize - stringSize.Width) / 2, intTop);
            intTop = intTop + intOffset_Mediumbrand;

            // Draws only the body of the chosen report kind; the logo and brand above are common
            // to all four.
            switch (_SelectedReport)
            {
                case ReportType.CancelPrint:
                    //---------------------------------------------
                    //Report name 
                    stringSize = e.Graphics.MeasureString("CANCEL RECEIPT", _printFontReportName);
                    e.Graphics.DrawString("CANCEL RECEIPT", _printFontReportName, Brushes.Black, (intDocumentSize - stringSize.Width) / 2, intTop);
                    // Medium offset after a title, small offset after each data line.
                    intTop = intTop + intOffset_Medium;

                    //----------------------------------------------
                    //Report details    

                    e.Graphics.DrawString("Terminal Code:   " + _terminalName, _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Ticket ID:   " + _ticketID.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Game ID:   " + _gameID.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // "hh" with "tt" gives 12-hour time with an AM/PM marker; draw times omit
                    // seconds, while cancel, claim and ticket times include them.
                    e.Graphics.DrawString("Draw Time:   " + _drawTime.ToString("dd-MM-yy hh:mm tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Play Point:   " + _playPoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // No cursor step after the last line because nothing else is drawn for this
                    // receipt kind.
                    e.Graphics.DrawString("Cancel Time:   " + _cancelTime.ToString("dd-MM-yy hh:mm:ss tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    break;
                case ReportType.ClaimPrint:
                    //---------------------------------------------
                    //Report name                  
                    stringSize = e.Graphics.MeasureString("CLAIM RECEIPT", _printFontReportName);
                    e.Graphics.DrawString("CLAIM RECEIPT", _printFontReportName, Brushes.Black, (intDocumentSize - stringSize.Width) / 2, intTop);
                    intTop = intTop + intOffset_Medium;

                    //-------------------------------------------------
                    //Report details

                    e.Graphics.DrawString("Terminal Code:   " + _terminalName, _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Ticket ID:   " + _ticketID.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Game ID:   " + _gameID.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Draw Time:   " + _drawTime.ToString("dd-MM-yy hh:mm tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Play Point:   " + _playPoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // Claim point comes between play point and claim time; otherwise the layout
                    // matches the cancel receipt.
                    e.Graphics.DrawString("Claim Point:   " + _claimPoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Claim Time:   " + _claimTime.ToString("dd-MM-yy hh:mm:ss tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    break;
                case ReportType.ReportPrint:
                    //---------------------------------------------
                    //Report name 
                    stringSize = e.Graphics.MeasureString("RETAILER SALE REPORT", _printFontReportName);
                    e.Graphics.DrawString("RETAILER SALE REPORT", _printFontReportName, Brushes.Black, (intDocumentSize - stringSize.Width) / 2, intTop);
                    intTop = intTop + intOffset_Medium;



                    //=============================================
                    //Report details
                    e.Graphics.DrawString("Terminal Code:   " + _retailerCode, _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Terminal Name:   " + _terminalName, _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Date from :   " + _reportDateFrom.ToString("dd-MM-yyyy"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Date To:   " + _reportDateTo.ToString("dd-MM-yyyy"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Total Sale Point:   " + _totalSalePoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // _claimPoint here holds the totalClaimPoint given to PrintSaleReport.
                    e.Graphics.DrawString("Total Claim Point:   " + _claimPoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Total Commi Point:   " + _totalCommiPoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // Optional line; the balance, NTP and report time lines shift up 18 units when
                    // it is skipped.
                    if (_PrintOptrCommi)
                    {
                        e.Graphics.DrawString("Total Bonus Point:   " + _totalBonusPoint.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                        intTop = intTop + intOffset_Small;
                    }
                    e.Graphics.DrawString("Operator Balance :   " + _RetailerBalance.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Total NTP:   " + _totalNTP.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // Report dates print as full-year day-month-year, and the report time as a
                    // 12-hour time without seconds.
                    e.Graphics.DrawString("Report Time:   " + _reportTime.ToString("dd-MM-yy hh:mm tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    //======================================================
                    break;
                case ReportType.TicketPrint:
                    //---------------------------------------------------
                    //Ticket details 
                    e.Graphics.DrawString("Terminal Code:   " + _terminalName, _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Game ID:   " + _gameID.ToString(), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Draw Time:   " + _drawTime.ToString("dd-MM-yy hh:mm tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Ticket Time:   " + _ticketTime.ToString("dd-MM-yy hh:mm:ss tt"), _printFontReportDatas, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // Quantity and point totals use the bold data font so they stand out above the
                    // grid.
                    e.Graphics.DrawString("Total Quantity:   " + _totalQnty.ToString(), _printFontReportDatasBold, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    e.Graphics.DrawString("Total Point:   " + _totalSalePoint.ToString(), _printFontReportDatasBold, Brushes.Black, intLengthFrom, intTop);
                    intTop = intTop + intOffset_Small;
                    // Column spacing: double-row columns sit at x = 10, 60, 110, 160 (coupon, qty,
                    // coupon, qty); single-row uses x = 10 and x = 110.
                    int widthGap = 50;
                    // Header labels must line up with the x positions the item loop below uses for
                    // the same layout.
                    if (_DoubleRow)
                    {
                        e.Graphics.DrawString("Coupon", _printFontReportDatasBold, Brushes.Black, intLengthFrom, intTop);
                        e.Graphics.DrawString("Qnty", _printFontReportDatasBold, Brushes.Black, intLengthFrom + widthGap, intTop);
                        e.Graphics.DrawString("Coupon", _printFontReportDatasBold, Brushes.Black, intLengthFrom + (widthGap * 2), intTop);
                        e.Graphics.DrawString("Qnty", _printFontReportDatasBold, Brushes.Black, intLengthFrom + (widthGap * 3), intTop);
                    }
                    else
                    {
                        e.Graphics.DrawString("Coupon", _printFontReportDatasBold, Brushes.Black, intLengthFrom, intTop);
                        e.Graphics.DrawString("Qnty", _printFontReportDatasBold, Brushes.Black, intLengthFrom + widthGap + widthGap, intTop);
                    }
                    intTop = intTop + intOffset_Small;
                    // With an empty list only the header line is drawn and the barcode follows
                    // directly under it.
                    int countitems = _details.Count;
                    if (_DoubleRow)
                    {
                        // Takes items in pairs, one output line per pair: 5 items give lines at i
                        // = 0, 2, 4, so 3 lines for 5 items.
                        for (int i = 0; i < countitems; i = i + 2)
                        {
                            e.Graphics.DrawString(_details[i].Item, _printFontDetailsData, Brushes.Black, intLengthFrom, intTop);
                            e.Graphics.DrawString("* "+_details[i].Qnty, _printFontDetailsData, Brushes.Black, intLengthFrom + widthGap, intTop);
                            // Guards the right-hand pair on an odd count: at i = 4 with 5 items, 4
                            // < 4 is false, so the last line has only the left pair.
                            if (i < countitems - 1)
                            {
                                e.Graphics.DrawString(_details[i + 1].Item, _printFontDetailsData, Brushes.Black, intLengthFrom + (widthGap * 2), intTop);
                                e.Graphics.DrawString("* "+_details[i + 1].Qnty, _printFontDetailsData, Brushes.Black, intLengthFrom + (widthGap * 3), intTop);
                            }
                            intTop = intTop + intOffset_Small;
                        }
                    }
                    else
                    {
                        // One item per output line, so the grid height is count × 18 units.
                        for (int i = 0; i < countitems; i = i + 1)
                        {
                            e.Graphics.DrawString(_details[i].Item, _printFontDetailsData, Brushes.Black, intLengthFrom, intTop);
                            // Quantity is drawn as text with a "* " prefix, e.g. "* 3".
                            e.Graphics.DrawString("* " + _details[i].Qnty, _printFontDetailsData, Brushes.Black, intLengthFrom + widthGap + widthGap, intTop);
                            intTop = intTop + intOffset_Small;
                        }

                    }



                    //-------------------------------------------------
                    //barcode
                    if (!string.IsNullOrEmpty(_barcode))
                    {
                        
                        // Code128 symbology from Zen.Barcode; a new drawer is fetched on every
                        // page.
                        BarcodeDraw barcode = BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128);
                        // The drawer is given the barcode text and a height of intBarcodeHeight,
                        // and returns an image that is disposed right after drawing.
                        System.Drawing.Image barcodeImage = barcode.Draw(_barcode, intBarcodeHeight);
                        // Stretched to 1.2 times its width and kept at its height, then centred on
                        // that stretched width: a 100-wide image is drawn 120 wide at x = (200 -
                        // 120) / 2 = 40.
                        e.Graphics.DrawImage(barcodeImage, (intDocumentSize - (barcodeImage.Width * 1.2f)) / 2, intTop, barcodeImage.Width * 1.2f ,  barcodeImage.Height);
                        barcodeImage.Dispose();
                        // Moves by the requested height, not the image's measured height, so the
                        // text below sits right under the bars.
                        intTop += intBarcodeHeight;

                        // The barcode text is printed in readable form, centred under the bars.
                        stringSize = e.Graphics.MeasureString(_barcode, _printFontBarcode);
                        e.Graphics.DrawString(_barcode, _printFontBarcode, Brushes.Black, (intDocumentSize - stringSize.Width) / 2, intTop);
                        intTop += intOffset_Small;

                    }
                    //-----------------------------------------------
                    //Duplicate Printing
                    if (_DuplicatePrint)
                    {
                        stringSize = e.Graphics.MeasureString("**Duplicate**", _printFontSmall);
                        e.Graphics.DrawString("**Duplicate**", _printFontSmall, Brushes.Black, (intDocumentSize - stringSize.Width) / 2, intTop);

                    }
                    break;
            }
        }

    }
    /// <summary>
    /// for generating item list senting to print
    /// </summary>
    public class PrintItems
    {
        /// <summary>
        /// Drawn in the coupon column of the ticket grid.
        /// </summary>
        public string Item { get; set; }
        public string Point { get; set; }
        /// <summary>
        /// Drawn in the quantity column after a "* " prefix; it is a string, so it prints as the
        /// caller formatted it.
        /// </summary>
        public string Qnty { get; set; }

    }
}
