/*
 * Describes a network node and moves it between a byte record, another node, host parameters and
 * an INI section. The binary record is 10 bytes, with a 2-byte group mask appended when it is
 * written for version 1.03 or later. The byte constructor reads the mask only from a 14-byte
 * array. Otherwise it, like the parameterless and host constructors, sets all 16 group bits.
 */
namespace SSDUUtil
{
	/// <summary>
	/// Summary description for MNode.
	/// </summary>
	public class MNode
	{
		public byte NetAdr=0;
		public int ID=0;
		public byte SoftVer=0;
		public byte idxEP=0;
		public short MainRef=0;
		public short AdditRef=0;
		public ushort GroupMask=0;

		public MNode()
		{
			GroupMask=0xFFFF;
		}
		/// <summary>
		/// Multi-byte fields are little-endian. ID takes three bytes, and MainRef and AdditRef are
		/// signed 16-bit values, so FF FF gives -1.
		/// </summary>
		public MNode(byte [] data)
		{
			NetAdr=data[0];
			ID=data[1]+256*data[2]+65536*data[3];
			SoftVer=data[4];
			idxEP=data[5];
			MainRef=(short)(data[6]+256*data[7]);
			AdditRef=(short)(data[8]+256*data[9]);
			if(data.Length==14)
				GroupMask=(ushort)(data[10]+256*data[11]);
			else
				GroupMask=0xFFFF;
		}
		/// <summary>
		/// The reference fields start at -1 and the end-point index at 0.
		/// </summary>
		public MNode(MHostPrm hp)
		{
			NetAdr=hp.NetAdr;
			ID=hp.ModID;
			SoftVer=hp.SoftVer;
			idxEP=0;
			MainRef=-1;
			AdditRef=-1;
			GroupMask=0xFFFF;
		}
		public MNode(MNode nd)
		{
			NetAdr=nd.NetAdr;
			ID=nd.ID;
			SoftVer=nd.SoftVer;
			idxEP=nd.idxEP;
			MainRef=nd.MainRef;
			AdditRef=nd.AdditRef;
			GroupMask=nd.GroupMask;
		}
		/// <summary>
		/// Adds 100 to the byte and divides by 100: SoftVer 5 gives "1.05" and 0 gives "1.00". The
		/// decimal separator follows the current culture.
		/// </summary>
		public string GetSoftVer()
		{
			return ((SoftVer+100d)/100d).ToString("0.00");
		}
		public override string ToString()
		{
			return "NetAdr: "+NetAdr.ToString()+
				"; ID: "+ID.ToString("X")+
				"; SoftVer: "+GetSoftVer()+
				"; EP: "+idxEP.ToString()+
				"; MainRef: ("+MainRef.ToString()+")"+
				"; AdditRef: ("+AdditRef.ToString()+")"+
				"; Group: "+GroupMask.ToString("X");
		}
		public bool Compare(MNode nd)
		{
			return (NetAdr==nd.NetAdr)&&(ID==nd.ID)&&(SoftVer==nd.SoftVer)&&
				(MainRef==nd.MainRef)&&(AdditRef==nd.AdditRef)&&
				(idxEP==nd.idxEP)&&(GroupMask==nd.GroupMask);
		}
		public byte[] ToByteArray()
		{
			return ToByteArray(1.0f);
		}
		/// <summary>
		/// Versions below 1.03 get 10 bytes without the mask. The parameterless overload passes
		/// 1.0.
		/// </summary>
		public byte[] ToByteArray(float ver)
		{
			byte[] data=new byte[10+((ver>=1.03f)?2:0)];
			data[0]=NetAdr;
			data[1]=(byte)(ID&0xff);
			data[2]=(byte)((ID>>8)&0xff);
			data[3]=(byte)((ID>>16)&0xff);
			data[4]=SoftVer;
			data[5]=idxEP;
			data[6]=(byte)(MainRef&0xff);
			data[7]=(byte)((MainRef>>8)&0xff);
			data[8]=(byte)(AdditRef&0xff);
			data[9]=(byte)((AdditRef>>8)&0xff);
			if(ver>=1.03f)
			{
				data[10]=(byte)(GroupMask&0xff);
				data[11]=(byte)((GroupMask>>8)&0xff);
			}
			return data;
		}
		public void SaveToINI(string INIFile,string sect)
		{
			IniFiles.SetInt(INIFile,sect,"NetAdr",NetAdr);
			IniFiles.SetInt(INIFile,sect,"ID",ID);
			IniFiles.SetInt(INIFile,sect,"idxEP",idxEP);
			IniFiles.SetInt(INIFile,sect,"MainRef",MainRef);
			IniFiles.SetInt(INIFile,sect,"AdditRef",AdditRef);
			IniFiles.SetInt(INIFile,sect,"SoftVer",SoftVer);
			IniFiles.SetInt(INIFile,sect,"GroupMask",GroupMask);
		}
		/// <summary>
		/// Returns false and leaves the node unchanged when NetAdr reads back as the -1 default.
		/// Other keys fall back to the listed defaults. Values are narrowed by casts, so
		/// out-of-range numbers wrap.
		/// </summary>
		public bool LoadFromINI(string INIFile,string sect)
		{
			int val=IniFiles.GetInt(INIFile,sect,"NetAdr",-1);
			if(val==-1) return false;
			NetAdr=(byte)val;
			ID=IniFiles.GetInt(INIFile,sect,"ID",0);
			idxEP=(byte)IniFiles.GetInt(INIFile,sect,"idxEP",0);
			MainRef=(short)IniFiles.GetInt(INIFile,sect,"MainRef",-1);
			AdditRef=(short)IniFiles.GetInt(INIFile,sect,"AdditRef",-1);
			SoftVer=(byte)IniFiles.GetInt(INIFile,sect,"SoftVer",0);
			GroupMask=(ushort)IniFiles.GetInt(INIFile,sect,"GroupMask",0xFFFF);
			return true;
		}
	}
}
