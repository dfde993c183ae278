using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The program keeps its files in the current folder, which is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syrazo.eR.DocTypes.Tests
{
    /// <summary>
    /// Runs each test in a new temporary current folder and finds Form1's controls by name.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        readonly string previousDir = Directory.GetCurrentDirectory();
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previousDir);
            Directory.Delete(Dir, true);
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
