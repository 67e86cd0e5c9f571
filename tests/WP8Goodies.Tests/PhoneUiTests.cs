using Xunit;

namespace WP8Goodies.Tests
{
	public class PhoneUiTests
	{
		[Fact]
		public void MessageBoxButtonReachesTheEvent()
		{
			bool? selected = null;
			MessageBox.OnMessageBoxButtonSelected += a_OK => selected = a_OK;
			Assert.Equal("MessageBox: Caption=Quit; Text=Leave?; Buttons=OKCancel", Phone.Run(() => MessageBox.Show("Leave?", "Quit", true), "OK"));
			Assert.True(selected);
			Phone.Run(() => MessageBox.Show("Leave?", "Quit", true), "Cancel");
			Assert.False(selected);
			Assert.Equal("MessageBox: Caption=Game; Text=Saved; Buttons=OK", Phone.Run(() => MessageBox.Show("Saved", "Game", false), "OK"));
			Assert.True(selected);
		}

		[Fact]
		public void SettingsReadBackWhatWasSet()
		{
			RoamingSettings.SetFloat("volume", 0.25f);
			// The second write to "volume" replaces the first, so 0.5 is read back.
			RoamingSettings.SetFloat("volume", 0.5f);
			RoamingSettings.SetInt("level", 7);
			RoamingSettings.SetString("name", "Ada");
			Assert.Equal(0.5f, RoamingSettings.GetFloat("volume"));
			Assert.Equal(7, RoamingSettings.GetInt("level"));
			Assert.Equal("Ada", RoamingSettings.GetString("name"));
			Assert.Equal("none", RoamingSettings.GetString("never set", "none"));
		}

		[Fact]
		public void TileUpdatesReachTheTile()
		{
			// The base fields Title and Count come last in the line, after the flip data's own
			// fields.
			Assert.Equal("FlipTileData: BackTitle=bt; BackContent=bc; WideBackContent=wbc; SmallBackgroundImage=s.png; BackgroundImage=m.png; "
				+ "WideBackgroundImage=w.png; BackBackgroundImage=b.png; WideBackBackgroundImage=http://example.com/wb.png; Title=t; Count=3",
				Phone.Run(() => LiveTile.UpdateFlipTileData("t", 3, "bt", "bc", "wbc", "s.png", "m.png", "w.png", "b.png", "http://example.com/wb.png")));
			Assert.Equal("IconicTileData: WideContent1=w1; WideContent2=w2; WideContent3=w3; SmallIconImage=si.png; IconImage=i.png; BackgroundColor=#01020304; Title=t; Count=4",
				Phone.Run(() => LiveTile.UpdateIconicTileData("t", 4, "w1", "w2", "w3", "si.png", "i.png", 1, 2, 3, 4)));
			// Images keep the order given rather than being sorted.
			Assert.Equal("CycleTileData: SmallBackgroundImage=s.png; CycleImages=c2.png, c1.png, c3.png; Title=t; Count=5",
				Phone.Run(() => LiveTile.UpdateCycleTileData("t", 5, "s.png", new[] { "c2.png", "c1.png", "c3.png" })));
			// A count-only update sends flip data with every other field null, so only Count is
			// printed.
			Assert.Equal("FlipTileData: Count=6", Phone.Run(() => LiveTile.UpdateTileCountOnly(6)));
		}
	}
}
