/*
 * Carries serial port settings as a 6-byte record: the baud rate as a little-endian 16-bit value,
 * then type, character length, parity and stop-bit count.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for MPortCfg.
	/// </summary>
	public class MPortCfg
	{
		public ushort baudrate;
		public byte type;
		public byte char_len;
		public byte parity;
		public byte num_stop;
		public MPortCfg()
		{
		}
		public MPortCfg(byte [] data)
		{
			baudrate=(ushort)(data[0]+data[1]*256);
			type=data[2];
			char_len=data[3];
			parity=data[4];
			num_stop=data[5];
		}
		/// <summary>
		/// The catch turns the NullReferenceException from a null argument into false.
		/// </summary>
		public bool Compare(MPortCfg p_cfg)
		{
			try
			{
				if( (p_cfg.type==type)&&
					(p_cfg.char_len==char_len)&&
					(p_cfg.parity==parity)&&
					(p_cfg.num_stop==num_stop)&&
					(p_cfg.baudrate==baudrate))
					return true;
				else
					return false;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Writes the same order the byte constructor reads, so the two round-trip.
		/// </summary>
		public byte[] ToByteArray()
		{
			int counter=0;
			byte[] data=new byte[6];
			data[counter++]=(byte)(baudrate&0xff);
			data[counter++]=(byte)((baudrate>>8)&0xff);
			data[counter++]=type;
			data[counter++]=char_len;
			data[counter++]=parity;
			data[counter++]=num_stop;
			return data;
		}
	}
}
