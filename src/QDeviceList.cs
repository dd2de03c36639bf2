/*
 * Holds connection settings for a device link in three variants: a serial port, a serial line with
 * phone settings, and a TCP host and port. All three share an error count and a network address
 * from the base class. Compare gives value equality. The base checks for null, an identical
 * runtime type and the two shared fields. Each override adds its own fields only after the base
 * returns true.
 */
using System.IO.Ports;

namespace SSDUUtil {

    /// <summary>
    /// Класс, представляющий параметры конфигурации терминала
    /// </summary>
    public class QSerialParam {
        public int ErrCnt;
        public int NetAdr;
        /// <summary>
        /// ErrCnt and NetAdr start at zero, and each subclass constructor assigns them itself.
        /// </summary>
        public QSerialParam() {
        }

        public virtual bool Compare(QSerialParam par) {
            if(par == null) return false;
            // Requiring the exact same runtime type means a QRS232 and a QGSM never compare equal,
            // whatever their field values.
            return GetType() == par.GetType() && ErrCnt == par.ErrCnt && NetAdr == par.NetAdr;
        }
    }

    public class QRS232: QSerialParam {
        public string Port;
        //параметры порта
        public int Baud;
        public Parity Parity;
        public StopBits StopBits;
        public int Timeout;
        public bool RTS;
        public bool DTR;
        public QRS232(string port, int baud, Parity parity, StopBits stop_bit,
            int timeout, bool rts, bool dtr, int err_cnt, int net_adr) {
            Port = port;
            Baud = baud;
            Parity = parity;
            StopBits = stop_bit;
            Timeout = timeout;
            RTS = rts;
            DTR = dtr;
            ErrCnt = err_cnt;
            NetAdr = net_adr;
        }

        public override bool Compare(QSerialParam par) {
            // The casts cannot fail. && stops on a false base result, and the base has already
            // required par to be a QRS232.
            return base.Compare(par) && (((QRS232)par).Port == Port && ((QRS232)par).Baud == Baud 
                && ((QRS232)par).Parity == Parity && ((QRS232)par).StopBits == StopBits 
                && ((QRS232)par).Timeout == Timeout && ((QRS232)par).RTS == RTS 
                && ((QRS232)par).DTR == DTR);
        }
    }

    public class QGSM : QSerialParam {
		public string Port;
		public int Baud;
		public Parity Parity;
		public StopBits StopBits;
		public int Timeout;
		public bool RTS;
		public bool DTR;
		
		public string Phone;
		public bool Tone;
		public int CloseTimeout;
		public bool Handshake;
		
		/// <summary>
		/// RTS and DTR are not parameters here and keep their default of false.
		/// </summary>
		public QGSM(string port, int baud, Parity parity, StopBits stop_bit, 
		             int timeout, string phone, bool tone, int close_tmout, bool handshake, int err_cnt, int net_adr)
		{
			Port=port;
			Baud=baud;
			Parity=parity;
    		StopBits=stop_bit;
    		Timeout=timeout;
    		Phone=phone;
    		Tone=tone;
    		CloseTimeout=close_tmout;
    		Handshake=handshake; 
    		ErrCnt =err_cnt;
    		NetAdr =net_adr;
		}

        public override bool Compare(QSerialParam par) {
            // Handshake, RTS and DTR take no part here, so two objects that differ only in those
            // fields count as equal.
            return base.Compare(par) && (((QGSM)par).Port == Port && ((QGSM)par).Baud == Baud
                && ((QGSM)par).Parity == Parity && ((QGSM)par).StopBits == StopBits
                && ((QGSM)par).CloseTimeout == CloseTimeout
                && ((QGSM)par).Timeout == Timeout && ((QGSM)par).Phone == Phone
                && ((QGSM)par).Tone == Tone);
        }
	}
	
    public class QTCP : QSerialParam {
        public string IpAdr;
        public ushort TcpPort;
        public int SubByteTimeout;
        public int Timeout;
        public QTCP(string ip_adr, ushort tcp_port, int sub_b_tmout, int tmout, int err_cnt, int net_adr) {
            IpAdr = ip_adr;
            TcpPort = tcp_port;
            SubByteTimeout = sub_b_tmout;
            Timeout = tmout;
            ErrCnt = err_cnt;
            NetAdr = net_adr;
        }
        /// <summary>
        /// Host and port compare by value, the host with ordinal string equality.
        /// </summary>
        public override bool Compare(QSerialParam par) {
            // As in the other overrides, the cast relies on the base type check having passed
            // first.
            return base.Compare(par) && (((QTCP)par).IpAdr == IpAdr && ((QTCP)par).TcpPort == TcpPort &&
                ((QTCP)par).SubByteTimeout == SubByteTimeout && ((QTCP)par).Timeout == Timeout);
        }
    }
}
