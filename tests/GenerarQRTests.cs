using System;
using System.Drawing;
using System.IO;
using System.Linq;
using QRFoxPro;
using Xunit;
using ZXing;

public class GenerarQRTests
{
    // Makes the folder as the calling program does, runs the job, and reads the PNG data it wrote under that name.
    static Bitmap Run(Action<GenerarQR> job, string name)
    {
        string path = Path.Combine(Directory.GetCurrentDirectory(), "App_FOX_QR", "FoxQR", name + ".jpeg");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.Delete(path);
        job(new GenerarQR());
        byte[] data = File.ReadAllBytes(path);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, data.Take(4));
        return new Bitmap(new MemoryStream(data));
    }

    // Decodes the symbol, then walks the middle of the finder patterns: the top-left one from the left and down, the
    // top-right one from the right: margin px of light, then modules of size px (dark ring, light, dark centre, light,
    // dark ring, light separator).
    static void AssertSymbol(Bitmap image, string text, string level, int size, int margin)
    {
        Result result = new BarcodeReader { Options = { PureBarcode = true } }.Decode(image);
        Assert.Equal(text, result?.Text);
        Assert.Equal(level, result.ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL]);
        Assert.Equal(image.Width, image.Height);
        int row = margin + 3 * size + 1;
        for (int x = 0; x < margin + 8 * size; x++)
        {
            int module = (x - margin) / size;
            bool dark = x >= margin && module != 1 && module != 5 && module != 7;
            Assert.Equal(dark, image.GetPixel(x, row).R < 128);
            Assert.Equal(dark, image.GetPixel(image.Width - 1 - x, row).R < 128);
            Assert.Equal(dark, image.GetPixel(row, x).R < 128);
        }
    }

    [Fact]
    public void GenerarQR_1_WritesLevelLSymbolOf3PxModulesWithoutMargin()
    {
        using (Bitmap image = Run(qr => qr.generarQR_1("20100070970", "01", "F001", "00012345", "18.00", "118.00", "2026-12-13", "6", "20512345678"), "01F0010001234520512345678"))
            AssertSymbol(image, "20100070970 | 01 | F001 | 00012345 | 18.00 | 118.00 | 2026-12-13 | 6 | 20512345678 |", "L", 3, 0);
    }

    [Fact]
    public void GenerarQR_2_WritesLevelHSymbolOf5PxModulesWithTwoModuleQuietZone()
    {
        using (Bitmap image = Run(qr => qr.generarQR_2("20601234567", "03", "B002", "00000789", "0.00", "45.50", "2026-11-30", "1", "44556677"), "03B0020000078944556677"))
            AssertSymbol(image, "20601234567 | 03 | B002 | 00000789 | 0.00 | 45.50 | 2026-11-30 | 1 | 44556677 |", "H", 5, 10);
    }
}
