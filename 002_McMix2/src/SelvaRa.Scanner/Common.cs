using System.Globalization;
using System.IO;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Settings and helpers of the scanner.
	/// </summary>
	public static class Common
	{
		/// <summary>
		/// Sort key of a field in its page: its order number (Index), then top, then left.
		/// </summary>
		public static string BuildKey(McControl c)
		{
			McField f = c as McField;
			return f == null ? "" : f.Index.ToString("D5") + f.Top.ToString("D6") + f.Left.ToString("D6");
		}

		public static void SortOnPage(ref McPage page)
		{
			McControl[] list = new McControl[page.Controls.Count];
			((System.Collections.ICollection)page.Controls).CopyTo(list, 0);
			page.Controls.Clear();
			page.Controls.AddRange(list);
		}

		public static string FormatText(string text)
		{
			return PubFuncs.FormatText(text);
		}

		public static string ReadSetting(string key)
		{
			return Config.ReadStrSetting(key);
		}

		/// <summary>
		/// Value of "key=value" in a log file; "" when there is none.
		/// </summary>
		public static string ReadSetting(string key, string file)
		{
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
					if (line.StartsWith(key + "=")) return line.Substring(key.Length + 1).Trim();
			return "";
		}

		public static float ReadFloatSetting(string key)
		{
			return float.Parse(ReadSetting(key), CultureInfo.InvariantCulture);
		}

		public static int ReadIntSetting(string key)
		{
			return int.Parse(ReadSetting(key), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads the recognition thresholds from the settings; a missing key keeps the value it has.
		/// </summary>
		public static void LoadCommonParams()
		{
			PubVars.RatioDark = Read("RatioDark", PubVars.RatioDark);
			PubVars.RatioDiff = Read("RatioDiff", PubVars.RatioDiff);
			PubVars.DhAllow = Read("DhAllow", PubVars.DhAllow);
			PubVars.DvAllow = Read("DvAllow", PubVars.DvAllow);
			PubVars.AutoShift = Read("AutoShift", PubVars.AutoShift ? 1 : 0) != 0;
			string s = ReadChar("Blank");
			if (s != "") PubVars.Blank = s[0];
			s = ReadChar("Multi");
			if (s != "") PubVars.Multi = s[0];
		}

		private static float Read(string key, float value)
		{
			try
			{
				return ReadFloatSetting(key);
			}
			catch
			{
				return value;
			}
		}

		private static string ReadChar(string key)
		{
			try
			{
				return ReadSetting(key) ?? "";
			}
			catch
			{
				return "";
			}
		}
	}
}
