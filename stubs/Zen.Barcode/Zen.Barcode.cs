// Stand-in for the Zen.Barcode library, which no package registry here serves. It holds only the
// members that WinPrint.cs calls; ZXing.Net encodes the Code128 symbol and draws its bars.
using System.Drawing;
using ZXing;
using ZXing.Common;
namespace Zen.Barcode
{
    /// <summary>
    /// The barcode symbologies that can be drawn.
    /// </summary>
    public enum BarcodeSymbology { Code128 };
    /// <summary>
    /// Hands out the drawer for a symbology.
    /// </summary>
    public static class BarcodeDrawFactory
    {
        public static BarcodeDraw GetSymbology(BarcodeSymbology symbology)
        {
            return new BarcodeDraw();
        }
    }
    /// <summary>
    /// Draws a Code128 barcode, the only symbology there is, as an image.
    /// </summary>
    public class BarcodeDraw
    {
        /// <summary>
        /// Black bars on white, one pixel a module, maxHeight pixels high.
        /// </summary>
        public Image Draw(string text, int maxHeight)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            writer.Options = new EncodingOptions { Height = maxHeight, PureBarcode = true };
            return writer.Write(text);
        }
    }
}
