using System;
using SSDUUtil;

namespace SSDUQueryDrv
{
    /// <summary>
    /// Драйвер протокола обмена с ССДУ-02
    /// </summary>
    public class SSDUDrv
    {
        public string OpName;
        public string AdminPass = "00000000";
        public string ComercPass = "00000000";
        public DOneSecondEvent OneSecondEvent;

        public SSDUDrv(ushort writeKey, ushort clearKey)
        {
        }

        public bool Connect(QSerialParam prm)
        {
            return false;
        }

        public bool isOpen()
        {
            return false;
        }

        public void Disconnect()
        {
        }

        public void CloseDriver()
        {
        }

        public byte[] GetSSDU(TypePrmSSDU prm, TypeActSSDU act, byte[] data)
        {
            return null;
        }

        public bool SetConfMode()
        {
            return false;
        }

        public bool SetNormalMode()
        {
            return false;
        }

        public float GetSoftVerFlt()
        {
            return 0;
        }
    }
}
