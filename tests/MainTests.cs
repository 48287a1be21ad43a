/*
 * Tests the Main form as it runs beside a suite program. Each test writes an empty file with one
 * of Main's program names into Application.StartupPath and opens the form. It then checks which
 * controls show, what finishing writes, the error given when the loader is missing, and the
 * refusal of bad validation codes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AppConfig.Tests
{
    /// <summary>
    /// Main as the program runs it: the suite program is looked for in Application.StartupPath.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Path of the file the current test created; Dispose deletes it along with its
        /// configuration.
        /// </summary>
        private string program;

        private Main Open(string programName)
        {
            program = Path.Combine(Application.StartupPath, programName);
            File.WriteAllText(program, "");
            var form = new Main();
            // The form is shown because a child control reports Visible as false while its parent
            // form is hidden.
            form.Show();
            return form;
        }

        public void Dispose()
        {
            if (program != null)
            {
                File.Delete(program);
                File.Delete(program + ".config");
            }
        }

        [Fact]
        public void BatchChoiceShowsOnlyBesideTheBatchProgram()
        {
            using (var form = Open(Main.BatExeFile))
            {
                Assert.True(form.Controls["gbBatSelection"].Visible);
            }
            // Removes the first program before the second is created, so only one sits beside the
            // form; xUnit calls Dispose again at the end.
            Dispose();
            using (var form = Open(Main.ClubExeFile))
            {
                Assert.False(form.Controls["gbBatSelection"].Visible);
            }
        }

        [Fact]
        public void ValidationCodeIsAskedForExceptBesideTheHeaderProgram()
        {
            using (var form = Open(Main.ClubExeFile))
            {
                // Changing only the key text toggles the validation box: a known brand shows it
                // and an unknown one hides it.
                form.Controls["txtConfigKey"].Text = "norviria";
                Assert.True(form.Controls["txtValidCode"].Visible);
                form.Controls["txtConfigKey"].Text = "nobrand";
                Assert.False(form.Controls["txtValidCode"].Visible);
            }
            Dispose();
            using (var form = Open(Main.HeaderExeFile))
            {
                form.Controls["txtConfigKey"].Text = "norviria";
                Assert.False(form.Controls["txtValidCode"].Visible);
            }
        }

        [Fact]
        public void FinishWritesTheBrandIntoTheProgramsConfigAndCloses()
        {
            var form = Open(Main.HeaderExeFile);
            // The spaces around the key are expected to be gone in the saved value; checkRun is
            // unchecked here, whereas the loader test leaves it as it is.
            form.Controls["txtConfigKey"].Text = " Norviria ";
            ((CheckBox)form.Controls["checkRun"]).Checked = false;
            ((Button)form.Controls["btnOK"]).PerformClick();

            string config = File.ReadAllText(program + ".config");
            Assert.Contains("<add key=\"BrandKey\" value=\"Norviria\" />", config);
            Assert.Contains("<add key=\"AppType\" value=\"Header\" />", config);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void FinishSaysSoWhenTheLoaderCannotStart()
        {
            // Precondition: the current directory holds no AppLoader.exe, so starting it must
            // fail.
            Assert.False(File.Exists("AppLoader.exe"));
            var form = Open(Main.HeaderExeFile);
            form.Controls["txtConfigKey"].Text = "norviria";
            string shown = null;
            using (var timer = new Timer { Interval = 100 })
            {
                // Ticks on the UI thread while the click's dialog is open, records the caption of
                // the first other open form and closes it so PerformClick can return.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            timer.Stop();
                            shown = open.Text;
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                ((Button)form.Controls["btnOK"]).PerformClick();
            }
            Assert.Equal("错误", shown);
        }

        [Fact]
        public void WrongOrShortValidationCodeIsRefused()
        {
            MethodInfo check = typeof(Main).GetMethod("AuthorizationCodeCheck", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (string code in new[] { "ZZZZZZZZ", "Z", "" })
            {
                // The arguments are the code, "AppConfig", today's date and a brand key; codes of
                // eight, one and zero characters must all be refused.
                Assert.False((bool)check.Invoke(null, new object[] { code, "AppConfig", DateTime.Now.Date, "norviria" }));
            }
        }
    }
}
