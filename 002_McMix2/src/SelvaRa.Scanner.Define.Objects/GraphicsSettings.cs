/*
 * Holds four GDI+ rendering options. The parameterless constructor sets each to its default, the
 * second constructor copies another instance field by field, and IsDefault compares this instance
 * with a freshly built default.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace SelvaRa.Scanner.Define.Objects
{
	public class GraphicsSettings
	{
		public CompositingQuality CompositingQuality { get; set; }
		public InterpolationMode InterpolationMode { get; set; }
		public SmoothingMode SmoothingMode { get; set; }
		public TextRenderingHint TextRenderingHint { get; set; }

		public GraphicsSettings()
		{
			CompositingQuality = CompositingQuality.Default;
			InterpolationMode = InterpolationMode.Default;
			SmoothingMode = SmoothingMode.Default;
			TextRenderingHint = TextRenderingHint.SystemDefault;
		}

		/// <summary>
		/// The source s must not be null, and since all four are enum values, the copy shares
		/// nothing with it.
		/// </summary>
		public GraphicsSettings(GraphicsSettings s)
		{
			CompositingQuality = s.CompositingQuality;
			InterpolationMode = s.InterpolationMode;
			SmoothingMode = s.SmoothingMode;
			TextRenderingHint = s.TextRenderingHint;
		}

		public bool IsDefault()
		{
			// A new instance supplies the defaults, so they are defined only in the constructor.
			GraphicsSettings d = new GraphicsSettings();
			return CompositingQuality == d.CompositingQuality && InterpolationMode == d.InterpolationMode
				&& SmoothingMode == d.SmoothingMode && TextRenderingHint == d.TextRenderingHint;
		}
	}
}
