/*
 * A range set laid out like QSetT1 under its own tag, whose count subtracts Last from First.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for QSetT3.
	/// </summary>
	public class QSetT3 : QSet
	{
		private byte First;
		private byte Last;
		public QSetT3(byte first,byte last)
		{
			First=first;
			Last=last;
		}
		
		public override int SendToStream(byte[] stream, int offset)
		{
			if(stream!=null)
			{
				stream[offset++]=(byte)TypeSet.setType3;
				stream[offset++]=First;
				stream[offset++]=Last;
			}
			return 3;
		}
		/// <summary>
		/// Example: First 7 and Last 3 give 5. The byte cast wraps the other order, so First 3 and
		/// Last 7 give 253.
		/// </summary>
		public override int GetCount()
		{
			return (byte)(First-Last+1);
		}
	}
}
