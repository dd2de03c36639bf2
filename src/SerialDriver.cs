/*
 * Provides the base transport driver: every virtual member is a default that reports failure or
 * does nothing (Connect false, Exchange null, GetLine empty), and subclasses override them for a
 * real channel. The static GetDriver picks the driver class from the exact runtime type of the
 * parameter object. For QGSM and QTCP settings, it keeps the previous driver or closes it and
 * returns a new unconnected one, which the caller must then Connect. SerialParam is never assigned
 * here, so Compare and getErrCnt rely on a subclass having stored it.
 */
namespace SSDUUtil
{
    public class SerialDriver
    {
        protected QSerialParam SerialParam;
        protected int TimeOut;

        public DOneSecondEvent OneSecondEvent;

        /// <summary>
        /// Returns false by default, so a driver that does not override this always reports a
        /// failed connection.
        /// </summary>
        public virtual bool Connect(QSerialParam prm)
        {
            return false;
        }

        public virtual bool Disconnect()
        {
            return true;
        }

        public virtual bool CloseDriver()
        {
            return Disconnect();
        }

        public virtual byte[] Exchange(byte[] buf)
        {
            return null;
        }

        /// <summary>
        /// Uses CR LF as the default line terminator.
        /// </summary>
        public virtual string GetLine(int TmOut)
        {
            return GetLine(TmOut, "\r\n");
        }

        public virtual string GetLine(int TmOut, string endOfLine)
        {
            return "";
        }

        public virtual void Flush()
        {

        }
        /// <summary>
        /// Returns the previous value so a caller can put it back after a temporary change.
        /// </summary>
        public int setTimeOut(int tm_out)
        {
            int old_tm = TimeOut;
            TimeOut = tm_out;
            return old_tm;
        }

        public virtual bool isOpen()
        {
            return false;
        }

        /// <summary>
        /// Works only after a subclass has stored SerialParam; TcpDrv does this in Connect.
        /// </summary>
        public bool Compare(QSerialParam Param)
        {
            return SerialParam.Compare(Param);
        }

        public int getErrCnt()
        {
            return SerialParam.ErrCnt;
        }

        /// <summary>
        /// Matches types with GetType() ==, so a subclass of QRS232, QGSM or QTCP falls through and
        /// yields null. Any other parameter type also yields null, and oldDriver is left open in
        /// that case.
        /// </summary>
        public static SerialDriver GetDriver(SerialDriver oldDriver, QSerialParam Param)
        {
            if (Param.GetType() == typeof(QRS232))
            {
                // Serial drivers are never reused: a previous driver is always closed and
                // replaced, even when its settings match.
                if (oldDriver != null)
                {
                    oldDriver.CloseDriver();
                }
                return new ComDrv();
            }

            else if (Param.GetType() == typeof(QGSM))
            {
                // The old driver is kept only when it is exactly the matching driver class and its
                // stored settings compare equal; otherwise it is closed before a fresh one is
                // made.
                if (oldDriver != null && oldDriver.GetType() == typeof(MdmDrv))
                {
                    if (!oldDriver.Compare(Param))
                    {
                        oldDriver.CloseDriver();
                    }
                    else
                    {
                        return oldDriver;
                    }
                }
                else if (oldDriver != null)
                {
                    oldDriver.CloseDriver();
                }
                return new MdmDrv();
            }
            else if (Param.GetType() == typeof(QTCP))
            {
                if (oldDriver != null && oldDriver.GetType() == typeof(TcpDrv))
                {
                    if (!oldDriver.Compare(Param))
                    {
                        oldDriver.CloseDriver();
                    }
                    else
                    {
                        return oldDriver;
                    }
                }
                else if (oldDriver != null)
                {
                    oldDriver.CloseDriver();
                }
                return new TcpDrv();
            }
            return null;
        }

    }
}
