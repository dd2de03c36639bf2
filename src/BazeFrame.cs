using System;
using System.Drawing;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Класс BazeFrame является предком для всех других читающих/пишущих/стирающих в разные чипы форм.
    /// Наследник выставляет флаги поддерживаемых операций и переопределяет Read, Write и Clear.
    /// </summary>
    public class BazeFrame : UserControl
    {
        protected bool isR;
        protected bool isW;
        protected bool isC;
        protected string nameBtnR;
        protected string nameBtnW;
        protected string nameBtnC;

        public BazeFrame()
        {
            InitializeComponent();
            // All operations default to unsupported, so a derived frame must set the flags it
            // actually overrides.
            isR = false;
            isW = false;
            isC = false;
            // These are the default captions. A derived frame replaces them after the base
            // constructor runs.
            nameBtnR = "Чтение";
            nameBtnW = "Запись";
            nameBtnC = "Стереть";
        }


        ////////////////////////////////////////////////////////////////////////////////////
        //////////// Часть унаследованных из предка методов для надстроек //////////////////
        //////////////////////////////////////////////////////////////////////////////////

        public bool isRead() { return isR; }

        public bool isWrite() { return isW; }

        public bool isClear() { return isC; }

        ////  Подписи кнопок, настраиваются в наследнике

        public string GetBRName() { return nameBtnR; }

        public string GetBWName() { return nameBtnW; }

        public string GetBCName() { return nameBtnC; }


        /// <summary>
        /// Операция чтения, переопределяется в наследнике.
        /// </summary>
        public virtual void Read(SSDUDrv rd)
        {
        }

        /// <summary>
        /// Операция записи, переопределяется в наследнике.
        /// </summary>

        public virtual void Write(SSDUDrv wr)
        {
        }

        /// <summary>
        /// Операция стирания, переопределяется в наследнике.
        /// </summary>

        public virtual void Clear(SSDUDrv wr)
        {
        }

        /// <summary>
        /// Запись параметра в режиме конфигурирования: вход в режим, запись, возврат в режим
        /// опроса. Возвращает false, если войти в режим не удалось; отказ в записи - исключение
        /// (после попытки вернуться в режим опроса).
        /// </summary>
        protected bool WriteInConfMode(SSDUDrv wr, string opName, TypePrmSSDU prm, byte[] data)
        {
            if (!wr.SetConfMode())
            {
                MessageBox.Show("Не удалось войти в режим конфигурации!");
                return false;
            }
            wr.OpName = opName;
            bool done = wr.GetSSDU(prm, TypeActSSDU.actWrite, data) != null;
            if (!wr.SetNormalMode())
            {
                MessageBox.Show("Не удалось вернуться в режим опроса!");
            }
            if (!done) throw new Exception();
            return true;
        }

        /// <summary>
        /// Функция ожидания. Второй параметр определяет, обрабатывать ли
        /// сообщения окна во время ожидания.
        /// </summary>
        /// <param name="tmOut"></param>

        public void Wait(int tmOut)
        {
            // The short form always pumps window messages.
            Wait(tmOut, true);
        }
        public void Wait(int tmOut, bool fone)
        {
            // Spins until TickCount passes the deadline. A zero or negative tmOut returns at once,
            // and 500 waits about 500 ms.
            int tgm = Environment.TickCount + tmOut;
            // With fone set, DoEvents keeps the window painting but can run other event handlers
            // in the middle of the wait. Without it the UI thread blocks for the whole wait.
            // Either way the loop keeps a CPU core busy.
            while (tgm > Environment.TickCount) { if(fone){ Application.DoEvents(); }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BazeFrame
            // 
            this.Name = "BazeFrame";
            this.Size = new System.Drawing.Size(217, 187);
            this.ResumeLayout(false);
        }
    }
}
