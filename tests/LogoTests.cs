/*
 * Covers logos and sprites. A logo chosen through the file dialog is previewed, saved as JPEG
 * bytes and still there after a reconnect. Checking an application node checks its type nodes.
 * Generating sprites writes a small JPEG for each checked type that has a logo, under the shell
 * folder. Dialog answers come from FileToOpen and Answers, which FormTest's timer consumes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Syrazo.eR.DocTypes.Tests
{
    public class LogoTests : FormTest
    {
        /// <summary>
        /// Encodes an image as JPEG. The logo test compares the stored blob with this encoding of
        /// the preview, so saving must store exactly these bytes.
        /// </summary>
        static byte[] Jpeg(Image image)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Jpeg);
            return stream.ToArray();
        }

        [Fact]
        public void GuardarStoresTheLogoInChunksAndItStaysAfterAReconnect()
        {
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, descricao, logotipo) VALUES (1, 4, 'T', 'Type', empty_blob())");
            // A fixed seed gives the same noise on every run, and the random pixels keep the JPEG
            // too large to compress below the size asserted later.
            Random random = new Random(1);
            using (Bitmap noise = new Bitmap(400, 300))
            {
                for (int x = 0; x < noise.Width; x++)
                    for (int y = 0; y < noise.Height; y++)
                        noise.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                // The dialog opens in the empty folder Logos: Mono's dialog can hang when it is
                // closed while it still makes thumbnails of the images it lists.
                Directory.CreateDirectory("Logos");
                noise.Save(Directory.CreateDirectory("in").FullName + "/logo.png", ImageFormat.Png);
            }
            // FormTest's timer types this full path into the file dialog that changeButton opens.
            FileToOpen = Path.Combine(Dir, "in", "logo.png");
            Form1 form = Connect();
            Get<TreeView>(form, "tree").SelectedNode = Nodes(form)[0].Nodes[0];

            Click(form, "changeButton");
            // The chosen image is shown in pictureBox2 before anything is saved.
            Assert.True(Get<PictureBox>(form, "pictureBox2").Visible);
            byte[] expected = Jpeg(Get<PictureBox>(form, "pictureBox2").Image);
            Click(form, "saveButton");

            // The encoded logo must exceed 2 * 30 * 1024 = 61440 bytes.
            Assert.True(expected.Length > 2 * 30 * 1024);
            // The stub returns the blob as byte[], which must equal the preview's JPEG byte for
            // byte.
            Assert.Equal(expected, Execute("SELECT logotipo FROM er_tipo_documento WHERE aplicacao_id = 1 AND tipo_documento_id = 4"));
            // After a disconnect and reconnect, the caption has lost (SEM IMAGEM) because the type
            // now has a logo, and the image reloads at 400 by 300.
            Click(form, "button2");
            Click(form, "connectButton");
            Assert.Equal("[T] Type", Nodes(form)[0].Nodes[0].Text);
            Get<TreeView>(form, "tree").SelectedNode = Nodes(form)[0].Nodes[0];
            Assert.Equal(new Size(400, 300), Get<PictureBox>(form, "pictureBox").Image.Size);
            Assert.Empty(Messages);
        }

        [Fact]
        public void CheckingAnApplicationChecksItsTypes()
        {
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo) VALUES (1, 1, 'T1')");
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo) VALUES (1, 2, 'T2')");
            Form1 form = Connect();
            TreeNode application = Nodes(form)[0];

            // Checking the application checks every type below it, and unchecking clears them all.
            application.Checked = true;
            Assert.True(application.Nodes[0].Checked && application.Nodes[1].Checked);
            application.Checked = false;
            Assert.False(application.Nodes[0].Checked || application.Nodes[1].Checked);
        }

        [Fact]
        public void GerarSpritesWritesAThumbnailForEachCheckedTypeWithALogo()
        {
            // One 120 by 60 JPEG serves as the logo of three types.
            byte[] logo = Jpeg(new Bitmap(120, 60));
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            Execute("INSERT INTO er_aplicacao VALUES (2, 'B', 'B', 'Beta')");
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, logotipo) VALUES (1, 1, 'T1', :p0)", logo);
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, logotipo) VALUES (1, 2, 'T2', :p0)", logo);
            // T3 has an empty logo and Beta is never checked, so only Alpha's T1 and T2 should get
            // sprites.
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, logotipo) VALUES (1, 3, 'T3', empty_blob())");
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, logotipo) VALUES (2, 1, 'T1', :p0)", logo);
            string sprites = Path.Combine(Dir, "shell", "App_Sprites", "DocTypes");
            Directory.CreateDirectory(sprites);
            // A leftover 1_1.png makes the program ask whether to replace it.
            File.WriteAllText(Path.Combine(sprites, "1_1.png"), "old");
            Form1 form = Connect();
            Get<TextBox>(form, "textShell").Text = Path.Combine(Dir, "shell");
            Nodes(form)[0].Checked = true;

            // The warning, then "replace?" and "remember the answer?".
            Answers.Enqueue(DialogResult.OK);
            Answers.Enqueue(DialogResult.Yes);
            Answers.Enqueue(DialogResult.Yes);
            Click(form, "buttSprite");

            // The last message reports the count, and the files are named by application id and
            // type id.
            Assert.Equal("2 sprites criados", Messages[Messages.Count - 1]);
            string[] files = Array.ConvertAll(Directory.GetFiles(sprites), Path.GetFileName);
            Array.Sort(files);
            Assert.Equal(new[] { "1_1.png", "1_2.png" }, files);
            foreach (string sprite in Directory.GetFiles(sprites))
            {
                using (Image image = Image.FromFile(sprite))
                {
                    // Every file, the replaced 1_1.png included, is now a JPEG despite the .png
                    // name, at the same 67 by 31 size that ThumbGeneratorTests expects.
                    Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                    Assert.Equal(new Size(67, 31), image.Size);
                }
            }
        }
    }
}
