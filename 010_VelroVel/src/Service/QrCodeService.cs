/*
 * Builds QR code images with QRCoder, turns image files into ESC/POS raster command strings
 * through EscPosUtility, and hands print jobs to EscPosUtility's network printing methods. Each
 * public method reports success as true or false, and the payload comes back through two public
 * properties rather than the return value. The QR-to-ESC/POS path writes a temporary PNG with
 * Generate, converts it with GetEscPosBmpBytes, then deletes it. Because the properties belong to
 * the instance, a caller must read them before making the next call on the same object.
 */
using QRCoder;
using System;
using System.Drawing.Imaging;
using System.IO;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class QrCodeService : BaseDALService, IQRCodeWrapper
    {
        public QrCodeService(DTO.OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public QrCodeService()
        {
        }
        /// <summary>
        /// Holds the assembly name plus the exception type, message and stack trace whenever a
        /// method catches an exception. The Generate methods reset it to null first, but the print
        /// methods do not, so after a successful print it can still hold earlier text.
        /// </summary>
        public string OutErrorDescription { get; set; }
        /// <summary>
        /// Holds the ESC/POS command after a successful GenerateQRCodeEscPos or
        /// GenerateImageEscPos. Both reset it to null at the start, so it stays null on failure or
        /// when the payload is null.
        /// </summary>
        public string OutEscPosPrintCommand { get; set; }

        public bool GenerateQRCodeEscPos(string payload, string tempFolder = @"C:\QrTemp", double multiplier = 370)
        {
            OutErrorDescription = null;
            OutEscPosPrintCommand = null;
            // Uses error correction level L, 20 pixels per module and black on white. For example,
            // a 29-module code with its four-module quiet zone on each side is 37 × 20 = 740
            // pixels wide. GetBitmapData then scales it by 370 / 740 = 0.5 to the default 370
            // dots.
            QRCodeGenerator.ECCLevel eccLevel = QRCodeGenerator.ECCLevel.L;
            int pixelsPerModule = 20;
            string darkColorHtmlHex = "#000000";
            string lightColorHtmlHex = "#FFFFFF";


            try
            {
                // A null payload is not treated as an error: the method returns true and
                // OutEscPosPrintCommand stays null.
                if (payload != null)
                {
                    // A new GUID gives each temporary file a unique name, so calls sharing
                    // tempFolder never overwrite each other. The folder is not created here.
                    string pathFile = Path.Combine(tempFolder, Guid.NewGuid().ToString() + "." + QrCodeSupportedImageFormat.Png.ToString());
                    Generate(payload,
                                 eccLevel,
                                 pathFile,
                                 QrCodeSupportedImageFormat.Png,
                                 pixelsPerModule,
                                 darkColorHtmlHex,
                                 lightColorHtmlHex);

                    EscPosUtility epUtility = new EscPosUtility();
                    var command = epUtility.GetEscPosBmpBytes(pathFile, multiplier);
                    // The command bytes are decoded with the system default encoding, so a caller
                    // must use that same encoding to recover the exact bytes for the printer.
                    OutEscPosPrintCommand = System.Text.Encoding.Default.GetString(command);
                    // The temporary image is removed only after conversion succeeds. If Generate
                    // or GetEscPosBmpBytes throws, control jumps to the catch and the file stays
                    // in tempFolder.
                    if (File.Exists(pathFile))
                        File.Delete(pathFile);
                }
            }
            catch (Exception ex)
            {
                string assemblyName = System.AppDomain.CurrentDomain.FriendlyName;
                OutErrorDescription = assemblyName + ": " + ex.GetType().FullName + " " + ex.Message + " " + ex.StackTrace;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts an existing image file so its width becomes multiplier dots, 570 by default. A
        /// null path throws ArgumentNullException to the caller, while a missing file raises an
        /// exception inside the try and is reported as false.
        /// </summary>
        public bool GenerateImageEscPos(string pathImage, double multiplier = 570)
        {
            if (pathImage == null)
            {
                throw new ArgumentNullException(nameof(pathImage));
            }

            OutErrorDescription = null;
            OutEscPosPrintCommand = null;

            try
            {
                if (File.Exists(pathImage))
                {
                    EscPosUtility epUtility = new EscPosUtility();
                    var command = epUtility.GetEscPosBmpBytes(pathImage, multiplier);
                    OutEscPosPrintCommand = System.Text.Encoding.ASCII.GetString(command);
                }
                else
                {
                    throw new Exception("Immagine da convertire non trovata. -> " + pathImage);
                }
            }
            catch (Exception ex)
            {
                string assemblyName = System.AppDomain.CurrentDomain.FriendlyName;
                OutErrorDescription = assemblyName + ": " + ex.GetType().FullName + " " + ex.Message + " " + ex.StackTrace;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the QR code in pathFolderToSave, naming it fileNameToSave with the enum name as
        /// the extension; with the defaults that is QrCodeImage.Bmp. An existing file of that name
        /// is replaced, and OutEscPosPrintCommand is not touched.
        /// </summary>
        public bool GenerateQRCode(string payload, string pathFolderToSave = @"C:\QrTemp", string fileNameToSave = "QrCodeImage", QrCodeSupportedImageFormat formatFileToSave = QrCodeSupportedImageFormat.Bmp)
        {
            OutErrorDescription = null;
            QRCodeGenerator.ECCLevel eccLevel = QRCodeGenerator.ECCLevel.L;
            int pixelsPerModule = 20;
            string darkColorHtmlHex = "#000000";
            string lightColorHtmlHex = "#FFFFFF";

            try
            {
                if (payload != null)
                {
                    string pathFile = Path.Combine(pathFolderToSave, fileNameToSave + "." + formatFileToSave.ToString());
                    Generate(payload,
                                 eccLevel,
                                 pathFile,
                                 formatFileToSave,
                                 pixelsPerModule,
                                 darkColorHtmlHex,
                                 lightColorHtmlHex);
                }
            }
            catch (Exception ex)
            {
                string assemblyName = System.AppDomain.CurrentDomain.FriendlyName;
                OutErrorDescription = assemblyName + ": " + ex.GetType().FullName + " " + ex.Message + " " + ex.StackTrace;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The utility's return value is ignored because it only signals failure by throwing. Any
        /// exception from connecting, loading the image or sending becomes a false return.
        /// </summary>
        public bool PrintOnEscPosFromBmp(string fileImage, string ipPrinter, int portPrinter = 9100, double multiplier = 370)
        {
            try
            {
                EscPosUtility escUtil = new EscPosUtility();
                escUtil.PrintOnEscPosFromBmp(fileImage, ipPrinter, portPrinter, multiplier);

            }
            catch (Exception ex)
            {
                string assemblyName = System.AppDomain.CurrentDomain.FriendlyName;
                OutErrorDescription = assemblyName + ": " + ex.GetType().FullName + " " + ex.Message + " " + ex.StackTrace;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same pattern as PrintOnEscPosFromBmp, but prints the three header lines
        /// before the image and the three bottom lines after it. The utility skips null or empty
        /// lines.
        /// </summary>
        public bool PrintOnEscPosFromBmpWithTextLine(string fileImage, string HeaderLine1, string HeaderLine2, string HeaderLine3, string BottomLine1, string BottomLine2, string BottomLine3, string ipPrinter, int portPrinter = 9100, double multiplier = 370)
        {
            try
            {
                EscPosUtility escUtil = new EscPosUtility();
                escUtil.PrintOnEscPosFromBmpAndLines(fileImage, HeaderLine1, HeaderLine2, HeaderLine3, BottomLine1, BottomLine2, BottomLine3, ipPrinter, portPrinter, multiplier);
            }
            catch (Exception ex)
            {
                string assemblyName = System.AppDomain.CurrentDomain.FriendlyName;
                OutErrorDescription = assemblyName + ": " + ex.GetType().FullName + " " + ex.Message + " " + ex.StackTrace;
                return false;
            }

            return true;
        }

        public bool PrintOnEscPosFromCommandFile(string fileASCII, string ipPrinter, int portPrinter = 9100)
        {
            try
            {
                //Invio il file ascii (scaricato in precedenza)
                EscPosUtility escUtil = new EscPosUtility();
                escUtil.PrintOnEscPosFromCommandFile(fileASCII, ipPrinter, portPrinter);
            }
            catch (Exception ex)
            {
                string assemblyName = System.AppDomain.CurrentDomain.FriendlyName;
                OutErrorDescription = assemblyName + ": " + ex.GetType().FullName + " " + ex.Message + " " + ex.StackTrace;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps an enum name to a GDI+ image format by its lowercase form. Jpg becomes jpg and so
        /// Jpeg, while Png and any unmatched name fall to the default Png.
        /// </summary>
        private static ImageFormat GetImageFormat(string value)
        {
            switch (value.ToLower())
            {
                case "jpg":
                    return ImageFormat.Jpeg;
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "gif":
                    return ImageFormat.Gif;
                case "bmp":
                    return ImageFormat.Bmp;
                case "tiff":
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }
        }

        /// <summary>
        /// Genera un file di formato specificato che contiene il QRCode relativo alla stringa payload.
        /// </summary>
        /// <param name="payloadString">La stringa da cui generare il QRCode.</param>
        /// <param name="eccLevel">Il livello di correzione d'errore da applicare.</param>
        /// <param name="outputFileName">Il nome del file di output da generare.</param>
        /// <param name="imgFormat">Il formato dell'immagine in cui salvare il QRCode.</param>
        /// <param name="pixelsPerModule">Il numero di pixel per ogni modulo dell'immagine.</param>
        /// <param name="foreground">Il colore di foreground in formato RGB ad esadecimale.</param>
        /// <param name="background">>Il colore di background in formato RGB ad esadecimale.</param>
        private static void Generate(string payloadString, QRCodeGenerator.ECCLevel eccLevel, string outputFileName, QrCodeSupportedImageFormat imgFormat, int pixelsPerModule, string foreground, string background)
        {
            // Encodes the payload once, then renders it either as a bitmap for the raster formats
            // or as SVG markup for Svg. Both renderers draw quiet zones.
            using (var qrGenerator = new QRCodeGenerator())
            using (var qrCodeData = qrGenerator.CreateQrCode(payloadString, eccLevel))
                switch (imgFormat)
                {
                    case QrCodeSupportedImageFormat.Png:
                    case QrCodeSupportedImageFormat.Jpg:
                    case QrCodeSupportedImageFormat.Bmp:
                    case QrCodeSupportedImageFormat.Gif:
                    case QrCodeSupportedImageFormat.Tiff:
                        using (var qrCode = new QRCode(qrCodeData))
                        using (var qrCodeImage = qrCode.GetGraphic(pixelsPerModule, foreground, background, drawQuietZones: true))
                        {
                            var format = GetImageFormat(imgFormat.ToString());
                            qrCodeImage.Save(outputFileName, format);
                            // The break leaves the switch once the using blocks dispose the image,
                            // so control never reaches the Svg case.
                            break;
                        }
                    case QrCodeSupportedImageFormat.Svg:
                        using (var qrCode = new SvgQRCode(qrCodeData))
                        {
                            var svgCode = qrCode.GetGraphic(pixelsPerModule, foreground, background, drawQuietZones: true);
                            using (var outputStream = File.CreateText(outputFileName))
                            {
                                outputStream.Write(svgCode);
                                outputStream.Flush();
                                break;
                            }
                        }
                    default:
                        throw new ArgumentOutOfRangeException(nameof(imgFormat), imgFormat, null);
                }
        }
    }
}
