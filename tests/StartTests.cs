/*
 * Runs the program's entry point with Ui answering the registration dialog, and builds the main
 * window directly to time its splash screen. In the first test the callback tags each registration
 * dialog with its showing number, so Ui skips that dialog afterwards. The callback enters a
 * rejected code on the first showing and cancels the second.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SSDUUtil.Tests
{
    public class StartTests
    {
        [Fact]
        public void WrongCodeBringsDialogBackAndCancelEndsWithoutMainWindow()
        {
            int shown = 0;
            bool mainSeen = false;
            using (new Ui(f =>
            {
                // A main window seen at any tick fails the test, since cancelling must end startup
                // without one.
                mainSeen |= f is MainForm;
                if (!(f is DlgReg)) return;
                f.Tag = ++shown;
                if (shown == 1)
                {
                    // неверный код и OK: диалог появляется снова
                    Ui.Find(f, "tbCode").Text = Convert.ToBase64String(new byte[132]);
                    ((Button)Ui.Find(f, "btnOK")).PerformClick();
                }
                else
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            }))
            {
                // Main is static and non-public, so it is reached by reflection; the call returns
                // only after the dialog loop has ended.
                typeof(MainForm).Assembly.GetType("SSDUUtil.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }

            Assert.Equal(2, shown);
            Assert.False(mainSeen);
            // The same code, checked directly, must fail validation and give write key 0.
            DASRegister reg = new DASRegister { Code = Convert.ToBase64String(new byte[132]) };
            Assert.False(reg.isValid());
            Assert.Equal(0, reg.GetWriteKey());
        }

        [Fact]
        public void SplashClosesByItselfBeforeMainWindow()
        {
            Stopwatch sw = Stopwatch.StartNew();
            using (MainForm form = new MainForm(new DASRegister()))
            {
                // The constructor itself waits for the splash and returns between 1.5 and 10
                // seconds after the start.
                Assert.InRange(sw.ElapsedMilliseconds, 1500, 10000);
                Assert.StartsWith("Утилиты для ССДУ-02 V", form.Text);
            }
        }
    }
}
