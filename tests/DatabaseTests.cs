/*
 * Drives Form1 against TESTDB and checks the tree, panels, buttons and stored rows after the
 * test's clicks. Each test seeds rows through Execute, then connects. FormTest gives each test a
 * fresh folder, so the stub builds TESTDB from schema.sql and every test starts with empty tables.
 * Tests that expect no error assert that Messages, the texts of the message boxes shown, stayed
 * empty.
 */
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Syrazo.eR.DocTypes.Tests
{
    public class DatabaseTests : FormTest
    {
        /// <summary>
        /// Encodes a blank 40 by 20 bitmap as PNG, and SelectingANodeFillsThePanels reads that size
        /// back from the picture box.
        /// </summary>
        static byte[] Png()
        {
            MemoryStream stream = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(40, 20))
                bitmap.Save(stream, ImageFormat.Png);
            return stream.ToArray();
        }

        /// <summary>
        /// Returns the node captions in tree order, so one assert checks both the texts and their
        /// sort order.
        /// </summary>
        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void ConnectFillsTheTreeSortedByCodeAndDisconnectCloses()
        {
            // Beta is inserted before Alpha, so the A-before-B order asserted below cannot come
            // from insertion order.
            Execute("INSERT INTO er_aplicacao VALUES (2, 'B', 'B', 'Beta')");
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            // Z1 has the lower type id but A1 is listed first, which shows sorting by code rather
            // than by id.
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, descricao, logotipo) VALUES (2, 1, 'Z1', 'Zed', :p0)", Png());
            // empty_blob() becomes an empty blob in the stub, and such a type gets the suffix (SEM
            // IMAGEM), while Zed, which has a PNG, does not.
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, descricao, logotipo) VALUES (2, 2, 'A1', 'Ay', empty_blob())");

            Form1 form = Connect();

            Assert.Equal(new[] { "[A] Alpha", "[B] Beta" }, Texts(Nodes(form)));
            Assert.Equal(new[] { "[A1] Ay (SEM IMAGEM)", "[Z1] Zed" }, Texts(Nodes(form)[1].Nodes));
            Assert.True(Get<Button>(form, "newAppButton").Enabled);
            Assert.True(Get<Button>(form, "buttSprite").Enabled);
            // button2 disconnects. The private connection field is read by reflection because that
            // is the only way the test can see the connection's state.
            Click(form, "button2");
            OracleConnection connection = (OracleConnection)typeof(Form1).GetField("connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal(ConnectionState.Closed, connection.State);
            Assert.True(Get<Button>(form, "connectButton").Enabled);
            // After the disconnect, the new-application button must leave the tree enabled.
            Click(form, "newAppButton");
            Assert.True(Get<TreeView>(form, "tree").Enabled);
        }

        [Fact]
        public void SelectingANodeFillsThePanels()
        {
            Execute("INSERT INTO er_aplicacao VALUES (3, 'A', 'A', 'Alpha')");
            // The flags 'S', 'N' and 'S' in arquivador, resultados_analiticos and links are
            // expected to show as the check states true, false and true.
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, descricao, logotipo, arquivador, resultados_analiticos, links) VALUES (3, 7, 'T', 'Type', :p0, 'S', 'N', 'S')", Png());
            Form1 form = Connect();
            TreeView tree = Get<TreeView>(form, "tree");

            // Selecting a type node fills both the application and the type fields, the three
            // flags and the logo.
            tree.SelectedNode = Nodes(form)[0].Nodes[0];
            Assert.Equal(new[] { "3", "A", "Alpha", "7", "T", "Type" }, new[] { "labAppId", "labAppCod", "labAppDescr", "labTipoDocId", "labTipoDocCod", "labTipoDocDescr" }.Select(n => Get<TextBox>(form, n).Text));
            Assert.Equal(new[] { true, false, true }, new[] { "checkArq", "checkRes", "checkLinks" }.Select(n => Get<CheckBox>(form, n).Checked));
            Assert.Equal(new Size(40, 20), Get<PictureBox>(form, "pictureBox").Image.Size);

            // Selecting an application node clears the type panel: the code is empty, there is no
            // image and the flag box is disabled.
            tree.SelectedNode = Nodes(form)[0];
            Assert.Equal("", Get<TextBox>(form, "labTipoDocCod").Text);
            Assert.Null(Get<PictureBox>(form, "pictureBox").Image);
            Assert.False(Get<CheckBox>(form, "checkArq").Enabled);
        }

        [Fact]
        public void ApplicationsAreInsertedAndUpdated()
        {
            Form1 form = Connect();
            // Each pass starts a new application and saves it, so the second save must insert a
            // row rather than update the first.
            foreach (string code in new[] { "A", "B" })
            {
                Click(form, "newAppButton");
                Get<TextBox>(form, "labAppCod").Text = code;
                Get<TextBox>(form, "labAppDescr").Text = "App " + code;
                Click(form, "saveAppButton");
            }
            Assert.Equal(new[] { "[A] App A", "[B] App B" }, Texts(Nodes(form)));
            // Ids start at 1 in the empty table, so B, saved second, has id 2, and its sigla holds
            // the code typed into labAppCod.
            Assert.Equal("B", Execute("SELECT sigla FROM er_aplicacao WHERE aplicacao_id = 2"));

            // With an existing node selected, saving updates that row in place instead of adding a
            // new one.
            Get<TreeView>(form, "tree").SelectedNode = Nodes(form)[1];
            Get<TextBox>(form, "labAppCod").Text = "C";
            Get<TextBox>(form, "labAppDescr").Text = "Changed";
            Click(form, "saveAppButton");

            Assert.Equal(new[] { "[A] App A", "[C] Changed" }, Texts(Nodes(form)));
            Assert.Empty(Messages);
        }

        [Fact]
        public void ACodeAlreadyUsedShowsTheDatabaseError()
        {
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            Form1 form = Connect();
            Click(form, "newAppButton");
            Get<TextBox>(form, "labAppCod").Text = "A";
            // The new application repeats code A, which the database rejects. The error text,
            // which contains UNIQUE, is the only message shown, and the tree keeps its single
            // node.
            Click(form, "saveAppButton");

            Assert.Contains("UNIQUE", Assert.Single(Messages));
            Assert.Equal(new[] { "[A] Alpha" }, Texts(Nodes(form)));
        }

        [Fact]
        public void DocumentTypesAreInsertedWithTheirLocalRowAndUpdated()
        {
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            Execute("INSERT INTO er_aplicacao VALUES (2, 'B', 'B', 'Beta')");
            // Beta already has type id 5, yet the new types in Alpha get ids 1 and 2, so type ids
            // are counted within each application.
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo) VALUES (2, 5, 'X')");
            Form1 form = Connect();
            // The test selects no node, and the new types land in Alpha, the first application.
            foreach (string code in new[] { "T1", "T2" })
            {
                Click(form, "newTypButton");
                Get<TextBox>(form, "labTipoDocCod").Text = code;
                Get<TextBox>(form, "labTipoDocDescr").Text = "Type " + code;
                Get<CheckBox>(form, "checkArq").Checked = true;
                Click(form, "saveTypButton");
            }
            Assert.Equal(new[] { "[T1] Type T1 (SEM IMAGEM)", "[T2] Type T2 (SEM IMAGEM)" }, Texts(Nodes(form)[0].Nodes));
            // Each new type also gets a row in er_local_tipo_documento. count(*) comes back as a
            // long, and the stub turns it into the decimal 2m.
            Assert.Equal(2m, Execute("SELECT count(*) FROM er_local_tipo_documento WHERE aplicacao_id = 1 AND tipo_documento_id IN (1, 2)"));
            // New types are stored with ambito CLINICO even though the test never sets it.
            Assert.Equal("CLINICO", Execute("SELECT ambito FROM er_tipo_documento WHERE aplicacao_id = 1 AND tipo_documento_id = 2"));

            Get<TreeView>(form, "tree").SelectedNode = Nodes(form)[0].Nodes[1];
            Get<TextBox>(form, "labTipoDocCod").Text = "T3";
            Get<CheckBox>(form, "checkArq").Checked = false;
            Get<CheckBox>(form, "checkRes").Checked = true;
            Get<CheckBox>(form, "checkLinks").Checked = true;
            Click(form, "saveTypButton");

            // The flags are read after selecting the updated node again. The code is now T3 while
            // the description Type T2 stays.
            Get<TreeView>(form, "tree").SelectedNode = Nodes(form)[0].Nodes[1];
            Assert.Equal("[T3] Type T2 (SEM IMAGEM)", Nodes(form)[0].Nodes[1].Text);
            Assert.Equal(new[] { false, true, true }, new[] { "checkArq", "checkRes", "checkLinks" }.Select(n => Get<CheckBox>(form, n).Checked));
            Assert.Empty(Messages);
        }

        [Fact]
        public void UndoGivesUpTheNewRowAndSaveThenUpdatesTheSelectedOne()
        {
            Execute("INSERT INTO er_aplicacao VALUES (1, 'A', 'A', 'Alpha')");
            Execute("INSERT INTO er_tipo_documento (aplicacao_id, tipo_documento_id, codigo, descricao) VALUES (1, 1, 'T', 'Type')");
            Form1 form = Connect();

            // New followed by undo drops the unsaved row, so the next save updates Alpha, the
            // selected application, instead of inserting one.
            Click(form, "newAppButton");
            Click(form, "undoAppButton");
            Get<TextBox>(form, "labAppDescr").Text = "Changed";
            Click(form, "saveAppButton");

            Get<TreeView>(form, "tree").SelectedNode = Nodes(form)[0].Nodes[0];
            // Types behave the same way: undo gives up the new type, and the save then updates the
            // selected type T.
            Click(form, "newTypButton");
            Click(form, "undoTypButton");
            Get<TextBox>(form, "labTipoDocDescr").Text = "Changed type";
            Click(form, "saveTypButton");

            Assert.Equal(new[] { "[A] Changed" }, Texts(Nodes(form)));
            Assert.Equal(new[] { "[T] Changed type (SEM IMAGEM)" }, Texts(Nodes(form)[0].Nodes));
            Assert.Empty(Messages);
        }
    }
}
