/*
 * Reads and writes key values in Windows INI files through the kernel32 profile-string functions.
 * The typed getters pass their default as text to GetString, then convert the text they get back.
 * If a conversion fails, they return the default. The setters turn their value into text with
 * ToString and route it through SetString. Both directions use the current culture, so floats
 * written under one culture may fail to parse under another and then fall back to the default.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SSDUUtil
{
	class IniFiles
	{
		[DllImport("kernel32.dll", CharSet= CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		private static extern Int32 GetPrivateProfileString(String AppName, String KeyName, String lpDefault, StringBuilder ReturnedString, Int32 Size, String FileName);
		//----------------------------------------------------------------------
		[DllImport("kernel32.dll", CharSet= CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		private static extern Boolean WritePrivateProfileString(String AppName, String KeyName, String IpString, String FileName);
		///////////////////////////////////////
		public static String GetString(String fileName, String section, String key, String def_val)
		{
			try
			{
				String Path = fileName;
				// Values longer than this 256-character buffer are truncated by the API.
				StringBuilder temp = new StringBuilder(256);
				// The return count is ignored. When the key or section is missing, the API copies
				// def_val into temp instead.
				GetPrivateProfileString(section, key, def_val, temp, temp.Capacity, Path);
				return temp.ToString();
			}
			catch { return def_val; }
		}
		//-----------------------------------------------------
		public static Int32 GetInt(String fileName, String section, String key, Int32 def_val)
		{
			String val = GetString(fileName, section, key, def_val.ToString());
			try
			{
				return Convert.ToInt32(val);
			}
			catch
			{
				return def_val;
			}
		}
		//-----------------------------------------------------
		public static Boolean GetBool(String fileName, String section, String key, Boolean def_val)
		{
			String val = GetString(fileName, section, key, def_val.ToString());
			try
			{
				// Convert.ToBoolean accepts "True" or "False" in any letter case, which matches
				// what SetBool writes.
				return Convert.ToBoolean(val);
			}
			catch
			{
				return def_val;
			}
		}
		//-----------------------------------------------------
		public static double GetFloat(String fileName, String section, String key, double def_val)
		{
			String val = GetString(fileName, section, key, def_val.ToString());
			try
			{
				// A value that does not parse as a number under the current culture falls back to
				// def_val.
				return Convert.ToDouble(val);
			}
			catch
			{
				return def_val;
			}
		}

		public static void SetString(String fileName, String section, String key, String value)
		{
			string path = fileName;
			// The Boolean result is ignored, so a failed write goes unnoticed.
			WritePrivateProfileString(section, key, value, path);
		}
		public static void SetInt(String fileName, String section, String key, int value)
		{
			SetString(fileName, section, key, value.ToString());
		}
		public static void SetBool(String fileName, String section, String key, bool value)
		{
			SetString(fileName, section, key, value.ToString());
		}
		public static void SetFloat(String fileName, String section, String key, double value)
		{
			SetString(fileName, section, key, value.ToString());
		}			
		public IniFiles()
		{}
	}
}
