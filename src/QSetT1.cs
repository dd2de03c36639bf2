/*
 * A set given by first and last byte values, written as tag, first, last.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT1.
	/// </summary>
	public class QSetT1 : QSet
	{
		private byte First;
		private byte Last;
		public QSetT1(byte first,byte last)
		{
			First=first;
			Last=last;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType1;
				stream[offset++]=First;
				stream[offset++]=Last;
			}
			return 3;
		}
		/// <summary>
		/// Counts inclusively, wrapped to a byte: 3 to 7 gives 5, and 0 to 255 gives 0.
		/// </summary>
		public override int GetCount()
		{
			return (byte)(Last-First+1);
		}
	}
}
