/*
 * Holds the 16-bit set descriptors: a bitmask set, plus QSetT7 to QSetT11, which mirror the
 * byte-sized forms with 16-bit little-endian fields. Each type writes its tag, then its fields low
 * byte first. Each returns its size even for a null stream: 3 bytes for the mask and the single
 * value, 5 for ranges and start-count pairs. QSet.CreateSet has no case for QSetT7 to QSetT11.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT6.
	/// </summary>
	public class QSetT6 : QSet
	{
		private ushort Value;
		public QSetT6(ushort value)
		{
			Value=value;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType6;
				stream[offset++]=(byte)(Value&0xFF);
				stream[offset++]=(byte)(Value>>8);
			}
			return 3;
		}
		/// <summary>
		/// Counts the set bits by testing each of the 16 positions: 0x0105 gives 3 and 0xFFFF gives
		/// 16.
		/// </summary>
		public override int GetCount()
		{
			int res=0;
			ushort val=1;
			for(int i=0;i<16;i++)
			{
				if((Value&val)==val)
					res++;
				val<<=1;
			}
			return res;
		}
	}
	/// <summary>
	/// A single 16-bit value, written as tag plus two bytes and always counted as one element.
	/// </summary>
	public class QSetT7 : QSet
	{
		private ushort Value;
		public QSetT7(ushort val)
		{
			Value=val;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType7;
				stream[offset++]=(byte)(Value&0xFF);
				stream[offset++]=(byte)((Value>>8)&0xFF);
			}
			return 3;
		}
		public override int GetCount()
		{
			return 1;
		}
	}
	public class QSetT8 : QSet
	{
		private ushort First;
		private ushort Last;
		public QSetT8(ushort first,ushort last)
		{
			First=first;
			Last=last;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType8;
				stream[offset++]=(byte)(First&0xFF);
				stream[offset++]=(byte)((First>>8)&0xFF);
				stream[offset++]=(byte)(Last&0xFF);
				stream[offset++]=(byte)((Last>>8)&0xFF);
			}
			return 5;
		}
		/// <summary>
		/// Inclusive count wrapped to 16 bits: 100 to 199 gives 100, and 0 to 65535 gives 0.
		/// </summary>
		public override int GetCount()
		{
			return (ushort)(Last-First+1);
		}
	}
	/// <summary>
	/// A 16-bit start and count; GetCount returns the stored count as is.
	/// </summary>
	public class QSetT9 : QSet
	{
		private ushort First;
		private ushort Count;
		public QSetT9(ushort first,ushort count)
		{
			First=first;
			Count=count;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType9;
				stream[offset++]=(byte)(First&0xFF);
				stream[offset++]=(byte)((First>>8)&0xFF);
				stream[offset++]=(byte)(Count&0xFF);
				stream[offset++]=(byte)((Count>>8)&0xFF);
			}
			return 5;
		}
		public override int GetCount()
		{
			return Count;
		}
	}
	public class QSetT10 : QSet
	{
		private ushort First;
		private ushort Last;
		public QSetT10(ushort first,ushort last)
		{
			First=first;
			Last=last;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType10;
				stream[offset++]=(byte)(First&0xFF);
				stream[offset++]=(byte)((First>>8)&0xFF);
				stream[offset++]=(byte)(Last&0xFF);
				stream[offset++]=(byte)((Last>>8)&0xFF);
			}
			return 5;
		}
		/// <summary>
		/// Subtracts Last from First: First 10 and Last 4 give 7. The other order wraps, so First 4
		/// and Last 10 give 65531.
		/// </summary>
		public override int GetCount()
		{
			return (ushort)(First-Last+1);
		}
	}
	/// <summary>
	/// A 16-bit start-and-count set with the same layout as QSetT9 under its own tag.
	/// </summary>
	public class QSetT11 : QSet
	{
		private ushort First;
		private ushort Count;
		public QSetT11(ushort first,ushort count)
		{
			First=first;
			Count=count;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType11;
				stream[offset++]=(byte)(First&0xFF);
				stream[offset++]=(byte)((First>>8)&0xFF);
				stream[offset++]=(byte)(Count&0xFF);
				stream[offset++]=(byte)((Count>>8)&0xFF);
			}
			return 5;
		}
		public override int GetCount()
		{
			return Count;
		}
	}
}
