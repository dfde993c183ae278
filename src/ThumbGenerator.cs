/*
 * Converts encoded image bytes into the JPEG bytes of a thumbnail sized by Configuration's static
 * width and height.
 */
using System;
using System.IO;
using System.Drawing;

namespace Syrazo.eR.DocTypes {
    public class ThumbGenerator {
        public ThumbGenerator() {
        }
        public static byte[] GetThumb(byte[] imgBytes)
        {
            MemoryStream stream = new MemoryStream(imgBytes);
            Image image = Image.FromStream(stream);
            // The thumbnail is scaled to exactly these dimensions, so the source aspect ratio is
            // not kept.
            Image thumbImage = image.GetThumbnailImage(Configuration.ImageWidth, Configuration.ImageHeight, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
            MemoryStream memStream = new MemoryStream();
            thumbImage.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Rewinding is required: after Save the position sits at the end, so Read would copy
            // nothing.
            memStream.Position = 0;
            byte[] thumb = new byte[memStream.Length];
            memStream.Read(thumb, 0, (int)memStream.Length);

            stream.Dispose();
            image.Dispose();
            thumbImage.Dispose();
            memStream.Dispose();

            return thumb;
        } 
        
        public static bool ThumbnailCallback()
        {
            return true;
        }
    }
}
