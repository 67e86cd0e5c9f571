// Stand-in for the phone's live tiles (Microsoft.Phone.Shell) and tile colour (System.Windows.Media.Color): the app's one primary tile writes each update as one line to standard output, the data's kind and each field that is set, in place of the start screen.
using System;
using System.Collections.Generic;
using WindowsPhone;

namespace System.Windows.Media
{
	public struct Color
	{
		public byte A { get; private set; }
		public byte R { get; private set; }
		public byte G { get; private set; }
		public byte B { get; private set; }

		public static Color FromArgb(byte a_A, byte a_R, byte a_G, byte a_B)
		{
			return new Color { A = a_A, R = a_R, G = a_G, B = a_B };
		}

		public override string ToString()
		{
			return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
		}
	}
}

namespace Microsoft.Phone.Shell
{
	public abstract class ShellTileData
	{
		public string Title { get; set; }
		public int? Count { get; set; }
	}

	public class FlipTileData : ShellTileData
	{
		public string BackTitle { get; set; }
		public string BackContent { get; set; }
		public string WideBackContent { get; set; }
		public Uri SmallBackgroundImage { get; set; }
		public Uri BackgroundImage { get; set; }
		public Uri WideBackgroundImage { get; set; }
		public Uri BackBackgroundImage { get; set; }
		public Uri WideBackBackgroundImage { get; set; }
	}

	public class IconicTileData : ShellTileData
	{
		public string WideContent1 { get; set; }
		public string WideContent2 { get; set; }
		public string WideContent3 { get; set; }
		public Uri SmallIconImage { get; set; }
		public Uri IconImage { get; set; }
		public System.Windows.Media.Color BackgroundColor { get; set; }
	}

	public class CycleTileData : ShellTileData
	{
		public Uri SmallBackgroundImage { get; set; }
		public IEnumerable<Uri> CycleImages { get; set; }
	}

	public sealed class ShellTile
	{
		public static IEnumerable<ShellTile> ActiveTiles { get; } = new[] { new ShellTile() };

		public void Update(ShellTileData a_Data)
		{
			Screen.Show(a_Data);
		}
	}
}
