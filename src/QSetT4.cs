/*
 * A start-and-count set with the same layout as QSetT2 under its own tag.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT4.
	/// </summary>
	public class QSetT4 : QSet
	{
		private byte First;
		private byte Count;
		public QSetT4(byte first,byte count)
		{
			First=first;
			Count=count;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType4;
				stream[offset++]=First;
				stream[offset++]=Count;
			}
			return 3;
		}
		/// <summary>
		/// Returns the stored count without checking it against the start.
		/// </summary>
		public override int GetCount()
		{
			return Count;
		}
	}
}
