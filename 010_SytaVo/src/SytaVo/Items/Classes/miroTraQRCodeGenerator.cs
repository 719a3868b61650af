/*
 * Renders a string as a QR code into square BMP bytes of the given pixel size, drawing each dark
 * module as a black square on a white background.
 */
using QRCoder;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SytaVo.Items.Classes
{
    public class miroTraQRCodeGenerator
    {
        public byte[] CreateBitmap(string payloadUrl, int size = 300)
        {
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            {
                using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(payloadUrl, QRCodeGenerator.ECCLevel.Default))
                {
                    var qrCodeModuleMatrix = qrCodeData.ModuleMatrix;
                    int qrCodeModuleMatrixCount = qrCodeModuleMatrix.Count;
                    // One scale serves both axes. With size 300 and a 30-module matrix each module
                    // is 10 pixels, and the module at row i=2, column j=3 is filled at x=30, y=20.
                    // Non-integer scales give fractional positions.
                    float scale = (float)size / (float)qrCodeModuleMatrixCount;
                    Bitmap qrCodeBitmap = new Bitmap(size, size);
                    Graphics graph = Graphics.FromImage(qrCodeBitmap);
                    graph.FillRectangle(Brushes.White, graph.ClipBounds);
                    for (int i = 0; i < qrCodeModuleMatrixCount; i++)
                    {
                        for (int j = 0; j < qrCodeModuleMatrixCount; j++)
                        {
                            if (qrCodeData.ModuleMatrix[i][j])
                            {
                                graph.FillRectangle(Brushes.Black, j * scale, i * scale, scale, scale);
                            }
                        }
                    }
                    graph.Save();
                    using (var memoryStream = new MemoryStream())
                    {
                        // Encodes the bitmap as BMP and returns the stream's bytes as an array.
                        qrCodeBitmap.Save(memoryStream, ImageFormat.Bmp);
                        return memoryStream.ToArray();
                    }
                }
            }
        }
    }
}
