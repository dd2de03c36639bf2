/*
 * Base class for a family of set descriptors. Each serializes as a type tag byte followed by a
 * payload. SendToStream returns the number of bytes written, or only the size when the stream is
 * null.
 */
using System;

namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSet.
	/// </summary>
	public class QSet
	{
		public QSet()
		{
		}
		public virtual int SendToStream(byte[] stream,int offset)
		{
			return 0;
		}
		/// <summary>
		/// Dispatches on the tag at offset. Type 5 reads a length byte and copies that many bytes,
		/// type 6 reads a little-endian 16-bit mask, and the other listed types read one or two
		/// bytes. Tags not in the switch give null.
		/// </summary>
		public static QSet CreateSet(byte[] data,int offset)
		{
			switch((TypeSet)data[offset])
			{
				case TypeSet.setType0:
					return new QSetT0(data[offset+1]);
				case TypeSet.setType1:
					return new QSetT1(data[offset+1],data[offset+2]);
				case TypeSet.setType2:
					return new QSetT2(data[offset+1],data[offset+2]);
				case TypeSet.setType3:
					return new QSetT3(data[offset+1],data[offset+2]);
				case TypeSet.setType4:
					return new QSetT4(data[offset+1],data[offset+2]);
				case TypeSet.setType5:
				{
					byte [] val=new byte[data[offset+1]];
					Array.Copy(data,offset+2,val,0,val.Length);
					return new QSetT5(val);
				}
				case TypeSet.setType6:
					return new QSetT6((ushort)(data[offset+1]+256*data[offset+2]));
			}
			return null;
		}
		public virtual int GetCount()
		{
			return 0;
		}
	}
}
