/*
 * Records a route as up to 17 hop indices after an implied start at 0, kept in a fixed 17-byte
 * buffer with a separate length.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for PathToNode.
	/// </summary>
	public class MPathToNode
	{
		public int len=0;
		public byte[] Path;
		public MPathToNode()
		{
			len=0;
			Path=new byte[17];
		}
		/// <summary>
		/// Reads a length byte, then that many hops; the length must not exceed 17.
		/// </summary>
		public MPathToNode(byte [] data,int offset)
		{
			len=data[offset++];
			Path=new byte[17];
			for(int i=0;i<len;i++)
				Path[i]=data[offset++];
		}
		/// <summary>
		/// SetStart and SetNext report whether the index is 0. SetNext appends the index even then.
		/// </summary>
		public bool SetStart(byte idx)
		{
			len=0;
			return (idx==0);
		}
		public bool SetNext(byte idx)
		{
			Path[len++]=idx;
			return (idx==0);
		}
		public byte[] ToByteArray()
		{
			byte[] data=new byte[len];
			for(int i=0;i<len;i++)
				data[i]=Path[i];
			return data;
		}
		/// <summary>
		/// Example: hops 3 and 5 give "0-&gt;3-&gt;5".
		/// </summary>
		public override string ToString()
		{
			string st="0";
			for(int i=0;i<len;i++)
				st+="->"+Path[i].ToString();
			return st;
		}
		public bool Compare(MPathToNode ptn)
		{
			if(ptn.len==len)
			{
				for(int i=0;i<len;i++)
					if(Path[i]!=ptn.Path[i])
						return false;
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Writes the length byte and all 17 slots, 18 bytes in total, whereas the parameterless
		/// overload returns only len bytes.
		/// </summary>
		public void ToByteArray(byte [] data,int offset)
		{
			data[offset++]=(byte)len;
			for(int i=0;i<17;i++)
				data[offset++]=Path[i];
		}
	}
}
