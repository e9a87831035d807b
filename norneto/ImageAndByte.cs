using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
namespace norneto
{
    public class ImageAndByte
    {
        /// <summary>
        /// Null input returns null instead of throwing. The stream stays open with the image, which
        /// GDI+ reads from it for the image's whole life.
        /// </summary>
        public static Image byteArrayToImage(byte[] Bytes)
        {
            if (Bytes == null) return null;
            MemoryStream ms = new MemoryStream(Bytes);
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Encodes as BMP. Any failure, including a null img, returns null rather than throwing.
        /// </summary>
        public static byte[] ImageToBytes(Image img)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                return ms.ToArray();
            }
            catch
            {
                return null;
            }            
        }    


    }
}
