using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Scanner settings and state: recognition thresholds (Common.LoadCommonParams), last error, licence state.
	/// </summary>
	public class PubVars
	{
		public static bool IsValid;
		public static bool UseSD;
		public static int DemoCount;
		public static ErrorCode ErrCode { get; set; }

		/// <summary>A cell is marked when its darkness over the template's is above this.</summary>
		public static float RatioDark = 0.3f;
		/// <summary>Of several marks in a line the darkest wins when it is this many times darker than the next.</summary>
		public static float RatioDiff = 1.5f;
		/// <summary>Allowed change, in pixels, of the distances between the three marks.</summary>
		public static float DhAllow = 20, DvAllow = 20;
		public static bool AutoShift = true;
		public static char Blank = '-';
		public static char Multi = '*';

		public static string ProNameBrief { get { return MsgBox.csTitle; } }
		public static string CodeTable { get { return PublicVars.CodeTable; } }
		public static string CurrentDir { get { return PublicVars.CurDir; } }
	}
}
