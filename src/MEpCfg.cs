/*
 * Reads a length-prefixed serial number from a byte buffer into serNum and renders it as text
 * using the system default encoding.
 */
using System;
using System.Text;

namespace SSDUUtil
{
    public class MEpCfg
    {
        public byte[] serNum;

        public MEpCfg()
        {
            serNum = new byte[10];
        }

        public int FromStream(byte[] stream, int offset, byte len)
        {
            int cIndx = offset;
            serNum = new byte[len];
            for (int i = 0; i < len; i++)
            {
                serNum[i] = stream[cIndx++];
            }
            return (cIndx - offset);
        }

        public int FromStream(byte[] stream, int offset)
        {
            int cIndx = offset;
            byte len = stream[cIndx++];
            // With bytes 3,'A','B','C' at offset, len is 3 and the inner call returns 3, so the
            // result is 4, counting the length byte.
            cIndx += FromStream(stream, cIndx, len);
            return (cIndx - offset);
        }

        override public String ToString()
        {
            return System.Text.Encoding.Default.GetString(serNum);
        }
    }
}
