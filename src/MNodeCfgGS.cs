/*
 * Holds a node configuration whose fields are sent selectively. A 16-bit mask chooses which fields
 * FromStream reads and ToStream writes, always in the order of the bit constants from bit 0 up to
 * bit 12. ToStream with a null stream only counts bytes, so one call can size a buffer and a
 * second call can fill it. ToString(num) renders the field whose mask bit is num. The
 * parameterless ToString and FromString turn the whole record into a semicolon-separated line and
 * back.
 */
using System;

namespace SSDUUtil
{
	/// <summary>
	/// Summary description for MNodeCfgGS.
	/// </summary>
	public class MNodeCfgGS
	{
		/// <summary>
		/// The field sizes in bit order are 1, 1, 1, 1, 2, 2, 8, 16, 10, 6, 6, 2 and 8 bytes, so
		/// the full mask 0x1FFF gives a 64-byte record.
		/// </summary>
		public static ushort NODE_TYPE=0x0001;
		public static ushort NODE_STATUS=0x0002;
		public static ushort N_PORT=0x0004;
		public static ushort TARIFF_IDX=0x0008;
		public static ushort NET_ADR=0x0010;
		public static ushort GROUP_MASK=0x0020;
		public static ushort USER_ID=0x0040;
		public static ushort TYPE_DEV=0x0080;
		public static ushort SERIAL_NUM=0x0100;
		public static ushort PRODUCE_DATE=0x0200;
		public static ushort CHECK_DATE=0x0400;
		public static ushort SOFT_VER=0x0800;
		public static ushort PASSWORD=0x1000;
		public byte node_type;
		public byte node_status;
		public byte n_port;
		public byte tariff_idx;
		public ushort net_adr;
		public ushort group_mask;
		/// <summary>
		/// These fixed-length buffers are allocated by the constructors: 8, 16, 10 and 8 bytes for
		/// id, type_device, serial_num and parol.
		/// </summary>
		public byte [] id;
		public byte [] type_device;
		public byte [] serial_num;
		public MDateTime produce_date;
		public MDateTime check_date;
		public ushort soft_ver;
		public byte [] parol;

