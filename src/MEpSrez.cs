using System;

namespace SSDUUtil
{
    /// <summary>
    /// Осреднение на датчике
    /// </summary>
    public class MEpSrez
    {
        public float[] srezE;

        public MEpSrez()
        {
            /// инициализация массива на 4
            srezE = new float[4];
            for (int i = 0; i < 4; i++)
                srezE[i] = -1;
        }

        public int FromStream(byte[] stream, int offset)
        {
            int cIndx = offset;
            byte len = stream[cIndx++];
            // Returns 17 for a valid block: one length byte plus 16 data bytes; a block of any
            // other length is skipped whole.
            FromStream(stream, cIndx, len);
            cIndx += len;
            return (cIndx - offset);
        }

        /// <summary>
        /// Only a 16-byte block (four 4-byte floats) is parsed; any other length sets all four to
        /// -1 and consumes nothing, so the caller must still skip the block.
        /// </summary>
        public int FromStream(byte[] stream, int offset, int len)
        {
            int cIndx = offset;
            if (len == 4 * 4) //1 izm float
            {
                for (int i = 0; i < 4; i++)
                {
                    // Reads in the machine's byte order, little-endian on usual Windows hardware.
                    srezE[i] = BitConverter.ToSingle(stream, cIndx);
                    cIndx += 4;
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                    srezE[i] = -1;
            }
            return (cIndx - offset);
        }
        override public string ToString()
        {
            if (srezE == null)
                return ("--.--");
            String rslt = "";
            for (int i = 0; i < srezE.Length; i++)
            {
                rslt += srezE[i].ToString("0.000")+"; ";
            }
            return rslt;
        }
    }
}
