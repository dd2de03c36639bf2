using System;
using System.Diagnostics;
using System.Linq;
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
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                mainSeen |= forms.Any(f => f is MainForm);
                DlgReg dlg = forms.OfType<DlgReg>().FirstOrDefault(f => f.Tag == null);
                if (dlg == null) return;
                dlg.Tag = ++shown;
                if (shown == 1)
                {
                    // неверный код и OK: диалог появляется снова
                    dlg.Controls["tbCode"].Text = Convert.ToBase64String(new byte[132]);
                    ((Button)dlg.Controls["btnOK"]).PerformClick();
                }
                else
                {
                    dlg.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            typeof(MainForm).Assembly.GetType("SSDUUtil.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Stop();

            Assert.Equal(2, shown);
            Assert.False(mainSeen);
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
                Assert.InRange(sw.ElapsedMilliseconds, 1500, 10000);
                Assert.StartsWith("Утилиты для ССДУ-02 V", form.Text);
            }
        }
    }
}
