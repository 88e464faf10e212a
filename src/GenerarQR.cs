/*
 * Builds one pipe-delimited text from nine invoice fields and saves a QR code image of it under
 * App_FOX_QR\FoxQR in the process's current working directory. The two public methods take the
 * same arguments and produce the same text and file name. The first draws with BarcodeLib's
 * QRCode. The second encodes with QrCode.Net at level H and renders through a GraphicsRenderer
 * into a FileStream. Neither keeps state between calls, and both catch every exception and show
 * its full text in a message box, so the caller never sees a failure.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using BarcodeLib;
using EncodeHintType = iTextSharp.text.pdf.qrcode.EncodeHintType;

namespace QRFoxPro
{
    /// <summary>
    /// Has no fields, so either method can be called in any order and any number of times.
    /// </summary>
    public class GenerarQR
    {
        /// <summary>
        /// Null arguments add nothing to the text, since C# string concatenation treats null as
        /// empty. Fields "A", "01" … "X" give "A | 01 | … | X |", which ends in " |" with nothing
        /// after it.
        /// </summary>
        public void generarQR_1(string ASPCustomerAssignedAccountID, string InvoiceTypeCode, string doc_serie, string doc_correlativo, string imp_IGV, string LMTPayableAmount, string IssueDate, string ACPAdditionalAccountID, string ACPCustomerAssignedAccountID)
        {

            try {

                Dictionary<EncodeHintType, object> EncoderHints = new Dictionary<EncodeHintType, object>();
                EncoderHints.Add(EncodeHintType.ERROR_CORRECTION, iTextSharp.text.pdf.qrcode.ErrorCorrectionLevel.Q); // L (Low) = ~7%, M (Medium) = ~15%, Q (Quart) = ~25% and H (High) =
                // Data para QR
                
                string     QR_Text = ASPCustomerAssignedAccountID +" | "
                                            + InvoiceTypeCode +" | "
                                            + doc_serie +" | "
                                            + doc_correlativo +" | "
                                            + imp_IGV +" | "
                                            + LMTPayableAmount +" | "
                                            + IssueDate +" | "
                                            + ACPAdditionalAccountID +" | "
                                            + ACPCustomerAssignedAccountID +" |";



                    // The parts are joined with no separator, for example "01"+"F001"+"123"+"X"
                    // gives "01F001123X". Different field values can therefore give the same name,
                    // and a later call overwrites the earlier file.
                    string cgTmpImgName = InvoiceTypeCode + doc_serie + doc_correlativo+ACPCustomerAssignedAccountID;
                BarcodeLib.Barcode.QRCode objQR = new BarcodeLib.Barcode.QRCode();
                
                objQR.Data = QR_Text;
                // With every margin at 0, BarcodeLib adds no white border around the symbol.
                objQR.ModuleSize = 3f;
                objQR.LeftMargin = 0;
                objQR.RightMargin = 0;
                objQR.TopMargin = 0;
                objQR.BottomMargin = 0;

                objQR.Encoding = BarcodeLib.Barcode.QRCodeEncoding.Auto;
                objQR.Version = BarcodeLib.Barcode.QRCodeVersion.V1;
                // This error correction level L overrides the Q hint in EncoderHints, which is never
                // passed to the encoder.
                objQR.ECL = BarcodeLib.Barcode.QRCodeErrorCorrectionLevel.L;
                objQR.ImageFormat = System.Drawing.Imaging.ImageFormat.Png;

                // The path follows the current directory at call time, not the program's location,
                // so it changes if the process changes directory.
                string currentPath = Directory.GetCurrentDirectory();
                        string fullpath = currentPath + "\\App_FOX_QR\\FoxQR\\" + cgTmpImgName + ".jpeg";
                objQR.drawBarcode(fullpath);
                        
             

            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }


        }

        /// <summary>
        /// Uses the same text and file name as generarQR_1, so calling both for one invoice leaves
        /// only the image written last.
        /// </summary>
        public void generarQR_2(string ASPCustomerAssignedAccountID, string InvoiceTypeCode, string doc_serie, string doc_correlativo, string imp_IGV, string LMTPayableAmount, string IssueDate, string ACPAdditionalAccountID, string ACPCustomerAssignedAccountID)
        {
            try
            {

                Dictionary<EncodeHintType, object> EncoderHints = new Dictionary<EncodeHintType, object>();
                EncoderHints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.Q); // L (Low) = ~7%, M (Medium) = ~15%, Q (Quart) = ~25% and H (High) =
                                                                                           // Data para QR

                string QR_Text = ASPCustomerAssignedAccountID + " | "
                                            + InvoiceTypeCode + " | "
                                            + doc_serie + " | "
                                            + doc_correlativo + " | "
                                            + imp_IGV + " | "
                                            + LMTPayableAmount + " | "
                                            + IssueDate + " | "
                                            + ACPAdditionalAccountID + " | "
                                            + ACPCustomerAssignedAccountID + " |";



                string cgTmpImgName = InvoiceTypeCode + doc_serie + doc_correlativo + ACPCustomerAssignedAccountID;
                // Each module is drawn 5 pixels wide, with a two-module quiet zone on every side.
                // A 21-module symbol gives (21+4)×5 = 125 pixels per side.
                int blockSize = 5;

                QrEncoder qrEncoder = new QrEncoder(ErrorCorrectionLevel.H);
                QrCode qrCode = qrEncoder.Encode(QR_Text);
                GraphicsRenderer renderer = new GraphicsRenderer(new FixedModuleSize(blockSize, QuietZoneModules.Two), Brushes.Black, Brushes.White);

                string currentPath = Directory.GetCurrentDirectory();
                string fullpath = currentPath + "\\App_FOX_QR\\FoxQR\\" + cgTmpImgName + ".jpeg";
                
                // FileMode.Create truncates an existing file. If the FoxQR folder is missing, the
                // stream throws, and the catch below reports the error. The using block closes the
                // stream even when rendering fails.
                using (var stream = new FileStream(fullpath, FileMode.Create))
                {
                    renderer.WriteToStream(qrCode.Matrix, ImageFormat.Png, stream);
                }
                

            }
            catch (Exception ex)
            {
                // Shows the exception text, including its stack trace, in a blocking dialog and
                // returns normally.
                MessageBox.Show(ex.ToString());
            }


        }
    }
}
