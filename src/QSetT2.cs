/*
 * A set given by a start byte and an element count, written as tag, first, count.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT2.
	/// </summary>
	public class QSetT2 : QSet
	{
		private byte First;
		private byte Count;
		public QSetT2(byte first,byte count)
		{
			First=first;
			Count=count;
		}
		
		/// <summary>
		/// Returns 3 even for a null stream, so the call can size a buffer.
		/// </summary>
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType2;
				stream[offset++]=First;
				stream[offset++]=Count;
			}
			return 3;
		}
		public override int GetCount()
		{
			return Count;
		}
	}
}
