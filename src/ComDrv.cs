/*
 * Drives a serial port for request/response exchanges with a device, on top of the SerialDriver
 * base. Callers connect through Connect with a QRS232 parameter set, or through the OpenPort
 * overloads, which fill in defaults (19200 baud, no parity, one stop bit, RTS and DTR on) and pass
 * everything to the full overload. Exchange sends a frame with transmit, which first empties both
 * port buffers, and then reads the reply with one of the receive overloads. All waiting is done by
 * polling BytesToRead every 2 ms while pumping UI messages, so the calling UI thread keeps
 * responding. The TimeOut value shared with the base class is the default wait for the first byte.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SSDUUtil
{
    public class ComDrv : SerialDriver
    {
        /// <summary>
        /// Created once in the constructor and reused for every open and close; OpenPort() with no
        /// arguments reopens with whatever settings were last assigned to it.
        /// </summary>
        protected SerialPort port;

        
  
    public ComDrv():base()
    {
        port = new SerialPort();
        // Default first-byte wait of 1000 ms; Connect replaces it from the parameter set.
        TimeOut = 1000;
    }
    
    /// <summary>
    /// Opens with the port's current settings; any exception from Open, such as a missing or busy
    /// port, is turned into false.
    /// </summary>
    public bool OpenPort()
    {
        try
        {
            port.Open();
        }
        catch
        {
            return false;
        }
        return true;
    }

    public bool OpenPort(string port_name)
    {
        return OpenPort(port_name, 19200, Parity.None, true, true);
    }

    public bool OpenPort(string port_name, int baud)
    {
        return OpenPort(port_name, baud, Parity.None, true, true);
    }
    
    public bool OpenPort(string port_name, int baud, Parity parity)
    {
        return OpenPort(port_name, baud, parity, true, true);
    }
    public bool OpenPort(string port_name, int baud, Parity parity, bool rts, bool dtr)
    {
        return OpenPort(port_name, baud, parity, StopBits.One, rts, dtr);
    }
    /// <summary>
    /// Settings are assigned before Open so that they take effect when it opens. A bad name or
    /// value, or a failed open, throws inside the try and yields false.
    /// </summary>
    public bool OpenPort(string port_name, int baud, Parity parity, StopBits stop, bool rts, bool dtr)
    {
        try
        {
            port.PortName = port_name;
            port.BaudRate = baud;
            port.Parity = parity;
            port.RtsEnable = rts;
            port.DtrEnable = dtr;
            port.StopBits = stop;
            port.Open();
            return true;
        }
        catch
        {
            return false;
        }
    }
    public bool ClosePort()
    {
        try
        {
            port.Close();
            return true;
        }
        catch
        {
            return false;
        }
    }

    public override bool isOpen()
    {
        return port.IsOpen;
    }


    public byte[] Exchange(byte[] buf, int cnt)
    {
        return Exchange(buf, cnt, TimeOut);

    }

    public byte[] Exchange(byte[] buf, int cnt, int tm_out)
    {
        return Exchange(buf, cnt, tm_out, 1000);
    }

    /// <summary>
    /// For ordinary functions the whole reply is read by waiting for silence. For fSSDUPrmEX the
    /// reply carries its own length, so the header is read first and the rest is requested by
    /// count.
    /// </summary>
    public byte[] Exchange(byte[] buf, int cnt, int tm_out, int subByteTmOut)
    {
        transmit(buf, 0, cnt);
        if (buf[1] != (byte)TypeFunc.fSSDUPrmEX)
            return receive(tm_out, subByteTmOut);
        // Обработка ответа на запись в ХОСТ
        if (buf[7] == 0x06)
            return new byte[0];
        // Принимаем первые 4 байта
        byte[] rb1 = receive(tm_out, subByteTmOut, 4);
        // Reply bytes 2 and 3 hold the total reply length, low byte first, header included. For
        // rb1[2]=0x10 and rb1[3]=0x01 the length is 272, so 268 more bytes are requested. A
        // missing tail still returns the header alone; null means no header of at least 4 bytes
        // arrived.
        if ((rb1 != null) && (rb1.Length >= 4))
        {
            // получаем кол-во байт на прием
            int len = rb1[3] * 256 + rb1[2];
            // принимаем len - кол-во байт
            
            byte[] rb2 = receive(tm_out, subByteTmOut, len - rb1.Length);

            // если вообще не получили вторую часть ответа то
            if(rb2 == null)
                rb2 = new byte[0];
            
            // Joins header and tail into one buffer so the caller sees the reply as a single
            // frame.
            byte[] rb3 = new byte[rb1.Length + rb2.Length];
            Array.Copy(rb1, 0, rb3, 0, rb1.Length);
            Array.Copy(rb2, 0, rb3, rb1.Length, rb2.Length);

            return rb3;
        }
        return null;

    }

    public void transmit(byte[] buf, int offset, int count)
    {
        // Discards stale input and unsent output first, so the bytes read afterwards can only
        // belong to this request.
        Flush();
        port.Write(buf, offset, count);
    }

    public byte[] receive()
    {
        return receive(TimeOut, 300);
    }

    public byte[] receive(int TmOut)
    {
        return receive(TmOut, 300);
    }
    /// <summary>
    /// Метод принимающий данные из последовательного порта с заданным timeout-ом между байтами
    /// </summary>
    /// <param name="TmOut">время отсчета таймаута при передаче 1-го байта</param>
    /// <param name="subByteTmOut">время отсчета таймаута при передаче последующих байт</param>
    /// <returns>вернет принятые байты либо null, если ничего не принято или принято больше 1024 байт</returns>
    public byte[] receive(int TmOut, int subByteTmOut)
    {
        byte[] r;

        int bt2read = 0;
        // ждем пока появится 1-й байт
        int tc = Environment.TickCount;
        // Phase one: poll every 2 ms until any byte arrives or TmOut ms pass. Subtracting
        // TickCount values as int stays correct when the counter wraps around.
        while ((Environment.TickCount - tc) < TmOut)
        {
            Application.DoEvents();
            if (port.BytesToRead > 0)
            {
                bt2read = port.BytesToRead;
                break;
            }
            System.Threading.Thread.Sleep(2);
        }
        
        // не получили ни одного байта
        if (bt2read == 0)
            return null;

        // Phase two: the timer restarts whenever the buffered count grows, so the read ends only
        // after subByteTmOut ms with no new byte. With 300 ms and bytes arriving every 100 ms, the
        // wait keeps extending until they stop. More than 1024 buffered bytes returns null at
        // once.
        tc = Environment.TickCount;
        while ((Environment.TickCount - tc) < subByteTmOut)
        {
            Application.DoEvents();
            if (bt2read < port.BytesToRead)
            {
                bt2read = port.BytesToRead;
                tc = Environment.TickCount;
            }
            System.Threading.Thread.Sleep(2);

            if (bt2read > 1024)
                return null;
        }

        // Reads exactly the counted bytes; anything that arrives after the last count stays in the
        // port buffer.
        r = new byte[bt2read];
        port.Read(r, 0, bt2read);
        return r;
    }

    /// <summary>
    /// Same two-phase wait, but the second phase also stops once at least recCnt bytes are
    /// buffered. All buffered bytes are read, so the result can be longer than recCnt, and no
    /// 1024-byte limit applies.
    /// </summary>
    public byte[] receive(int TmOut, int subByteTmOut, int recCnt)
    {
        int bt2read = 0;
        // ждем пока появится 1-й байт
        int tc = Environment.TickCount;
        while (((Environment.TickCount - tc) < TmOut) && (bt2read < recCnt))
        {
            Application.DoEvents();
            if (port.BytesToRead > 0)
            {
                bt2read = port.BytesToRead;
                break;
            }
            System.Threading.Thread.Sleep(2);
        }

        // не получили ни одного байта
        if (bt2read == 0)
            return null;

        tc = Environment.TickCount;
        while (((Environment.TickCount - tc) < subByteTmOut) && (bt2read < recCnt))
        {
            Application.DoEvents();
            if (bt2read < port.BytesToRead)
            {
                bt2read = port.BytesToRead;
                tc = Environment.TickCount;
            }
            System.Threading.Thread.Sleep(2);
        }

        byte[] r = new byte[bt2read];
        port.Read(r, 0, bt2read);
        return r;
    }

    #region serialDriver Schema

    /// <summary>
    /// Keeps the stored parameters unless the new set differs. It opens only when their exact
    /// runtime type is QRS232; any other type returns false without touching the port. A Timeout of
    /// 0 falls back to 1000 ms.
    /// </summary>
    public override bool Connect(QSerialParam prm)
    {
        if (SerialParam == null)
            SerialParam = prm;
        else
        {
            if (!SerialParam.Compare(prm))
                SerialParam = prm;
        }
        
        if (SerialParam.GetType() == typeof(QRS232))
        {
            QRS232 p = (QRS232)SerialParam;
            setTimeOut((p.Timeout == 0) ? 1000 : p.Timeout);
            return OpenPort(
                p.Port, p.Baud, 
                p.Parity, p.StopBits, 
                p.RTS, p.DTR);
        }
        return false;
    }

    public override bool Disconnect()
    {
        return ClosePort();

    }

    /// <summary>
    /// Sends the whole buffer with the shared TimeOut, so the length-prefixed fSSDUPrmEX path
    /// applies here as well.
    /// </summary>
    public override byte[] Exchange(byte[] buf)
    {
        return Exchange(buf, buf.Length, TimeOut);
    }

    public override string GetLine(int TmOut)
    {
        return GetLine(TmOut, "\r\n");
    }

    /// <summary>
    /// Waits up to TmOut for a first byte and returns an empty string if none comes. Otherwise
    /// ReadLine runs with ReadTimeout set to TmOut for this call, so the total wait can reach about
    /// twice TmOut. NewLine stays set to endOfLine afterwards, while the previous ReadTimeout is
    /// put back.
    /// </summary>
    public override string GetLine(int TmOut, string endOfLine)
    {
        port.NewLine = endOfLine;

        int CNT = 0;
        // ждем пока появится 1-й байт
        int tc = Environment.TickCount;
        while ((Environment.TickCount - tc) < TmOut)
        {
            Application.DoEvents();
            if (port.BytesToRead > 0)
            {
                CNT = port.BytesToRead;
                break;
            }
            System.Threading.Thread.Sleep(2);
        }

        if (CNT == 0)
            return "";
        int ot = port.ReadTimeout;
        port.ReadTimeout = TmOut;
        
        string s = port.ReadLine();
        port.ReadTimeout = ot;
        return s;
    }

    public override void Flush()
    {
        port.DiscardInBuffer();
        port.DiscardOutBuffer();
    }
    #endregion
    }
}
