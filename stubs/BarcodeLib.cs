// Stand-in for BarcodeLib's QR writer (BarcodeLib.Barcode.QRCode), which NuGet here does not serve: only what
// src/GenerarQR.cs calls, with the encoding handed to ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BarcodeLib.Barcode
{
    public enum QRCodeEncoding { Auto } // Auto leaves the mode to the encoder
    public enum QRCodeVersion { V1 = 1 }
    public enum QRCodeErrorCorrectionLevel { L }

    public class QRCode
    {
        public string Data;
        public float ModuleSize, LeftMargin, RightMargin, TopMargin, BottomMargin; // pixels
        public QRCodeEncoding Encoding;
        public QRCodeVersion Version; // the smallest symbol: V1, the encoder's own start, growing when Data does not fit it
        public QRCodeErrorCorrectionLevel ECL;
        public ImageFormat ImageFormat;

        public void drawBarcode(string path)
        {
            using (var stream = new FileStream(path, FileMode.Create))
                Stubs.Qr.Draw(Stubs.Qr.Encode(Data, ECL), ModuleSize, LeftMargin, TopMargin, RightMargin, BottomMargin, Brushes.Black, Brushes.White, ImageFormat, stream);
        }
    }
}
