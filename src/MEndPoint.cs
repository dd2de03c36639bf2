/*
 * Identifies an end point by a 16-bit type and a node index. Both travel as a 3-byte record: the
 * type's low byte, the type's high byte, then the index.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for MEndPoint.
	/// </summary>
	public class MEndPoint
	{
		public ushort TypeEP=0;
		public byte NodeIdx=0;
		public MEndPoint()
		{
			TypeEP=0;
			NodeIdx=0;
		}
		/// <summary>
		/// Needs at least three bytes. ToByteArray writes them back in the same order.
		/// </summary>
		public MEndPoint(byte [] data)
		{
			TypeEP=(ushort)(data[0]+256*data[1]);
			NodeIdx=data[2];
		}
		public bool Compare(MEndPoint ep)
		{
			return ((TypeEP==ep.TypeEP)&&(NodeIdx==ep.NodeIdx));
		}
		public override string ToString()
		{
			return "NodeIDX: "+NodeIdx.ToString()+"; TypeEP: 0x"+TypeEP.ToString("X");
		}
		public byte[] ToByteArray()
		{
			byte[] res=new byte[3];
			res[0]=(byte)(TypeEP&0xff);
			res[1]=(byte)((TypeEP>>8)&0xff);
			res[2]=NodeIdx;
			return res;
		}
	}
}
