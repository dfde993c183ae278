/*
 * Checks that GetThumb turns a 200 by 100 PNG into a 67 by 31 JPEG and that Configuration.Dir
 * names output under the current folder.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Syrazo.eR.DocTypes.Tests
{
    public class ThumbGeneratorTests
    {
        [Fact]
        public void GetThumbGivesAJpegOfTheConfiguredSize()
        {
            MemoryStream png = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(200, 100))
                bitmap.Save(png, ImageFormat.Png);

            byte[] thumb = ThumbGenerator.GetThumb(png.ToArray());

            using (Image image = Image.FromStream(new MemoryStream(thumb)))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(67, 31), image.Size);
            }
            // This class does not use FormTest, so the current folder here is not a temporary one.
            Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "output"), Configuration.Dir());
        }
    }
}
