using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its files in the current folder, which is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syrazo.eR.DocTypes.Tests
{
    /// <summary>
    /// Runs each test in a new temporary current folder, starts Form1 there and answers its
    /// message boxes and file dialogs: under Mono each is a modal form listed in Application.OpenForms.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        readonly string previousDir = Directory.GetCurrentDirectory();
        readonly List<Form> forms = new List<Form>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 20 };
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>The texts of the message boxes shown so far.</summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>The answers to the next message boxes; OK once they run out.</summary>
        protected readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>The file that the next file dialog opens.</summary>
        protected string FileToOpen;

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            timer.Tick += AnswerDialogs;
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in forms)
                form.Dispose();
            Directory.SetCurrentDirectory(previousDir);
            Directory.Delete(Dir, true);
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm" && answered.Add(form))
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                    return;
                }
                if (form.GetType().Name == "DialogForm" && form.Visible && answered.Add(form))
                {
                    form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = FileToOpen;
                    form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    return;
                }
            }
        }

        protected Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            forms.Add(form);
            return form;
        }

        /// <summary>Starts the program and connects it to the database TESTDB.</summary>
        protected Form1 Connect()
        {
            Form1 form = Start();
            Get<TextBox>(form, "dbName").Text = "TESTDB";
            Click(form, "connectButton");
            return form;
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        protected static TreeNodeCollection Nodes(Form form)
        {
            return Get<TreeView>(form, "tree").Nodes;
        }

        /// <summary>Runs SQL on TESTDB with the values bound to :p0, :p1, ...</summary>
        protected static object Execute(string sql, params object[] values)
        {
            OracleConnection connection = new OracleConnection("Data Source=TESTDB");
            connection.Open();
            try
            {
                OracleCommand command = new OracleCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
