/*
 * Checks the receipt methods of WinPrint against a real print queue by reading back the PDF each
 * job produces. PrintAndRead notes the files already in the output folder and runs the print call.
 * It then polls until a new file exists and the queue is empty, and uses pdfimages and pdftotext
 * to count images and pull out the text lines. Each test compares those lines with the exact
 * expected layout, so any change to wording, line order or time format in WinPrint must be matched
 * here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using WinPrinting;
using Xunit;
namespace WinPrinting.Tests
{
    /// <summary>
    /// Prints each receipt on the default printer (stubs/printer.sh) and reads back the PDF that
    /// the job leaves. All tests share that printer, so they sit in one class and run in turn.
    /// </summary>
    public class WinPrintTests
    {
        /// <summary>
        /// Any file here that was not present before a job counts as that job's output, so files
        /// dropped into this folder by anything else make Assert.Single fail.
        /// </summary>
        private const string _pdfFolder = "/var/spool/cups-pdf/winprint";
        /// <summary>
        /// Expected times come from offsets of this value: AddMinutes(-5) is expected as 02:25:00
        /// PM and AddMinutes(10) as 02:40:00 PM.
        /// </summary>
        private static readonly DateTime _drawTime = new DateTime(2026, 12, 13, 14, 30, 0);
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so every test gets its own
        /// WinPrint.
        /// </summary>
        private WinPrint _winPrint = new WinPrint();

        /// <summary>
        /// Runs a program without a shell and returns all of its standard output; the stream is
        /// read to the end before WaitForExit so a full output pipe cannot stall the child.
        /// </summary>
        private static string Run(string fileName, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Runs one print job and waits (at most 30 s) for its PDF. Returns the page's text lines,
        /// with runs of spaces folded, and the number of images on the page.
        /// </summary>
        private static List<string> PrintAndRead(Action print, out int intImages)
        {
            // Snapshot of the existing files, so the new PDF can be told apart from PDFs left by
            // earlier tests.
            HashSet<string> before = new HashSet<string>(Directory.GetFiles(_pdfFolder));
            print();
            Stopwatch watch = Stopwatch.StartNew();
            string[] added;
            // Keeps waiting while no new file exists or while lpstat -o still lists a job, because
            // a file can appear before the job has finished writing it.
            while ((added = Directory.GetFiles(_pdfFolder).Where(f => !before.Contains(f)).ToArray()).Length == 0 || Run("lpstat", "-o").Trim().Length > 0)
            {
                // Checked before each 200 ms sleep, so a stuck job fails the test after 30 seconds
                // instead of hanging it.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "no PDF printed");
                Thread.Sleep(200);
            }
            Assert.Single(added);
            // pdfimages -list prints two header lines before one row per image, hence Skip(2) and
            // counting only the non-blank rows.
            intImages = Run("pdfimages", "-list \"" + added[0] + "\"").Split('\n').Skip(2).Count(l => l.Trim().Length > 0);
            // -layout keeps side-by-side columns on one line, and folding runs of whitespace makes
            // the comparisons independent of exact spacing; "-" sends the text to standard output.
            return Run("pdftotext", "-layout \"" + added[0] + "\" -").Split('\n')
                .Select(l => Regex.Replace(l.Trim(), @"\s+", " ")).Where(l => l.Length > 0).ToList();
        }

        /// <summary>
        /// Builds a fresh list on each call, so no test can change another test's items.
        /// </summary>
        private static List<PrintItems> Items()
        {
            return new List<PrintItems>
            {
                new PrintItems { Item = "12", Qnty = "2" },
                new PrintItems { Item = "47", Qnty = "1" },
                new PrintItems { Item = "85", Qnty = "5" }
            };
        }

        [Fact]
        public void CancelReceipt()
        {
            int intImages;
            // The expected cancel time shows seconds while the draw time does not, so the two use
            // different formats.
            List<string> lines = PrintAndRead(() => _winPrint.PrintCancel("LUCKY DRAW", "T0042", 1001, 7, _drawTime, 20m, _drawTime.AddMinutes(-5), ""), out intImages);
            Assert.Equal(new[] { "LUCKY DRAW", "CANCEL RECEIPT", "Terminal Code: T0042", "Ticket ID: 1001", "Game ID: 7", "Draw Time: 13-12-26 02:30 PM", "Play Point: 20", "Cancel Time: 13-12-26 02:25:00 PM" }, lines);
            // An empty logo path must leave the page without images.
            Assert.Equal(0, intImages);
        }

        [Fact]
        public void ClaimReceipt()
        {
            int intImages;
            List<string> lines = PrintAndRead(() => _winPrint.PrintClaim("LUCKY DRAW", "T0042", 1002, 7, _drawTime, 20m, 180m, _drawTime.AddMinutes(10), ""), out intImages);
            Assert.Equal(new[] { "LUCKY DRAW", "CLAIM RECEIPT", "Terminal Code: T0042", "Ticket ID: 1002", "Game ID: 7", "Draw Time: 13-12-26 02:30 PM", "Play Point: 20", "Claim Point: 180", "Claim Time: 13-12-26 02:40:00 PM" }, lines);
        }

        [Fact]
        public void SaleReport()
        {
            int intImages;
            // The end date is one day after the start date, so the test can show both dates
            // printed separately with a four-digit year.
            List<string> lines = PrintAndRead(() => _winPrint.PrintSaleReport("LUCKY DRAW", "R0042", "Corner Shop", _drawTime.Date, _drawTime.Date.AddDays(1), 500m, 180m, 25m, 5m, 295m, _drawTime, "", true, 1200m), out intImages);
            Assert.Equal(new[] { "LUCKY DRAW", "RETAILER SALE REPORT", "Terminal Code: R0042", "Terminal Name: Corner Shop", "Date from : 13-12-2026", "Date To: 14-12-2026", "Total Sale Point: 500", "Total Claim Point: 180", "Total Commi Point: 25", "Total Bonus Point: 5", "Operator Balance : 1200", "Total NTP: 295", "Report Time: 13-12-26 02:30 PM" }, lines);
        }

        [Fact]
        public void SaleReportWithoutOperatorCommissionLeavesOutBonus()
        {
            int intImages;
            // The last argument is left out, yet the operator balance line is still expected,
            // printed as 0.
            List<string> lines = PrintAndRead(() => _winPrint.PrintSaleReport("LUCKY DRAW", "R0042", "Corner Shop", _drawTime.Date, _drawTime.Date, 500m, 180m, 25m, 5m, 295m, _drawTime, "", false), out intImages);
            Assert.DoesNotContain(lines, l => l.StartsWith("Total Bonus Point"));
            // The first eight lines run from the title to Total Claim Point, so the next three
            // show the commission line followed directly by the balance line.
            Assert.Equal(new[] { "Total Commi Point: 25", "Operator Balance : 0", "Total NTP: 295" }, lines.Skip(8).Take(3));
        }

        [Fact]
        public void TicketWithTwoColumnsBarcodeAndDuplicateMark()
        {
            int intImages;
            List<string> lines = PrintAndRead(() => _winPrint.PrintTicket("LUCKY DRAW", "T0042", 7, _drawTime, _drawTime.AddMinutes(-20), 80m, Items(), "TKT123456", "", true, true, 8m), out intImages);
            // Three items in two columns make one full line and one half line, and the barcode
            // text is printed below the barcode image.
            Assert.Equal(new[] { "LUCKY DRAW", "Terminal Code: T0042", "Game ID: 7", "Draw Time: 13-12-26 02:30 PM", "Ticket Time: 13-12-26 02:10:00 PM", "Total Quantity: 8", "Total Point: 80", "Coupon Qnty Coupon Qnty", "12 *2 47 *1", "85 *5", "TKT123456", "**Duplicate**" }, lines);
            // The single image is the barcode.
            Assert.Equal(1, intImages);
        }

        [Fact]
        public void TicketWithOneColumnNoBarcodeAndNoDuplicateMark()
        {
            int intImages;
            List<string> lines = PrintAndRead(() => _winPrint.PrintTicket("LUCKY DRAW", "T0042", 7, _drawTime, _drawTime, 80m, Items(), "", "", false, false, 8m), out intImages);
            // The first seven lines are the header and totals; in one column each item takes its
            // own line, and nothing follows the items.
            Assert.Equal(new[] { "Coupon Qnty", "12 *2", "47 *1", "85 *5" }, lines.Skip(7));
            // An empty barcode string must produce no barcode image.
            Assert.Equal(0, intImages);
        }

        [Fact]
        public void LogoFileIsDrawnAboveTheReceipt()
        {
            // The image is saved before printing so the cancel receipt finds a file at this path.
            string logo = Path.Combine(Path.GetTempPath(), "winprint-logo.png");
            using (Bitmap bitmap = new Bitmap(60, 30))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Black);
                }
                bitmap.Save(logo);
            }
            int intImages;
            List<string> lines = PrintAndRead(() => _winPrint.PrintCancel("LUCKY DRAW", "T0042", 1001, 7, _drawTime, 20m, _drawTime, logo), out intImages);
            Assert.Equal(1, intImages);
            // The logo adds an image but no text, so the text still opens with the title and
            // heading.
            Assert.Equal(new[] { "LUCKY DRAW", "CANCEL RECEIPT" }, lines.Take(2));
        }
    }
}
