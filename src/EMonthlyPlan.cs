/*
 * Packs a 32-bit plan value and a one-byte year into a 5-byte record, with the plan least
 * significant byte first and the year last.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for EMP.
	/// </summary>
	public class EMonthlyPlan
	{
		public uint plan;
		public byte year;
		public byte CRC;
		public EMonthlyPlan()
		{
			plan=0;
			year=0;
			CRC=0;
		}
		/// <summary>
		/// Returns 5 even when the stream is null, so the call can size a buffer. Example: plan
		/// 0x01020304 writes 04 03 02 01, then the year.
		/// </summary>
		public int ToStream(byte[] stream,int offset)
		{
			if(stream!=null)
			{
				stream[offset+0]=(byte)(plan&0xFF);
				stream[offset+1]=(byte)((plan>>8)&0xFF);
				stream[offset+2]=(byte)((plan>>16)&0xFF);
				stream[offset+3]=(byte)((plan>>24)&0xFF);
				stream[offset+4]=year;
			}
			return 5;
		}
	}
}
