using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace McScanner
{
	/// <summary>
	/// The grey levels of a sheet image, read once through LockBits. Images under 256 colours are refused.
	/// </summary>
	public class LockBitmap
	{
		private readonly byte[] gray;
		public readonly int Width;
		public readonly int Height;

		public LockBitmap(string path)
		{
			using (Bitmap src = new Bitmap(path))
			{
				if (Image.GetPixelFormatSize(src.PixelFormat) < 8)
					throw new ArgumentException("Ảnh dưới 256 màu: " + path);
				Width = src.Width;
				Height = src.Height;
				gray = new byte[Width * Height];
				using (Bitmap b = new Bitmap(src))
				{
					BitmapData d = b.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
					int[] row = new int[Width];
					for (int y = 0; y < Height; y++)
					{
						Marshal.Copy(d.Scan0 + y * d.Stride, row, 0, Width);
						for (int x = 0; x < Width; x++)
						{
							int c = row[x];
							gray[y * Width + x] = (byte)((((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114) / 1000);
						}
					}
					b.UnlockBits(d);
				}
			}
		}

		/// <summary>
		/// True when the pixel is dark (grey level under half); false outside the image.
		/// </summary>
		public bool IsDark(int x, int y)
		{
			return x >= 0 && y >= 0 && x < Width && y < Height && gray[y * Width + x] < 128;
		}
	}
}
