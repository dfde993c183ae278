/*
 * Checks the four-line file named save in the current folder, which holds the database name, the
 * user, the password and the shell folder. The password line holds the base64 of the UTF-8
 * password, protected with DPAPI for the current user and with no extra entropy. Form1 reads this
 * file when it is constructed and writes it again when it closes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Syrazo.eR.DocTypes.Tests
{
    public class SettingsTests : FormTest
    {
        static string Protect(string value)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        [Fact]
        public void StartShowsTheSaveFile()
        {
            // The form is never shown in this test, so the file must be read while Form1 is being
            // constructed.
            File.WriteAllLines("save", new[] { "DB1", "user1", Protect("pass1"), @"C:\shell" });
            using (Form1 form = new Form1())
            {
                Assert.Equal("eR Doc Types", form.Text);
                Assert.Equal("DB1", Get<TextBox>(form, "dbName").Text);
                Assert.Equal("user1", Get<TextBox>(form, "dbUser").Text);
                Assert.Equal("pass1", Get<TextBox>(form, "dbPass").Text);
                Assert.Equal(@"C:\shell", Get<TextBox>(form, "textShell").Text);
            }
        }

        [Fact]
        public void CloseWritesTheSaveFileWithTheProtectedPassword()
        {
            Form1 form = new Form1();
            form.Show();
            Get<TextBox>(form, "dbName").Text = "DB2";
            Get<TextBox>(form, "dbUser").Text = "user2";
            Get<TextBox>(form, "dbPass").Text = "pass2";
            Get<TextBox>(form, "textShell").Text = "/tmp/shell2";
            form.Close();

            string[] lines = File.ReadAllLines("save");
            Assert.Equal(new[] { "DB2", "user2" }, new[] { lines[0], lines[1] });
            // The written password is not stored as plain text, and a new Form1 that shows pass2
            // again proves the round trip.
            Assert.DoesNotContain("pass2", lines[2]);
            Assert.Equal("/tmp/shell2", lines[3]);
            using (Form1 again = new Form1())
            {
                Assert.Equal("pass2", Get<TextBox>(again, "dbPass").Text);
                Assert.Equal("/tmp/shell2", Get<TextBox>(again, "textShell").Text);
            }
        }
    }
}
