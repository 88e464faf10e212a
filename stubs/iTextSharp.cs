// Stand-in for iTextSharp's QR hint types, which NuGet here does not serve: src/GenerarQR.cs uses them only as a key
// and a value of dictionaries that nothing reads.
namespace iTextSharp.text.pdf.qrcode
{
    public enum EncodeHintType { ERROR_CORRECTION }
    public enum ErrorCorrectionLevel { Q }
}
