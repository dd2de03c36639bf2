/*
 * Reads, writes and clears the device's tariff tables in four blocks, each shown on its own tab
 * page by a FrameTarif held in tarifTab. For every block index 0 to 3, each operation sends two
 * tpssTarif requests through the SSDUDrv: one for set 0 and one for set 1. Each request carries
 * the block index, the set number and a QSetT1(1, 12) range. Read parses 12 tariff records per set
 * from the reply into the matching page. Write sends those records after an 8-byte commercial
 * password, and Clear sends only the password and header. When Write or Clear gets a null reply,
 * it asks once for a new password and retries.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;

namespace SSDUUtil
{
    public partial class FrameTarifs : BazeFrame
    {
        /// <summary>
        /// Block index i maps to tarifTab[i], so this order must match the QSetT0(i) sent for that
        /// block.
        /// </summary>
        FrameTarif[] tarifTab;
        public FrameTarifs() : base()
        {
            InitializeComponent();
            isR = isW = isC = true;
            // Built after InitializeComponent, because the frameTarif fields are null until the
            // designer code creates them.
            tarifTab = new FrameTarif[] {
                frameTarif1,
                frameTarif2,
                frameTarif3,
                frameTarif4
            };
        }
        public override void Read(SSDUDrv rd)
        {
            QSet QSIndexPar;
            // QSSetD and QSSetH differ only by 0 or 1, which is also the second argument given to
            // GetTarif when filling or sending that set.
            QSet QSSetD = new QSetT0(0);
            QSet QSSetH = new QSetT0(1);
            QSet QSTariff = new QSetT1(1, 12);
            for (Byte i = 0; i < 4; i++)
            {
                rd.OpName = "<< Тарифы рабочих дней, блок " + i.ToString();
                QSIndexPar = new QSetT0(i);
                // SendToStream(null, 0) is used only to get each part's length, so the buffer is
                // exactly the sum; the same calls then write the parts in order, with j holding
                // the next free offset.
                Byte[] d = new Byte[QSIndexPar.SendToStream(null, 0) + QSSetD.SendToStream(null, 0) + QSTariff.SendToStream(null, 0)];
                int j = QSIndexPar.SendToStream(d, 0);
                j += QSSetD.SendToStream(d, j);
                j += QSTariff.SendToStream(d, j);
                Byte[] r = rd.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actRead, d);
                // A null reply aborts the whole read, leaving blocks already read with their new
                // values.
                if (r == null) throw new Exception();
                j = 0;
                // FromStream returns the bytes it consumed, so j walks the reply record by record
                // into tariffs 0 to 11 of set 0.
                for (int k = 0; k < 12; k++) j += tarifTab[i].GetTarif(k, 0).FromStream(r, j);
                rd.OpName = "<< Тарифы выходных дней, блок " + i.ToString();
                d = new Byte[QSIndexPar.SendToStream(null, 0) + QSSetH.SendToStream(null, 0) + QSTariff.SendToStream(null, 0)];
                j = QSIndexPar.SendToStream(d, 0);
                j += QSSetH.SendToStream(d, j);
                j += QSTariff.SendToStream(d, j);
                r = rd.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actRead, d);
                if (r == null) throw new Exception();
                j = 0;
                for (int k = 0; k < 12; k++) j += tarifTab[i].GetTarif(k, 1).FromStream(r, j);
                // Refreshes the page only after both sets of this block are loaded.
                tarifTab[i].UpdateCurrentCellView();
            }
        }
        public override void Write(SSDUDrv wr)
        {
            QSet QSIndexPar;
            QSet QSSetD = new QSetT0(0);
            QSet QSSetH = new QSetT0(1);
            QSet QSTariff = new QSetT1(1, 12);
            for (Byte i = 0; i < 4; i++)
            {
                wr.OpName = ">> Тарифы рабочих дней, блок " + i.ToString();
                QSIndexPar = new QSetT0(i);
                // 584 covers the 8-byte password at the front plus room for the 12 records; the
                // index, set and range header starts at offset 8.
                byte[] d = new Byte[584 + QSIndexPar.SendToStream(null, 0) + QSSetD.SendToStream(null, 0) + QSTariff.SendToStream(null, 0)];
                // Copies exactly 8 bytes, so the ASCII password must be at least 8 bytes long or
                // Array.Copy throws.
                System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                int j = 8;
                j += QSIndexPar.SendToStream(d, j);
                j += QSSetD.SendToStream(d, j);
                j += QSTariff.SendToStream(d, j);
                for (int k = 0; k < 12; k++) j += tarifTab[i].GetTarif(k, 0).ToStream(d, j);
                // A null reply is treated as a rejected request: the user is shown the current
                // password, and the request is retried once with the edited one.
                if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actWrite, d) == null)
                {
                    DlgPutPassword dlg = new DlgPutPassword("Введите комерческий пароль");
                    dlg.SetPass(wr.ComercPass);
                    // If the dialog is cancelled, nothing is thrown and the loop moves on to the
                    // next request.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Storing the password in wr means every later request in this and other
                        // operations uses it.
                        wr.ComercPass = dlg.GetPass();
                        // Only the 8-byte prefix is overwritten, so the retry resends the same
                        // header and records.
                        System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                        if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actWrite, d) == null) throw new Exception();
                    }
                }
                wr.OpName = ">> Тарифы выходных дней, блок " + i.ToString();
                // A fresh buffer for set 1 reuses the block's index header with QSSetH.
                d = new Byte[584 + QSIndexPar.SendToStream(null, 0) + QSSetH.SendToStream(null, 0) + QSTariff.SendToStream(null, 0)];
                System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                j = 8;
                j += QSIndexPar.SendToStream(d, j);
                j += QSSetH.SendToStream(d, j);
                j += QSTariff.SendToStream(d, j);
                for (int k = 0; k < 12; k++) j += tarifTab[i].GetTarif(k, 1).ToStream(d, j);
                if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actWrite, d) == null)
                {
                    DlgPutPassword dlg = new DlgPutPassword("Введите комерческий пароль");
                    dlg.SetPass(wr.ComercPass);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        wr.ComercPass = dlg.GetPass();
                        System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                        if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actWrite, d) == null) throw new Exception();
                    }
                }
            }
        }
        public override void Clear(SSDUDrv wr)
        {
            QSet QSIndexPar;
            QSet QSSetD = new QSetT0(0);
            QSet QSSetH = new QSetT0(1);
            QSet QSTariff = new QSetT1(1, 12);
            for (Byte i = 0; i < 4; i++)
            {
                QSIndexPar = new QSetT0(i);
                wr.OpName = ">> Тарифы рабочих дней, блок " + i.ToString();
                // Clear sends no records, so the buffer holds just the 8-byte password and the
                // header.
                byte[] d = new Byte[8 + QSIndexPar.SendToStream(null, 0) + QSSetD.SendToStream(null, 0) + QSTariff.SendToStream(null, 0)];
                System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                int j = 8;
                j += QSIndexPar.SendToStream(d, j);
                j += QSSetD.SendToStream(d, j);
                j += QSTariff.SendToStream(d, j);
                // Same retry rule as Write: one password prompt, one retry, an exception if it
                // fails again.
                if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actClear, d) == null)
                {
                    DlgPutPassword dlg = new DlgPutPassword("Введите комерческий пароль");
                    dlg.SetPass(wr.ComercPass);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        wr.ComercPass = dlg.GetPass();
                        System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                        if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actClear, d) == null) throw new Exception();
                    }
                }
                wr.OpName = ">> Тарифы выходных дней, блок " + i.ToString();
                d = new Byte[8 + QSIndexPar.SendToStream(null, 0) + QSSetH.SendToStream(null, 0) + QSTariff.SendToStream(null, 0)];
                System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                j = 8;
                j += QSIndexPar.SendToStream(d, j);
                j += QSSetH.SendToStream(d, j);
                j += QSTariff.SendToStream(d, j);
                // The second request clears set 1 of the same block.
                if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actClear, d) == null)
                {
                    DlgPutPassword dlg = new DlgPutPassword("Введите комерческий пароль");
                    dlg.SetPass(wr.ComercPass);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        wr.ComercPass = dlg.GetPass();
                        System.Array.Copy(Encoding.ASCII.GetBytes(wr.ComercPass), d, 8);
                        if (wr.GetSSDU(TypePrmSSDU.tpssTarif, TypeActSSDU.actClear, d) == null) throw new Exception();
                    }
                }
            }
        }
    }
}
