/*
 * Decodes host parameters from a 6-byte record and encodes a 5-byte record that uses a different
 * field order.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for HostPrm.
	/// </summary>
	public class MHostPrm
	{
		public byte NetAdr=0;
		public int ModID=0;
		public byte NetNum=0;
        public byte SoftVer = 0;
        public MHostPrm()
		{
		}
		/// <summary>
		/// ModID is a 24-bit little-endian value: bytes 01 02 03 give 0x030201.
		/// </summary>
		public MHostPrm(byte [] data)
		{
			NetAdr=data[0];
			ModID=data[1]+256*data[2]+65536*data[3];
			NetNum=data[4];
            SoftVer = data[5];
		}
		public MHostPrm(MHostPrm hp)
		{
			NetAdr=hp.NetAdr;
			ModID=hp.ModID;
			NetNum=hp.NetNum;
            SoftVer = hp.SoftVer;
        }
		/// <summary>
		/// SoftVer takes no part in the comparison.
		/// </summary>
		public bool Compare(MHostPrm hp)
		{
			return ((hp.NetNum==NetNum)&&(hp.ModID==ModID)&&(hp.NetAdr==NetAdr));
		}
		/// <summary>
		/// Writes the three ModID bytes first, then NetAdr and NetNum; SoftVer is not written.
		/// </summary>
		public byte[] ToByteArray()
		{
			byte [] data=new byte[5];
			data[0]=(byte)(ModID&0xff);
			data[1]=(byte)((ModID>>8)&0xff);
			data[2]=(byte)((ModID>>16)&0xff);
			data[3]=NetAdr;
			data[4] = NetNum;
			return data;
		}
	}
}
