// Stand-in for QrCode.Net (Gma.QrCodeNet.Encoding), which NuGet here does not serve: only what src/GenerarQR.cs
// calls, with the encoding handed to ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing.QrCode.Internal;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { Q, H }

    public class QrCode
    {
        public ByteMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel level;

        public QrEncoder(ErrorCorrectionLevel level) { this.level = level; }

        public QrCode Encode(string content) => new QrCode { Matrix = Stubs.Qr.Encode(content, level) };
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules { Two = 2 }

    public class FixedModuleSize
    {
        internal readonly int ModuleSize, QuietZone;

        public FixedModuleSize(int moduleSize, QuietZoneModules quietZone) { ModuleSize = moduleSize; QuietZone = (int)quietZone; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize size;
        private readonly Brush dark, light;

        public GraphicsRenderer(FixedModuleSize size, Brush dark, Brush light) { this.size = size; this.dark = dark; this.light = light; }

        // The quiet zone on every side, so the side is (modules + 2 * quiet zone) * module size.
        public void WriteToStream(ByteMatrix matrix, ImageFormat format, Stream stream)
        {
            float zone = size.QuietZone * size.ModuleSize;
            Stubs.Qr.Draw(matrix, size.ModuleSize, zone, zone, zone, zone, dark, light, format, stream);
        }
    }
}
