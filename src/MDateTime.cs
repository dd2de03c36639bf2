/*
 * Holds a calendar time as six bytes, with the year stored as an offset from 2000. It converts
 * that time to and from a six-byte stream (seconds first), System.DateTime and a "dd.MM.yyyy
 * HH:mm:ss" string. Date arithmetic and Now go through DateTime and come back through
 * FromDateTime. ToDateTime falls back to the default DateTime when the fields do not form a valid
 * date.
 */
using System;

namespace SSDUUtil
{
	/// <summary>
	/// Summary description for DateTimeX.
	/// </summary>
	public class MDateTime
	{
		public byte sec;
		public byte min;
		public byte hour;
		
		public byte day;
		public byte month;
		public byte year;
		/// <summary>
		/// The default value is 1 January 2010 at midnight (year offset 10).
		/// </summary>
		public MDateTime()
		{
			year=10;
			month=1;
			day=1;
			hour=min=sec=0;
		}
		public MDateTime(byte y,byte M,byte d,byte h,byte m,byte s)
		{
			year=y;
			month=M;
			day=d;

			hour=h;
			min=m;
			sec=s;
		}
		public MDateTime(MDateTime dt)
		{
			year=dt.year;
			month=dt.month;
			day=dt.day;

			hour=dt.hour;
			min=dt.min;
			sec=dt.sec;
		}
		public MDateTime(byte[] stream,int offset)
		{
			FromStream(stream,offset);
		}
		/// <summary>
		/// Reads sec, min, hour, day, month and year in that order and returns 6, so six bytes must
		/// be available from offset.
		/// </summary>
		public int FromStream(byte[] stream,int offset)
		{
			int realoffset=offset;
			sec=stream[realoffset++];
			min=stream[realoffset++];
			hour=stream[realoffset++];
			
			day=stream[realoffset++];
			month=stream[realoffset++];
			year=stream[realoffset++];
			return realoffset-offset;
		}
		/// <summary>
		/// A null stream writes nothing but still returns 6, which lets callers measure the record.
		/// </summary>
		public int ToStream(byte[] stream,int offset)
		{
			if(stream!=null)
			{
				int realoffset=offset;
				stream[realoffset++]=sec;
				stream[realoffset++]=min;
				stream[realoffset++]=hour;
				
				stream[realoffset++]=day;
				stream[realoffset++]=month;
				stream[realoffset++]=year;
				return realoffset-offset;
			}
			return 6;
		}
		public void FromDateTime(DateTime dt)
		{
			sec=(byte)dt.Second;
			min=(byte)dt.Minute;
			hour=(byte)dt.Hour;
			
			day=(byte)dt.Day;
			month=(byte)dt.Month;
			// In an unchecked context, years outside 2000..2255 wrap in the byte cast; for
			// example, 1999 gives 255.
			year=(byte)(dt.Year-2000);
		}
		public DateTime ToDateTime()
		{
			try
			{
				// Invalid fields, such as month 0 or 31 February, throw here and yield the default
				// DateTime instead.
				return new DateTime(2000+year,month,day,hour,min,sec);
			}
			catch
			{
				return new DateTime();
			}
		}
		public static MDateTime Now()
		{
			MDateTime dt=new MDateTime();
			dt.FromDateTime(DateTime.Now);
			return dt;
		}
		/// <summary>
		/// Compares field by field from the year down to the seconds and returns -1, 0 or 1. Both
		/// arguments must be non-null.
		/// </summary>
		public static int Compare(MDateTime dt1,MDateTime dt2)
		{
			if(dt1.year<dt2.year) return -1;
			if(dt1.year>dt2.year) return 1;

			if(dt1.month<dt2.month) return -1;
			if(dt1.month>dt2.month) return 1;

			if(dt1.day<dt2.day) return -1;
			if(dt1.day>dt2.day) return 1;

			if(dt1.hour<dt2.hour) return -1;
			if(dt1.hour>dt2.hour) return 1;

			if(dt1.min<dt2.min) return -1;
			if(dt1.min>dt2.min) return 1;

			if(dt1.sec<dt2.sec) return -1;
			if(dt1.sec>dt2.sec) return 1;

			return 0;
		}
		/// <summary>
		/// An invalid stored date is replaced by the default DateTime before the offset is applied.
		/// </summary>
		public void MonthOffset(int m)
		{
			FromDateTime(ToDateTime().AddMonths(m));
		}
		public void DayOffset(int d)
		{
			FromDateTime(ToDateTime().AddDays(d));
		}
		public int Compare(MDateTime dt)
		{
			return Compare(this,dt);
		}
		/// <summary>
		/// Example: day 5, month 3, year 12 and 14:07:09 give "05.03.2012 14:07:09".
		/// </summary>
		public override string ToString()
		{
			return day.ToString("00")+"."+
				month.ToString("00")+"."+
				(2000+year).ToString()+" "+
				hour.ToString("00")+":"+
				min.ToString("00")+":"+
				sec.ToString("00");
		}
		/// <summary>
		/// Parses the ToString format. A missing part, a non-numeric field or a value out of byte
		/// range makes it return null.
		/// </summary>
		public static MDateTime FromString(string ins)
		{
			MDateTime mdt=new MDateTime();
			try
			{
				string [] dat=ins.Split(' ');
				string [] d=dat[0].Split('.');
				string [] h=dat[1].Split(':');
				mdt.day=byte.Parse(d[0]);
				mdt.month=byte.Parse(d[1]);
				mdt.year=(byte)(int.Parse(d[2])-2000);
				mdt.hour=byte.Parse(h[0]);
				mdt.min=byte.Parse(h[1]);
				mdt.sec=byte.Parse(h[2]);
				return mdt;
			}
			catch
			{
				return null;
			}
		}
	}
}
