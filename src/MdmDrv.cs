/*
 * Dials a number through an AT-command modem on a serial port and keeps the call up only while
 * traffic flows. Connect stores the parameters, opens the port, checks that the modem answers AT
 * with OK (reopening and retrying once), dials, and waits for CONNECT. On success it starts a
 * one-second WinForms timer. Exchange and GetLine reset the countdown to CloseTimeout on each call
 * after that. Each tick decrements the countdown and reports it through OneSecondEvent, and at
 * zero CloseDriver escapes with "+++", hangs up with ATH0 and closes the port.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
namespace SSDUUtil
{
    public class MdmDrv : ComDrv
    {
        /// <summary>
        /// Stays null until a CONNECT has been seen; Exchange and GetLine only reset the countdown
        /// once it exists.
        /// </summary>
        System.Windows.Forms.Timer sysTimer;
        /// <summary>
        /// Seconds left before automatic hang-up, counted down by one on each timer tick.
        /// </summary>
        int closeTimeout = 0;
        //*********************************************
        //        Перегоняем QSerialParam в параметры модема
        //*********************************************
        public override bool Connect(QSerialParam prm)
        {
            // Earlier parameters are kept unless Compare reports a difference.
            if (SerialParam == null) SerialParam = prm;
            else
            {
                if (!SerialParam.Compare(prm)) SerialParam = prm;
            }
            // Exact runtime type check, so only a QGSM object itself is dialed; anything else ends
            // in return false.
            if (SerialParam.GetType() == typeof(QGSM))
            {
                // An already open port counts as connected and is not dialed again.
                if (port.IsOpen) return true;
                QGSM gsmParams = (QGSM)SerialParam;
                // A Timeout of 0 falls back to 6000.
                setTimeOut(gsmParams.Timeout == 0 ? 6000 : gsmParams.Timeout);
                if (OpenPort(gsmParams.Port, gsmParams.Baud, gsmParams.Parity, gsmParams.StopBits, true, true))
                {
                    Flush();
                    // On no OK, wait a second, close through CloseDriver and reopen once before
                    // giving up.
                    if (!SendWithOk("AT\r\n", 1000))
                    {
                        System.Threading.Thread.Sleep(1000);
                        CloseDriver();
                        OpenPort(gsmParams.Port, gsmParams.Baud, gsmParams.Parity, gsmParams.StopBits, true, true);
                        if (!SendWithOk("AT\r\n", 1000))
                        {
                            MessageBox.Show("Нет связи с модемом!!!");
                            ClosePort();
                            return false;
                        }
                    }
                    // With Tone true and Phone "123" this writes "ATDT123\r"; with Tone false it
                    // writes "ATDP123\r".
                    port.Write("ATD" + (gsmParams.Tone ? "T" : "P") + gsmParams.Phone + "\r");
                    // The first line read here is discarded before the loop looks at the dial
                    // result.
                    GetLine(100, "\r");
                    // Up to 300 reads of 100 each; empty lines keep waiting, and the first
                    // non-empty line without CONNECT, or any exception, ends the wait.
                    for (int i = 0; i < 300; i++)
                    {
                        try
                        {
                            string tmpS = GetLine(100, "\r");
                            if (tmpS != "")
                            {
                                if (tmpS.IndexOf("CONNECT") >= 0)
                                {
                                    sysTimer = new System.Windows.Forms.Timer();
                                    sysTimer.Interval = 1000;
                                    closeTimeout = gsmParams.CloseTimeout;
                                    sysTimer.Tick += new EventHandler(sysTimer_Tick);
                                    sysTimer.Start();
                                    // Short pause, then drop buffered input so leftovers from the
                                    // connect reply do not reach the first exchange.
                                    System.Threading.Thread.Sleep(100);
                                    port.DiscardInBuffer();
                                    return true;
                                }
                                else break;
                            }
                        }
                        catch { break; }
                    }
                    ClosePort();
                }
            }
            return false;
        }
        //*********************************************
        //        Тут попробуем закрыть модем
        //*********************************************
        public override bool Disconnect()
        {
            // Does not hang up; only reports whether the port is still open.
            return port.IsOpen;
        }


        //*********************************************
        //        Обмен данными (с поправкой на таймер автоотключения)
        //*********************************************
        public override byte[] Exchange(byte[] buf)
        {
            // The cast relies on sysTimer being set only on the QGSM path of Connect.
            if(sysTimer!=null) closeTimeout = ((QGSM)SerialParam).CloseTimeout;

            return base.Exchange(buf);
        }
        public override string GetLine(int TmOut, string endOfLine)
        {
            if (sysTimer != null) closeTimeout = ((QGSM)SerialParam).CloseTimeout;

            return base.GetLine(TmOut, endOfLine);
        }
        //*********************************************
        //        Данная процедура должна закрывать порт
        //*********************************************
        public override bool CloseDriver()
        {
            // A closed port returns true without hanging up or raising OneSecondEvent.
            if (!port.IsOpen) return true;
            try
            {
                Flush();
                // The half-second pauses on either side of "+++" give the modem the guard time it
                // needs to take it as an escape sequence.
                System.Threading.Thread.Sleep(500);
                port.Write("+++");
                GetLine(2000);
                System.Threading.Thread.Sleep(500);
                port.Write("ATH0\r\n");
                GetLine(2000);
            }
            catch { }
            if (sysTimer != null) sysTimer.Stop();
            // -1 tells listeners that the connection is closed.
            if (OneSecondEvent != null) OneSecondEvent(-1);
            return ClosePort();
        }
        //*********************************************
        //        Выдать строку, добиться ОК
        //*********************************************
        bool SendWithOk(string outS, int tmOut)
        {
            Flush();
            port.Write(outS);
            int tm = Environment.TickCount;
            // Each GetLine gets the full tmOut, so one pass can run past the deadline before the
            // loop checks it again.
            while (Environment.TickCount - tm < tmOut)
            {
                // Pumps the message queue, so timer ticks can run while waiting for OK.
                Application.DoEvents();
                string s = GetLine(tmOut);
                if (s.IndexOf("OK") >= 0 || s.IndexOf("Ok") >= 0 || s.IndexOf("ok") >= 0) return true;
            }
            return false;
        }
        void sysTimer_Tick(object sender, EventArgs e)
        {
            // Stopped before any work so a slow CloseDriver gets no overlapping ticks; it is
            // restarted only while time remains. With CloseTimeout 3, ticks report 2, 1 and 0,
            // then the port closes and -1 is reported by CloseDriver and again here.
            sysTimer.Stop();
            
            closeTimeout--;
            if (OneSecondEvent != null) OneSecondEvent(closeTimeout);
            if (closeTimeout <= 0)
            {
                CloseDriver();
                if (OneSecondEvent != null) OneSecondEvent(-1);
            }
            else sysTimer.Start();
        }


    }
}