		public MNodeCfgGS()
		{
			id=new byte[8];
			type_device=new byte[16];
			serial_num=new byte[10];
			parol=new byte[8];
			produce_date=new MDateTime();
			check_date=new MDateTime();
		}
		/// <summary>
		/// Allocates the buffers and dates before FromStream, so fields left out of the mask keep
		/// zeroed arrays and the default dates.
		/// </summary>
		public MNodeCfgGS(ushort mask,byte[] stream,int offset)
		{
			id=new byte[8];
			type_device=new byte[16];
			serial_num=new byte[10];
			parol=new byte[8];
			produce_date=new MDateTime();
			check_date=new MDateTime();
			FromStream(mask,stream,offset);
		}
		/// <summary>
		/// Allocates new arrays and dates, so the copy shares no buffers with the source. The
		/// source arrays must hold at least the fixed lengths.
		/// </summary>
		public MNodeCfgGS(MNodeCfgGS node)
		{
			node_type=node.node_type;
			node_status=node.node_status;
			n_port=node.n_port;
			tariff_idx=node.tariff_idx;
			net_adr=node.net_adr;
			group_mask=node.group_mask;
			id=new byte[8];
			Array.Copy(node.id,id,id.Length);
			type_device=new byte[16];
			Array.Copy(node.type_device,type_device,type_device.Length);
			serial_num=new byte[10];
			Array.Copy(node.serial_num,serial_num,serial_num.Length);
			produce_date=new MDateTime(node.produce_date);
			check_date=new MDateTime(node.check_date);
			soft_ver=node.soft_ver;
			parol=new byte[8];
			Array.Copy(node.parol,parol,parol.Length);
		}
		/// <summary>
		/// Reads each selected field in bit order and returns the number of bytes consumed.
		/// Example: mask 0x0011 reads node_type, then net_adr from two bytes, and returns 3. The
		/// stream must hold every selected byte, and it is not checked for null.
		/// </summary>
		public int FromStream(ushort mask,byte[] stream,int offset)
		{
			int realoffset=offset;
			if((mask&NODE_TYPE)!=0)
			{
				node_type=stream[realoffset++];
			}
			if((mask&NODE_STATUS)!=0)
			{
				node_status=stream[realoffset++];
			}
			if((mask&N_PORT)!=0)
			{
				n_port=stream[realoffset++];
			}
			if((mask&TARIFF_IDX)!=0)
			{
				tariff_idx=stream[realoffset++];
			}
			if((mask&NET_ADR)!=0)
			{
				// Two-byte fields are little-endian: bytes 34 12 give 0x1234.
				net_adr=(ushort)(stream[realoffset+0]+256*stream[realoffset+1]);
				realoffset+=2;
			}
			if((mask&GROUP_MASK)!=0)
			{
				group_mask=(ushort)(stream[realoffset+0]+256*stream[realoffset+1]);
				realoffset+=2;
			}
			if((mask&USER_ID)!=0)
			{
				for(int i=0;i<8;i++)
				{
					id[i]=stream[realoffset++];
				}
			}
			if((mask&TYPE_DEV)!=0)
			{
				for(int i=0;i<16;i++)
				{
					type_device[i]=stream[realoffset++];
				}
			}
			if((mask&SERIAL_NUM)!=0)
			{
				for(int i=0;i<10;i++)
				{
					serial_num[i]=stream[realoffset++];
				}
			}
			if((mask&PRODUCE_DATE)!=0)
			{
				// MDateTime.FromStream returns 6, which moves the offset past the date.
				realoffset+=produce_date.FromStream(stream,realoffset);
			}
			if((mask&CHECK_DATE)!=0)
			{
				realoffset+=check_date.FromStream(stream,realoffset);
			}
			if((mask&SOFT_VER)!=0)
			{
				soft_ver=(ushort)(stream[realoffset+0]+256*stream[realoffset+1]);
				realoffset+=2;
			}
			if((mask&PASSWORD)!=0)
			{
				for(int i=0;i<8;i++)
				{
					parol[i]=stream[realoffset++];
				}
			}
			return realoffset-offset;
		}
		/// <summary>
		/// Mirrors FromStream field for field. With a null stream, each branch only advances the
		/// offset, and the date branches count 6 because MDateTime.ToStream returns 6 for null.
		/// Example: ToStream(0x1FFF, null, 0) returns 64.
		/// </summary>
		public int ToStream(ushort mask,byte[] stream,int offset)
		{
			int realoffset=offset;
			if((mask&NODE_TYPE)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=node_type;
				}
				else
				{
					realoffset++;
				}
			}
			if((mask&NODE_STATUS)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=node_status;
				}
				else
				{
					realoffset++;
				}
			}
			if((mask&N_PORT)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=n_port;
				}
				else
				{
					realoffset++;
				}
			}
			if((mask&TARIFF_IDX)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=tariff_idx;
				}
				else
				{
					realoffset++;
				}
			}
			if((mask&NET_ADR)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=(byte)(net_adr&0xff);
					stream[realoffset++]=(byte)((net_adr>>8));
				}
				else
				{
					realoffset+=2;
				}
			}
			if((mask&GROUP_MASK)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=(byte)(group_mask&0xff);
					stream[realoffset++]=(byte)((group_mask>>8));
				}
				else
				{
					realoffset+=2;
				}
			}
			if((mask&USER_ID)!=0)
			{
				if(stream!=null)
				{
					for(int i=0;i<8;i++)
					{
						stream[realoffset++]=id[i];
					}
				}
				else
				{
					realoffset+=8;
				}
			}
			if((mask&TYPE_DEV)!=0)
			{
				if(stream!=null)
				{
					for(int i=0;i<16;i++)
					{
						stream[realoffset++]=type_device[i];
					}
				}
				else
				{
					realoffset+=16;
				}
			}
			if((mask&SERIAL_NUM)!=0)
			{
				if(stream!=null)
				{
					for(int i=0;i<10;i++)
					{
						stream[realoffset++]=serial_num[i];
					}
				}
				else
				{
					realoffset+=10;
				}
			}
			if((mask&PRODUCE_DATE)!=0)
			{
				realoffset+=produce_date.ToStream(stream,realoffset);
			}
			if((mask&CHECK_DATE)!=0)
			{
				realoffset+=check_date.ToStream(stream,realoffset);
			}
			if((mask&SOFT_VER)!=0)
			{
				if(stream!=null)
				{
					stream[realoffset++]=(byte)(soft_ver&0xff);
					stream[realoffset++]=(byte)((soft_ver>>8));
				}
				else
				{
					realoffset+=2;
				}
			}
			if((mask&PASSWORD)!=0)
			{
				if(stream!=null)
				{
					for(int i=0;i<8;i++)
					{
						stream[realoffset++]=parol[i];
					}
				}
				else
				{
					realoffset+=8;
				}
			}
			return realoffset-offset;
		}
		/// <summary>
		/// num is the mask bit index, from 0 for node_type up to 12 for the password. Any other
		/// value gives an empty string.
		/// </summary>
		public string ToString(ushort num)
		{
			switch(num)
			{
				case 0:
					// Node types 0 to 4 map to fixed labels; any other value gives an empty
					// string.
					switch(node_type)
					{
						case 0:
							return "Пустой";
						case 1:
							return "ССДУ";
						case 2:
							return "CC101";
						case 3:
							return "CC301";
						case 4:
							return "CC101P";
						default:
							return "";
					}
				case 1:
					// Status 0 gives one label, and any other value gives the other.
					if(node_status==0)
						return "Подключен";
					else
						return "Отключен";
				case 2:
					return n_port.ToString();
				case 3:
					return tariff_idx.ToString();
				case 4:
					return net_adr.ToString();
				case 5:
					// Hexadecimal, zero-padded to four digits: 0x2A gives "002A".
					return group_mask.ToString("X").PadLeft(4,'0');
				case 6:
					// These byte fields decode with the system default code page, while the
					// password decodes as ASCII.
					return System.Text.Encoding.Default.GetString(id);
				case 7:
					return System.Text.Encoding.Default.GetString(type_device);
				case 8:
					return System.Text.Encoding.Default.GetString(serial_num);
				case 9:
					return produce_date.ToString();
				case 10:
					return check_date.ToString();
				case 11:
					// The high byte is the major number and the low byte a two-digit minor: 0x0103
					// gives "1.03".
					int h=soft_ver>>8;
					return h.ToString()+"."+(soft_ver&0xFF).ToString("00");
				case 12:
					return System.Text.Encoding.ASCII.GetString(parol);
				default:
					return "";
			}
		}
		/// <summary>
		/// Writes 13 fields, each followed by ';', with numbers in decimal. soft_ver is written as
		/// its raw value, not in dotted form. The trailing ';' adds an empty fourteenth part, which
		/// FromString ignores.
		/// </summary>
		public override string ToString()
		{
			string st="";
			st+=node_type.ToString()+";";
			st+=node_status.ToString()+";";
			st+=n_port.ToString()+";";
			st+=tariff_idx.ToString()+";";
			st+=net_adr.ToString()+";";
			st+=group_mask.ToString()+";";
			st+=ToString(6)+";";
			st+=ToString(7)+";";
			st+=ToString(8)+";";
			st+=produce_date.ToString()+";";
			st+=check_date.ToString()+";";
			st+=soft_ver.ToString()+";";
			st+=ToString(12)+";";
			return st;
		}

		/// <summary>
		/// Splits on ';', so text fields must not contain that character. Text is padded with
		/// spaces to 8, 16, 10 and 8 characters. Longer text gives longer arrays, of which ToStream
		/// writes only the leading fixed count. Any parse error or missing part returns null rather
		/// than a partly filled node.
		/// </summary>
		public static MNodeCfgGS FromString(string ins)
		{
			MNodeCfgGS node=new MNodeCfgGS();
			try
			{
				string [] par=ins.Split(';');
				node.node_type=byte.Parse(par[0]);
				node.node_status=byte.Parse(par[1]);
				node.n_port=byte.Parse(par[2]);
				node.tariff_idx=byte.Parse(par[3]);
				node.net_adr=ushort.Parse(par[4]);
				node.group_mask=ushort.Parse(par[5]);
				node.id=System.Text.Encoding.Default.GetBytes(par[6].PadRight(8,' '));
				node.type_device=System.Text.Encoding.Default.GetBytes(par[7].PadRight(16,' '));
				node.serial_num=System.Text.Encoding.Default.GetBytes(par[8].PadRight(10,' '));
				node.produce_date=MDateTime.FromString(par[9]);
				// A date that fails to parse makes the whole record null.
				if(node.produce_date==null) return null;
				node.check_date=MDateTime.FromString(par[10]);
				if(node.check_date==null) return null;
				node.soft_ver=ushort.Parse(par[11]);
				node.parol=System.Text.Encoding.Default.GetBytes(par[12].PadRight(8,' '));
				return node;
			}
			catch
			{
				return null;
			}
		}
	}
}
