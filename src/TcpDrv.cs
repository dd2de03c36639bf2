/*
 * Implements the base driver over a TcpClient, using polling loops instead of blocking calls. Each
 * loop measures elapsed Environment.TickCount, calls Application.DoEvents and sleeps about 2 ms,
 * so the calling UI thread keeps handling messages while it waits. Connect starts an asynchronous
 * connect and watches Connected until the QTCP Timeout. The isConState flag tells ConnectCallback
 * whether Connect is still waiting. Exchange sends a frame with Transmit and reads the reply with
 * Receive, either until the data stops growing or up to a length read from the reply header.
 * GetLine reads byte by byte until a terminator appears.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace SSDUUtil
{
    internal class TcpDrv : SerialDriver
    {
        private TcpClient tcpClient;
        private IAsyncResult iAsRes;
        /// <summary>
        /// True only while Connect is running; ConnectCallback disconnects a connection that
        /// completes once this is false.
        /// </summary>
        private bool isConState;

        public TcpDrv()
        {
            isConState = false;
        }
        
        // Connect to TCP server with parameter 
        public override bool Connect(QSerialParam prm)
        {
            // Set before BeginConnect so a callback that fires during the wait leaves the socket
            // open.
            isConState = true;
            if (SerialParam == null)
            {
                SerialParam = prm;
            }
            else
            {
                // An equal parameter object keeps the stored instance; a different one replaces
                // it.
                if (!SerialParam.Compare(prm))
                {
                    SerialParam = prm;
                }
            }

            if (SerialParam.GetType() == typeof(QTCP))
            {
                QTCP srp = (QTCP)SerialParam;

                tcpClient = new TcpClient();
                try
                {
                    iAsRes = tcpClient.BeginConnect(srp.IpAdr, srp.TcpPort, new AsyncCallback(ConnectCallback), tcpClient);
                    int time = Environment.TickCount;
                    // Elapsed time is a wrapping int difference. For example, Timeout 3000 polls
                    // Connected roughly every 2 ms for up to 3 seconds.
                    while ((Environment.TickCount - time) < srp.Timeout)
                    {
                        Application.DoEvents();
                        if (tcpClient.Connected)
                        {
                            // Keeps isConState true for about ten 100 ms pauses after Connected is
                            // seen, so a callback arriving in that window does not disconnect.
                            for (int i = 0; i < 10; i++)
                            {
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            isConState = false;                            
                            return true;
                        }
                        Thread.Sleep(2);
                    }
                    isConState = false;
                    return false;
                }
                catch
                {
                    isConState = false;
                    return false;
                }
            }
            // Reached when the stored parameter is not exactly QTCP.
            isConState = false;
            return false;
        }

        // Disconnect TCP connection
        public override bool Disconnect()
        {
            try
            {
                tcpClient.Client.Disconnect(false);
                if (tcpClient.Connected)
                {
                    tcpClient.Client.Disconnect(false);
                }
            }
            catch
            {
                try
                {
                    if (tcpClient.Connected)
                    {
                        tcpClient.Client.Disconnect(false);
                    }
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Fires when the asynchronous connect finishes. A completion after Connect has already
        /// returned, including after a timeout, tears the connection down again.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            if (ar.IsCompleted && !isConState)
            {
                Disconnect();
            }
        }

        public override bool isOpen()
        {
            return tcpClient != null && tcpClient.Connected;
        }

        #region [private Transmit]
        /// <summary>
        /// True only when a client exists, is connected, and Send reports the whole buffer written.
        /// </summary>
        private bool Transmit(byte[] buf)
        {
            if (tcpClient == null)
            {
                return false;
            }
            if (!tcpClient.Connected)
            {
                return false;
            }
            int wr_count = tcpClient.Client.Send(buf);
            return (wr_count == buf.Length);
        }
        #endregion

        #region [private REceive tmout subByteTmout]
        /// <summary>
        /// Receive packet from TCP connection, timeout in millisecceds
        /// </summary>
        private byte[] Receive(int tmout, int subByteTmOut)
        {
            int count_in_com = 0;

            int time = Environment.TickCount;

            while ((Environment.TickCount - time) < tmout)
            {
                Application.DoEvents();
                count_in_com = tcpClient.Available;
                if (count_in_com != 0)
                {
                    break;
                }
                Thread.Sleep(2);
            }

            if (count_in_com == 0)
            {
                return null;
            }

            time = Environment.TickCount;
            while ((Environment.TickCount - time) < subByteTmOut)
            {
                Application.DoEvents();
                if (count_in_com < tcpClient.Available)
                {
                    count_in_com = tcpClient.Available;
                    time = Environment.TickCount;
                }
                Thread.Sleep(2);
            }

            byte[] Msg = new byte[count_in_com];
            tcpClient.Client.Receive(Msg);

            return Msg;
        }

        /// <summary>
        /// Receive packet from TCP connection, timeout in millisecceds
        /// </summary>
        private byte[] Receive(int tmout, int subByteTmOut, int recCnt)
        {
            int count_in_com = 0;

            int time = Environment.TickCount;

            while ((Environment.TickCount - time) < tmout && count_in_com < recCnt)
            {
                Application.DoEvents();
                count_in_com = tcpClient.Available;
                if (count_in_com != 0)
                {
                    break;
                }
                Thread.Sleep(2);
            }

            if (count_in_com == 0)
            {
                return null;
            }

            time = Environment.TickCount;
            while ((Environment.TickCount - time) < subByteTmOut && count_in_com < recCnt)
            {
                Application.DoEvents();
                if (count_in_com < tcpClient.Available)
                {
                    count_in_com = tcpClient.Available;
                    time = Environment.TickCount;
                }
                Thread.Sleep(2);
            }

            byte[] Msg = new byte[count_in_com];
            tcpClient.Client.Receive(Msg);

            return Msg;
        }
        #endregion

        #region [public Exchange]
        /// <summary>
        /// Exchange over TCP connection, timeout defined in QSerialParam
        /// </summary>
        public override byte[] Exchange(byte[] buf)
        {
            QTCP tcp_par = (QTCP)SerialParam;
            
            return Exchange(buf, tcp_par.Timeout, tcp_par.SubByteTimeout);
        }

        /// <summary>
        /// Exchange over TCP connection, timeout in milliseconds
        /// </summary>
        public byte[] Exchange(byte[] buf, int tmout, int subByteTmOut)
        {
            if (!Transmit(buf)) 
            {
                return null;
            }

            // Byte 1 of the request selects the read mode; other functions get the gap-terminated
            // reply.
            if (buf[1] != (byte)TypeFunc.fSSDUPrmEX) // Function not Read
            {
                return Receive(tmout, subByteTmOut);
            }
            

            // Returns an empty array without reading anything when byte 7 is 6.
            if (buf[7] == 6) 
            {
                return new byte[0];
            }

            // Read first 4 bytes
            byte[] msg = Receive(tmout, subByteTmOut, 4);

            if (msg != null)
            {
                if (msg.Length >= 4)
                {
                    // Frame length is little-endian in bytes 2 and 3 and counts the whole frame.
                    // For example, 0x10 and 0x01 give 272.
                    int cw_len = msg[3] * 256 + msg[2];

                    if (cw_len == msg.Length)
                    {
                        return msg;
                    }

                    // If more bytes than cw_len already arrived, the count is negative, this
                    // returns null, and the first part is returned unchanged.
                    byte[] msg2 = Receive(tmout, subByteTmOut, cw_len - msg.Length);

                    // A missing remainder is not an error; only the bytes received so far are
                    // returned.
                    if (msg2 == null)
                        msg2 = new byte[0];

                    byte[] all = new byte[msg.Length + msg2.Length];
                    Array.Copy(msg, 0, all, 0, msg.Length);
                    Array.Copy(msg2, 0, all, msg.Length, msg2.Length);

                    return all;
                }
            }
            // Null when no reply arrives or the reply has fewer than 4 bytes.
            return null;
        }
        #endregion

        /// <summary>
        /// Get a line from TCP connection with timeout
        /// </summary>
        public override string GetLine(int TmOut, string endOfLine)
        {
            int bytes = 0;
            

            int time = Environment.TickCount;

            while ((Environment.TickCount - time) < TmOut)
            {
                Application.DoEvents();
                if (tcpClient.Available > 0)
                {
                    bytes = tcpClient.Available;
                    break;
                }
                Thread.Sleep(2);
            }

            if (bytes == 0)
            {
                return "";
            }
            NetworkStream serverStream = tcpClient.GetStream();
            // A 1 ms read timeout keeps a single-byte Read from blocking for long.
            serverStream.ReadTimeout = 1;
            byte[] buf = new byte[1024];
            bytes = 0;
            time = Environment.TickCount;
            while ((Environment.TickCount - time) < TmOut)
            {
                Application.DoEvents();

                // Drains only the bytes present now; the outer loop keeps polling until the
                // terminator or the timeout.
                while (serverStream.DataAvailable)
                {
                    bytes += serverStream.Read(buf, bytes, 1);
                    if (bytes >= endOfLine.Length)
                    {
                        if (Encoding.ASCII.GetString(buf, (bytes - endOfLine.Length), endOfLine.Length) == endOfLine)
                        {
                            return Encoding.ASCII.GetString(buf, 0, bytes - endOfLine.Length);
                        }
                    }

                }
            }

            return "";
        }

        /// <summary>
        /// Only disconnects; the TcpClient object stays assigned, so isOpen can be checked
        /// afterwards.
        /// </summary>
        public override bool CloseDriver()
        {
            return Disconnect();
        }
    }
}
