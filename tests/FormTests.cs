using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SSDUQueryDrv;
using SSDUUtil.Stubs;
using Xunit;

namespace SSDUUtil.Tests
{
    /// <summary>
    /// Главное окно, соединенное с контроллером-заглушкой на свободном порту.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        protected readonly ControllerStub stub = new ControllerStub();
        protected readonly MainForm form = new MainForm(new DASRegister());
        protected readonly Ui ui;
        protected readonly SSDUDrv drv;
        protected readonly QSerialParam link;
        /// <summary>Пароли, предложенные в окнах DlgPutPassword; в ответ вводится "00000000".</summary>
        protected readonly List<string> asked = new List<string>();
        /// <summary>Имя, вводимое в окнах выбора файла.</summary>
        protected string file;
        /// <summary>Отвечает на прочие окна (помечает отвеченное окно Tag).</summary>
        protected Action<Form> dialog;

        protected FormTests()
        {
            ui = new Ui(f =>
            {
                if (f is DlgPutPassword)
                {
                    f.Tag = f;
                    asked.Add(Ui.Find(f, "tbPass").Text);
                    Ui.Find(f, "tbPass").Text = "00000000";
                    ((Button)Ui.Find(f, "btnOK")).PerformClick();
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    // окно SaveFileDialog/OpenFileDialog в Mono: поле имени и кнопка "Сохранить"/"Открыть"
                    f.Tag = f;
                    object dlg = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    FieldInfo Field(string name) => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                    ((ComboBox)Field("fileNameComboBox").GetValue(dlg)).Text = file;
                    ((Button)Field("openSaveButton").GetValue(dlg)).PerformClick();
                }
                else dialog?.Invoke(f);
            });
            link = new QTCP("127.0.0.1", (ushort)stub.Start(0), 50, 1000, 1, 1);
            typeof(MainForm).GetField("serialParam", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, link);
            drv = (SSDUDrv)typeof(MainForm).GetField("ssduDrv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void Dispose()
        {
            ui.Dispose();
            form.Dispose();
            stub.Stop();
        }

        /// <summary>Значения столбца col таблицы, строкой на строку.</summary>
        protected static string[] Values(DataGridView dg, int col)
        {
            string[] v = new string[dg.Rows.Count];
            for (int i = 0; i < v.Length; i++) v[i] = Convert.ToString(dg.Rows[i].Cells[col].Value);
            return v;
        }

        /// <summary>Обмен напрямую через драйвер главного окна, вне кадров.</summary>
        protected byte[] Raw(TypePrmSSDU prm, TypeActSSDU act, byte[] data)
        {
            Assert.True(drv.Connect(link));
            try { return drv.GetSSDU(prm, act, data); }
            finally { drv.Disconnect(); }
        }
    }
}
