/*
 * An explicit list of byte values, written as tag, length byte, then the values.
 */
using System;

namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT5.
	/// </summary>
	public class QSetT5 : QSet
	{
		private byte[] Value;
		/// <summary>
		/// Copies the array, so later changes to the caller's array do not affect the set.
		/// </summary>
		public QSetT5(byte[] value)
		{
			Value=new byte[value.Length];
			Array.Copy(value,Value,Value.Length);
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType5;
				// Only lists of up to 255 values fit the length byte.
				stream[offset++]=(byte)Value.Length;
				for(int i=0;i<Value.Length;i++)
					stream[offset++]=Value[i];
			}
			return 2+Value.Length;
		}
		public override int GetCount()
		{
			return Value.Length;
		}
	}
}
