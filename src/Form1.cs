/*
 * Windows Forms editor for the Oracle tables ER_APLICACAO and ER_TIPO_DOCUMENTO. Connecting loads
 * every application with its document types into a two-level tree, and selecting a node fills the
 * two edit panels. Each node's Tag holds a copy of the Aplicacao or TipoDocumento struct it shows,
 * and after any save the form calls ReLoadAll, which rebuilds the tree and the aplicacoes
 * dictionary from the database. The new buttons put a panel into insert mode by making its id box
 * editable and disabling the tree; save and undo put it back. Logos are uploaded in chunks through
 * stored procedures, checked document types can be exported as sprite files, and connection
 * settings are kept in a file named save between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Syrazo.eR.DocTypes
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One ER_APLICACAO row. It is a value type, so the copy in a tree node's Tag is separate
        /// from the one in aplicacoes, but both copies share the same tiposDocumento dictionary
        /// object.
        /// </summary>
        public struct Aplicacao
        {
            public int aplicacao_id;
            public string codigo;
            public string descricao;
            /// <summary>
            /// Document types of this application, keyed by their codigo. Adding a second type with
            /// the same codigo makes Dictionary.Add throw.
            /// </summary>
            public Dictionary<string, TipoDocumento> tiposDocumento;
        }
        /// <summary>
        /// One ER_TIPO_DOCUMENTO row. Editing a copy taken from a node's Tag changes nothing until
        /// that copy is assigned back to the Tag.
        /// </summary>
        public struct TipoDocumento
        {
            public int aplicacao_id;
            public int tipo_documento_id;
            public string codigo;
            public string descricao;
            /// <summary>
            /// Decoded from the logotipo BLOB column; it stays null when the column cannot be read
            /// as an image, and such nodes are labelled "(SEM IMAGEM)".
            /// </summary>
            public Image logotipo;
            /// <summary>
            /// The three flags are stored in the database as "S" or "N"; see StringToBool and the
            /// save handlers.
            /// </summary>
            public bool arquivador;
            public bool resultados_analiticos;
            public bool links;
        }

        private Configuration configs;
        /// <summary>
        /// Shared by every handler that queries or writes. A new object is created on each Connect,
        /// and Disconnect only closes it.
        /// </summary>
        private OracleConnection connection;
        /// <summary>
        /// Applications keyed by codigo, filled by ReLoadAll. If two applications share a codigo,
        /// only the first is kept and the second one's document types are added under it.
        /// </summary>
        private Dictionary<string, Aplicacao> aplicacoes;
        public Form1()
        {
            InitializeComponent();
            aplicacoes = new Dictionary<string, Aplicacao>();
            
            try
            {
                // The file holds four lines in the order Form1_FormClosing writes them: database,
                // user, protected password, shell folder.
                string[] cons = System.IO.File.ReadAllLines("save");                
                // Fields are assigned one at a time, so a missing file keeps all designer
                // defaults, while a file with fewer lines fills the leading fields and the
                // exception leaves the rest unchanged.
                dbName.Text = cons[0];
                dbUser.Text = cons[1];
                // UnprotectSetting hands back the stored text as it is when it is not protected
                // data, so a plain password in the file still loads.
                dbPass.Text = UnprotectSetting(cons[2]);
                textShell.Text = cons[3];
            }
            catch { }

            // Subscribed in code, not in the designer file, so the settings are saved on every
            // close.
            FormClosing += Form1_FormClosing;
        }

        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string saveConfigs;
            // No connection exists until Connect has been clicked at least once.
            if (connection != null)
            {
                if (connection.State == ConnectionState.Open)
                {
                    try
                    {
                        connection.Close();
                    }
                    catch { }
                }
            }
            try
            {
                // The password is written through ProtectSetting, so the file only ever holds a
                // form that UnprotectSetting can read back under the same Windows user.
                saveConfigs = dbName.Text + Environment.NewLine + dbUser.Text + Environment.NewLine + ProtectSetting(dbPass.Text) + Environment.NewLine + textShell.Text;
                // Relative path: the file lands in the process's working directory, the same place
                // the constructor reads it from.
                File.WriteAllText("save", saveConfigs);
            }
            catch { }
        }
        /// <summary>
        /// Encrypts with Windows DPAPI tied to the current user, then Base64-encodes the bytes so
        /// they fit on one line of the settings file.
        /// </summary>
        private static string ProtectSetting(string value)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }
        /// <summary>
        /// Reverses ProtectSetting. Text that is not Base64, or that cannot be decrypted for this
        /// user, comes back unchanged rather than throwing.
        /// </summary>
        private static string UnprotectSetting(string value)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException) { return value; }
            catch (CryptographicException) { return value; }
        }
        /// <summary>
        /// Maps the database flag text: "S" gives true and "N" gives false. Any other value,
        /// including the empty string a NULL column becomes through ToString, also gives false.
        /// </summary>
        private bool StringToBool(string val)
        {
            if (val.Equals("N")) return false;
            
            if (val.Equals("S")) return true;
            
            return false;
        }
        private void connectButton_Click(object sender, EventArgs e)
        {
            // The button states change before Open, and the panels are enabled here because
            // Disconnect turns them off.
            connectButton.Enabled = false;
            button2.Enabled = true;
            connection = new OracleConnection("Data Source=" + dbName.Text + ";User Id=" + dbUser.Text + ";Password=" + dbPass.Text + "");
            connection.Open();
            buttSprite.Enabled = true;
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            // Needs the connection opened just above; it fills the tree and turns on the
            // new-application button.
            ReLoadAll();
        }
        private void ReLoadAll()
        {
            // The Oracle (+) outer join keeps applications with no document types; those rows
            // carry empty document columns, and only the application is created from them.
            string sqlCommand = "SELECT a.aplicacao_id, a.codigo, a.descricao, b.tipo_documento_id, b.codigo codTipo, b.descricao descrTipo, b.logotipo, b.resultados_analiticos, b.arquivador, b.links FROM er_aplicacao a, er_tipo_documento b WHERE a.aplicacao_id = b.aplicacao_id (+)ORDER BY a.codigo, b.codigo";
            OracleCommand comm = new OracleCommand(sqlCommand, connection);
            OracleDataReader reader = comm.ExecuteReader();

            // Rebuilt from scratch on every call, so entries for rows deleted in the database
            // disappear.
            aplicacoes.Clear();
            while (reader.Read())
            {
                string codigo = reader["codigo"].ToString();
                string aplicacao_id = reader["aplicacao_id"].ToString();
                string descricao = reader["descricao"].ToString();

                // One row comes back per document type, so the application is created only from
                // the first row with its codigo.
                if (!aplicacoes.ContainsKey(codigo))
                {
                    Aplicacao aplicacao = new Aplicacao();
                    aplicacao.aplicacao_id = int.Parse(aplicacao_id);
                    aplicacao.codigo = codigo;
                    aplicacao.descricao = descricao;
                    aplicacao.tiposDocumento = new Dictionary<string, TipoDocumento>();
                    aplicacoes.Add(aplicacao.codigo, aplicacao);
                }
                // A NULL tipo_documento_id becomes an empty string through ToString, which marks
                // an application row without document types.
                if (!string.IsNullOrEmpty(reader["tipo_documento_id"].ToString()))
                {
                    TipoDocumento tipoDoc = new TipoDocumento();
                    tipoDoc.aplicacao_id = int.Parse(aplicacao_id);
                    tipoDoc.codigo = reader["codTipo"].ToString();
                    tipoDoc.descricao = reader["descrTipo"].ToString();
                    tipoDoc.tipo_documento_id = int.Parse(reader["tipo_documento_id"].ToString());
                    tipoDoc.resultados_analiticos = StringToBool(reader["resultados_analiticos"].ToString());
                    tipoDoc.links = StringToBool(reader["links"].ToString());
                    tipoDoc.arquivador = StringToBool(reader["arquivador"].ToString());
                    // A NULL BLOB makes the byte[] cast throw, and bytes that are not an image
                    // make FromStream throw. Either way the exception is swallowed and logotipo
                    // stays null.
                    try
                    {
                        MemoryStream mstream = new MemoryStream((byte[])reader["logotipo"]);
                        tipoDoc.logotipo = Image.FromStream(mstream);
                    }
                    catch { }
                    // The indexer returns a copy of the struct, but tiposDocumento is a reference
                    // to a shared dictionary, so this Add reaches the stored application.
                    aplicacoes[codigo].tiposDocumento.Add(tipoDoc.codigo, tipoDoc);
                }
            }
            // The reader has to be closed before the next command runs on this connection.
            reader.Close();
            tree.Nodes.Clear();
            // Check boxes let the user pick document types for the sprite export in button1_Click.
            tree.CheckBoxes = true;
            foreach (Aplicacao a in aplicacoes.Values)
            {
                TreeNode Node = new TreeNode("[" + a.codigo + "] " + a.descricao);
                Node.Tag = a;
                foreach (TipoDocumento td in a.tiposDocumento.Values)
                {
                    TreeNode Node1 = new TreeNode("[" + td.codigo + "] " + td.descricao + (td.logotipo == null ? " (SEM IMAGEM)" : ""));
                    Node1.Tag = td;
                    Node.Nodes.Add(Node1);
                }
                tree.Nodes.Add(Node);
            }
            // Selecting the first node raises AfterSelect, which fills both panels.
            if (tree.Nodes.Count > 0)
                tree.SelectedNode = tree.Nodes[0];

            newAppButton.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            connectButton.Enabled = true;
            button2.Enabled = false;
            // Nothing in the two panels works without the connection.
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            // The OracleConnection object is kept; the next Connect replaces it with a new one.
            connection.Close();            
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The text assignments below raise labAppId_TextChanged whenever a value differs from
            // the one shown, which turns this button back on.
            saveAppButton.Enabled = false;
            try
            {
                // The Tag type tells a document-type node from an application node. Any exception,
                // such as a node without a Tag, is swallowed and leaves the panels part-filled.
                if (e.Node.Tag.GetType() == typeof(TipoDocumento))
                {
                    // A document node's parent always holds its application, because ReLoadAll
                    // only adds document nodes under application nodes.
                    labAppCod.Text = ((Aplicacao)e.Node.Parent.Tag).codigo;
                    labAppDescr.Text = ((Aplicacao)e.Node.Parent.Tag).descricao;
                    labAppId.Text = ((Aplicacao)e.Node.Parent.Tag).aplicacao_id.ToString();
                    labTipoDocCod.Text = ((TipoDocumento)e.Node.Tag).codigo;
                    labTipoDocDescr.Text = ((TipoDocumento)e.Node.Tag).descricao;
                    labTipoDocId.Text = ((TipoDocumento)e.Node.Tag).tipo_documento_id.ToString();
                    pictureBox.Image = ((TipoDocumento)e.Node.Tag).logotipo;
                    pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    changeButton.Enabled = true;
                    checkArq.Enabled = true;
                    checkLinks.Enabled = true;
                    checkRes.Enabled = true;
                    checkArq.Checked = ((TipoDocumento)e.Node.Tag).arquivador;
                    checkLinks.Checked = ((TipoDocumento)e.Node.Tag).links;
                    checkRes.Checked = ((TipoDocumento)e.Node.Tag).resultados_analiticos;
                    newTypButton.Enabled = true;
                    saveTypButton.Enabled = true;
                }
                else
                {
                    labAppCod.Text = ((Aplicacao)e.Node.Tag).codigo;
                    labAppDescr.Text = ((Aplicacao)e.Node.Tag).descricao;
                    labAppId.Text = ((Aplicacao)e.Node.Tag).aplicacao_id.ToString();
                    // Clears the pending logo preview and hides Guardar, so a logo chosen for one
                    // document type cannot be saved against an application node.
                    pictureBox.Image = null;
                    changeButton.Enabled = false;
                    pictureBox2.Image = null;
                    pictureBox2.Visible = false;
                    saveButton.Visible = false;
                    labTipoDocCod.Text = "";
                    labTipoDocDescr.Text = "";
                    labTipoDocId.Text = "";
                    checkArq.Enabled = false;
                    checkLinks.Enabled = false;
                    checkRes.Enabled = false;
                    newTypButton.Enabled = true;
                    saveTypButton.Enabled = false;
                }
            }
            catch
            {
            }
        }

        private void changeButton_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "";
                // Starts the file dialog in a Logos folder under the working directory.
                openFileDialog1.InitialDirectory = Environment.CurrentDirectory + @"\Logos";
            }
            catch { }
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Only a preview: the database is not touched until Guardar runs
                    // saveButton_Click.
                    pictureBox2.Image = Image.FromFile(openFileDialog1.FileName);
                    pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBox2.Visible = true;
                    saveButton.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The reset and every chunk append run in one transaction, so a failure part-way rolls
            // back to the logo stored before.
            OracleTransaction transaction = connection.BeginTransaction();
            try
            {
                // Stored procedure that prepares the logo of the selected document type before the
                // chunks are appended.
                OracleCommand comm = new OracleCommand("pck_tmp_utils.inicializaLogotipo", connection, transaction);
                OracleParameter par;

                par = comm.Parameters.Add("p_id_doc", OracleType.Number);
                // Guardar is visible only after a document node was selected and a file loaded, so
                // the Tag is a TipoDocumento here.
                par.Value = ((TipoDocumento)tree.SelectedNode.Tag).tipo_documento_id;
                par.Direction = ParameterDirection.Input;

                par = comm.Parameters.Add("p_id_app", OracleType.Number);
                par.Value = ((TipoDocumento)tree.SelectedNode.Tag).aplicacao_id;
                par.Direction = ParameterDirection.Input;
                comm.CommandType = CommandType.StoredProcedure;

                comm.ExecuteNonQuery();

                long i = 0;
                long next = 0;
                // Each appendLogotipo call carries at most this many bytes, 30720.
                long MAX_SIZE = 1024 * 30; //30K
                int k = 0;
                MemoryStream stream = new MemoryStream();
                // The picked image is re-encoded as JPEG whatever its file format was.
                pictureBox2.Image.Save(stream, ImageFormat.Jpeg);
                byte[] bytes = stream.ToArray();

                // i is the start of the current chunk and always equals k times MAX_SIZE, so
                // temp's length works out to next minus i.
                while (i < bytes.LongLength)
                {
                    byte[] block = new byte[MAX_SIZE];
                    // Copying stops at the end of bytes when the index throws and the loop breaks,
                    // leaving next equal to bytes.Length.
                    for (; next < i + MAX_SIZE; next++)
                    {
                        try { block[next - i] = bytes[next]; }
                        catch { break; }
                    }

                    // For 70000 bytes the loop makes three calls: 30720 bytes (next 30720), 30720
                    // bytes (next 61440), then 70000 minus 61440, which is 8560.
                    byte[] temp = new byte[next - k * MAX_SIZE];
                    for (int j = 0; j < temp.Length; j++)
                    {
                        temp[j] = block[j];
                    }
                    OracleCommand comma = new OracleCommand("pck_tmp_utils.appendLogotipo", connection, transaction);

                    par = comma.Parameters.Add("p_id_doc", OracleType.Number);
                    par.Value = ((TipoDocumento)tree.SelectedNode.Tag).tipo_documento_id;
                    par.Direction = ParameterDirection.Input;

                    par = comma.Parameters.Add("p_id_app", OracleType.Number);
                    par.Value = ((TipoDocumento)tree.SelectedNode.Tag).aplicacao_id;
                    par.Direction = ParameterDirection.Input;

                    par = comma.Parameters.Add("p_image", OracleType.Blob);
                    par.Value = temp;
                    par.Direction = ParameterDirection.Input;
                    comma.CommandType = CommandType.StoredProcedure;

                    comma.ExecuteNonQuery();

                    i = next;
                    k++;
                }
                // Nothing is visible in the database until this commit.
                transaction.Commit();

                pictureBox.Image = pictureBox2.Image;
                // The Tag holds a boxed struct, so the changed copy must be written back for
                // ReLoadAll-free redraws and later selections to see the new logo.
                TipoDocumento tt = (TipoDocumento)tree.SelectedNode.Tag;
                tt.logotipo = pictureBox2.Image;
                tree.SelectedNode.Tag = tt;
                pictureBox2.Visible = false;
                saveButton.Visible = false;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        private void labAppId_TextChanged(object sender, EventArgs e)
        {
            // Raised by all three application text boxes, whether typed into or set by code.
            saveAppButton.Enabled = true;
        }

        private void saveAppButton_Click(object sender, EventArgs e)
        {
            string cmd;
            OracleCommand comm;
            int number = -1;
            // ReadOnly is the mode flag: newAppButton_Click clears it for an insert, and every
            // other path leaves it set for an update.
            if (labAppId.ReadOnly)
            {
                cmd = "UPDATE ER_APLICACAO SET CODIGO = :codigo, DESCRICAO = :descricao WHERE APLICACAO_ID = :aplicacao_id";
                try
                {
                    comm = new OracleCommand(cmd, connection);
                    comm.Parameters.AddWithValue("codigo", labAppCod.Text);
                    comm.Parameters.AddWithValue("descricao", labAppDescr.Text);
                    comm.Parameters.AddWithValue("aplicacao_id", labAppId.Text);
                    number = comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // The panel returns to edit mode and the tree is reloaded even when the statement
                // failed, so a failed edit is replaced by the database values.
                tree.Enabled = true;
                labAppId.ReadOnly = true;
                ReLoadAll();
            }
            else
            {
                try
                {
                    // Positional insert: the code is written into both the codigo and sigla
                    // columns.
                    cmd = "INSERT INTO ER_APLICACAO VALUES(:aplicacao_id, :codigo, :sigla, :descricao)";
                    comm = new OracleCommand(cmd, connection);
                    comm.Parameters.AddWithValue("aplicacao_id", labAppId.Text);
                    comm.Parameters.AddWithValue("codigo", labAppCod.Text);
                    comm.Parameters.AddWithValue("sigla", labAppCod.Text);
                    comm.Parameters.AddWithValue("descricao", labAppDescr.Text);
                    number = comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                tree.Enabled = true;
                labAppId.ReadOnly = true;
                ReLoadAll();
            }
            undoAppButton.Visible = false;
        }

        private void newAppButton_Click(object sender, EventArgs e)
        {
            tree.Enabled = false;
            labAppId.ReadOnly = false;
            labAppId.Text = "";
            labAppCod.Text = "";
            labAppDescr.Text = "";
            // The new id is the highest existing one plus one; nvl makes it 1 when the table is
            // empty.
            OracleCommand comm = new OracleCommand("select nvl(max(aplicacao_id), 0) from er_aplicacao", connection);
            Object obj = comm.ExecuteScalar();
            // The Oracle client returns NUMBER as decimal, which is why it is unboxed to decimal
            // before converting.
            int val = Decimal.ToInt32((Decimal)obj) + 1;
            labAppId.Text = val.ToString();
            undoAppButton.Visible = true;
            undoAppButton.Enabled = true;
        }

        /// <summary>
        /// Leaves insert mode and refills the panels from the node that was selected before New.
        /// </summary>
        private void undoAppButton_Click(object sender, EventArgs e)
        {
            tree.Enabled = true;
            labAppId.ReadOnly = true;
            TreeViewEventArgs eargs = new TreeViewEventArgs(tree.SelectedNode);
            treeView1_AfterSelect(this, eargs);
            undoAppButton.Visible = false;
        }

        private void saveTypButton_Click(object sender, EventArgs e)
        {
            string ar, re, li;
            string cmd;
            OracleCommand comm;
            int number = -1;
            // Same mode flag as in saveAppButton_Click: ReadOnly means update the selected type,
            // otherwise newTypButton_Click prepared an insert.
            if (labTipoDocId.ReadOnly)
            {
                // The check boxes map back to the "S"/"N" text that StringToBool reads.
                ar = checkArq.Checked ? "S" : "N";
                re = checkRes.Checked ? "S" : "N";
                li = checkLinks.Checked ? "S" : "N";
                cmd = "UPDATE ER_TIPO_DOCUMENTO SET CODIGO = :codigo, DESCRICAO = :descricao, ARQUIVADOR = :arquivador, RESULTADOS_ANALITICOS = :resultados, LINKS = :links WHERE APLICACAO_ID = :aplicacao_id AND TIPO_DOCUMENTO_ID = :tipo_documento_id";
                try
                {
                    comm = new OracleCommand(cmd, connection);
                    comm.Parameters.AddWithValue("codigo", labTipoDocCod.Text);
                    comm.Parameters.AddWithValue("descricao", labTipoDocDescr.Text);
                    comm.Parameters.AddWithValue("arquivador", ar);
                    comm.Parameters.AddWithValue("resultados", re);
                    comm.Parameters.AddWithValue("links", li);
                    // The application id comes from the application panel, which AfterSelect
                    // filled from the parent node.
                    comm.Parameters.AddWithValue("aplicacao_id", labAppId.Text);
                    comm.Parameters.AddWithValue("tipo_documento_id", labTipoDocId.Text);
                    number = comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                tree.Enabled = true;
                labTipoDocId.ReadOnly = true;
                ReLoadAll();
            }
            else
            {
                try
                {
                    ar = checkArq.Checked ? "S" : "N";
                    re = checkRes.Checked ? "S" : "N";
                    li = checkLinks.Checked ? "S" : "N";
                    // The logo starts as empty_blob(), so a new type shows "(SEM IMAGEM)" until a
                    // logo is uploaded with Alterar and Guardar.
                    cmd = "INSERT INTO ER_TIPO_DOCUMENTO (aplicacao_id, tipo_documento_id, codigo, sigla, descricao, logotipo, ambito, grupo_equivalencia_id, pasta_xml_indexador, pasta_fich_indexador, pasta_err_indexador, arquivador, resultados_analiticos, links) " +
                    "VALUES(:aplicacao_id, :tipo_documento_id, :codigo, :sigla, :descricao, empty_blob(), 'CLINICO', null, null, null, null, :arquivador, :resultados, :links)";
                    comm = new OracleCommand(cmd, connection);
                    comm.Parameters.AddWithValue("aplicacao_id", labAppId.Text);
                    comm.Parameters.AddWithValue("tipo_documento_id", labTipoDocId.Text);
                    comm.Parameters.AddWithValue("codigo", labTipoDocCod.Text);
                    comm.Parameters.AddWithValue("sigla", labTipoDocCod.Text);
                    comm.Parameters.AddWithValue("descricao", labTipoDocDescr.Text);
                    comm.Parameters.AddWithValue("arquivador", ar);
                    comm.Parameters.AddWithValue("resultados", re);
                    comm.Parameters.AddWithValue("links", li);
                    number = comm.ExecuteNonQuery();
                    // Each new document type also gets a row in ER_LOCAL_TIPO_DOCUMENTO with two
                    // fixed leading values.
                    cmd = "INSERT INTO ER_LOCAL_TIPO_DOCUMENTO VALUES(1,1,:aplicacao_id, :tipo_documento_id)";
                    comm = new OracleCommand(cmd, connection);
                    comm.Parameters.AddWithValue("aplicacao_id", labAppId.Text);
                    comm.Parameters.AddWithValue("tipo_documento_id", labTipoDocId.Text);
                    number = comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                tree.Enabled = true;
                labTipoDocId.ReadOnly = true;
                ReLoadAll();
            }
            undoTypButton.Visible = false;
        }

        private void newTypButton_Click(object sender, EventArgs e)
        {
            tree.Enabled = false;
            labTipoDocId.ReadOnly = false;
            labTipoDocId.Text = "";
            labTipoDocCod.Text = "";
            labTipoDocDescr.Text = "";
            checkArq.Enabled = true;
            checkLinks.Enabled = true;
            checkRes.Enabled = true;
            saveTypButton.Enabled = true;
            // Document ids are numbered per application, so the maximum is taken only within the
            // application in the panel.
            OracleCommand comm = new OracleCommand("select nvl(max(tipo_documento_id), 0) from er_tipo_documento where aplicacao_id = :aplicacao_id", connection);
            comm.Parameters.AddWithValue("aplicacao_id", labAppId.Text);
            Object obj = comm.ExecuteScalar();
            // Stays 1 when the scalar cannot be cast to decimal.
            int val = 1;
            try
            {
                val = Decimal.ToInt32((Decimal)obj) + 1;
            }
            catch { }
            labTipoDocId.Text = val.ToString();
            undoTypButton.Visible = true;
            undoTypButton.Enabled = true;
        }

        private void undoTypButton_Click(object sender, EventArgs e)
        {
            tree.Enabled = true;
            labTipoDocId.ReadOnly = true;
            TreeViewEventArgs eargs = new TreeViewEventArgs(tree.SelectedNode);
            treeView1_AfterSelect(this, eargs);
            undoTypButton.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Runs only after the user confirms with OK in the warning.
            if (MessageBox.Show("Gerar sprites pode parar a AppPool do Site." + Environment.NewLine + "Certifique-se que a Pool do IIS tem acesso de escrita a todos os ficheiros da pasta: " + Environment.NewLine + textShell.Text + "\\App_Sprites", "Atenção", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                // Only document-type nodes are read. Application check boxes matter only through
                // tree_AfterCheck, which copies their state to the children.
                List<TipoDocumento> checkedList = new List<TipoDocumento>();
                foreach (TreeNode appnode in tree.Nodes)
                {
                    foreach (TreeNode docnode in appnode.Nodes)
                    {
                        if (docnode.Checked)
                            checkedList.Add((TipoDocumento)docnode.Tag);
                    }
                }
                int total = 0;
                // first says whether to ask again when a sprite already exists; all holds the last
                // answer, true for replace.
                bool first = true;
                bool all = false;
                foreach (TipoDocumento td in checkedList)
                {
                    // Types without a logo are skipped and are not counted in total.
                    if (td.logotipo == null)
                        continue;
                    MemoryStream stream = new MemoryStream();
                    td.logotipo.Save(stream, ImageFormat.Jpeg);
                    // The logo is re-encoded as JPEG and passed to ThumbGenerator.GetThumb;
                    // whatever bytes it returns are written as the .png file.
                    byte[] bytes = ThumbGenerator.GetThumb(stream.ToArray());
                    try
                    {
                        // The file is built in the working directory under the name
                        // appId_docId.png, for example 3_12.png, and then moved into the shell
                        // folder.
                        FileStream file = new FileStream(td.aplicacao_id + "_" + td.tipo_documento_id + ".png", FileMode.Create, FileAccess.Write);
                        file.Write(bytes, 0, bytes.Length);
                        file.Dispose();
                        if (File.Exists(textShell.Text + "\\App_Sprites\\DocTypes\\" + td.aplicacao_id + "_" + td.tipo_documento_id + ".png"))
                        {
                            if (first)
                            {
                                DialogResult res = System.Windows.Forms.MessageBox.Show("Sprite " + td.aplicacao_id + "_" + td.tipo_documento_id + ".png já existe." + Environment.NewLine + "Substituir?", "Sprite já existe", MessageBoxButtons.YesNo);
                                string text = "";
                                if (res == System.Windows.Forms.DialogResult.Yes)
                                {
                                    text = "Substituir todos?";
                                    all = true;
                                }
                                else
                                {
                                    text = "Manter todos?";
                                    all = false;
                                }
                                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, "Memorizar opção", MessageBoxButtons.YesNo);
                                // Answering Yes here stops further prompts, and every later
                                // conflict reuses the answer stored in all.
                                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                                    first = false;
                            }
                            // When existing sprites are kept, the target is not deleted, so
                            // File.Move below throws because the destination exists. The catch
                            // shows the path and the sprite is not counted.
                            if (all)
                            {
                                // delete original
                                File.Delete(textShell.Text + "\\App_Sprites\\DocTypes\\" + td.aplicacao_id + "_" + td.tipo_documento_id + ".png");
                            }
                        }
                        string name = td.aplicacao_id + "_" + td.tipo_documento_id + ".png";
                        File.Move(name, textShell.Text + "\\App_Sprites\\DocTypes\\"+ td.aplicacao_id + "_" + td.tipo_documento_id + ".png");
                        total++;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + Environment.NewLine + textShell.Text + "\\App_Sprites\\DocTypes\\"+td.aplicacao_id + "_" + td.tipo_documento_id + ".png");
                    }
                }
                // total counts only the files that reached App_Sprites\DocTypes.
                MessageBox.Show(total + " sprites criados");
            }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking a document node changes nothing else, and this early return also stops the
            // recursion when the loop below checks child nodes.
            if (e.Node.Tag.GetType() == typeof(TipoDocumento))
            {
                return;
            }
            if (e.Node.Tag.GetType() == typeof(Aplicacao))
            {
                try
                {
                    // Copies the application node's check state to all its document nodes; each
                    // assignment raises this handler again for that child.
                    foreach (TreeNode n in e.Node.Nodes)
                    {
                        n.Checked = e.Node.Checked;
                    }
                }
                catch { }
            }
        }
    }
}
