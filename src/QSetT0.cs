/*
 * A set holding one byte value, written as tag plus value and counted as one element.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT0.
	/// </summary>
	public class QSetT0 : QSet
	{
		private byte Value;
        public QSetT0(byte val)
            : base()
		{
			Value=val;
		}
		
		/// <summary>
		/// Returns 2 whether or not a stream is given.
		/// </summary>
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType0;
				stream[offset++]=Value;
			}
			return 2;
		}
		public override int GetCount()
		{
			return 1;
		}
	}
}
