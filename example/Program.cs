/*
 * Sends a cancel receipt, a claim receipt, a sale report and a ticket to one WinPrint, in that
 * order, then writes a line to the console.
 */
using System;
using System.Collections.Generic;
using WinPrinting;
namespace Example
{
    /// <summary>
    /// Prints each of the four receipts once on the default printer.
    /// </summary>
    class Program
    {
        static void Main()
        {
            WinPrint winPrint = new WinPrint();
            // The cancel, claim, ticket and report times are all offsets from this one value, so
            // changing it moves every printed time together.
            DateTime drawTime = new DateTime(2026, 12, 13, 14, 30, 0);
            winPrint.PrintCancel("LUCKY DRAW", "T0042", 1001, 7, drawTime, 20m, drawTime.AddMinutes(-5), "");
            winPrint.PrintClaim("LUCKY DRAW", "T0042", 1002, 7, drawTime, 20m, 180m, drawTime.AddMinutes(10), "");
            winPrint.PrintSaleReport("LUCKY DRAW", "R0042", "Corner Shop", drawTime.Date, drawTime.Date, 500m, 180m, 25m, 5m, 295m, drawTime, "", true, 1200m);
            // The quantities 2, 1 and 5 add up to the 8 passed as the last argument of PrintTicket
            // below.
            List<PrintItems> items = new List<PrintItems>
            {
                new PrintItems { Item = "12", Qnty = "2" },
                new PrintItems { Item = "47", Qnty = "1" },
                new PrintItems { Item = "85", Qnty = "5" }
            };
            winPrint.PrintTicket("LUCKY DRAW", "T0042", 7, drawTime, drawTime.AddMinutes(-20), 80m, items, "TKT123456", "", true, true, 8m);
            Console.WriteLine("Printed a cancel receipt, a claim receipt, a sale report and a ticket.");
        }
    }
}
