using System;
using System.IO;
using System.IO.IsolatedStorage;
using Xunit;

namespace WP8Goodies.Tests
{
	public class ApplicationTests
	{
		/// <summary>
		/// Expected lines list only the fields that are set, joined by "; "; MarketplaceReviewTask
		/// has no fields, so Run's TrimEnd strips the trailing space and leaves just the name and
		/// colon.
		/// </summary>
		public static TheoryData<string, Action> Launchers = new TheoryData<string, Action>
		{
			{ "WebBrowserTask: Uri=http://example.com/page", () => Application.OpenURL("http://example.com/page") },
			{ "MarketplaceDetailTask: ContentIdentifier=game-id; ContentType=Applications", () => Application.ViewAppInMarket("game-id") },
			{ "MarketplaceReviewTask:", () => Application.ReviewAppInMarket() },
			{ "MarketplaceSearchTask: SearchTerms=space shooter; ContentType=Applications", () => Application.SearchInMarket("space shooter") },
			{ "ShareStatusTask: Status=Level 5!", () => Sharing.ShareStatusUpdate("Level 5!") },
			{ "ShareLinkTask: Title=Stats; Message=Levelled up; LinkUri=http://example.com/stats", () => Sharing.ShareLink("Stats", "Levelled up", "http://example.com/stats") },
			{ "EmailComposeTask: Subject=Score; Body=1200 points; To=to@example.com; Cc=cc@example.com; Bcc=bcc@example.com", () => Sharing.ComposeEmail("Score", "1200 points", "to@example.com", "cc@example.com", "bcc@example.com") },
			{ "SmsComposeTask: Body=Beat 1200; To=5550100", () => Sharing.ComposeSMS("Beat 1200", "5550100") },
		};

		[Theory]
		[MemberData(nameof(Launchers))]
		public void LauncherShowsItsFields(string a_Shown, Action a_Call)
		{
			Assert.Equal(a_Shown, Phone.Run(a_Call));
		}

		[Fact]
		public void KeyboardShowsThePromptAndReturnsTheTypedText()
		{
			string received = null;
			Application.OnTextInputReceived += a_Text => received = a_Text;
			Assert.Equal("Keyboard: Title=Score; Description=Enter your name:; DefaultText=Player; Password=False",
				Phone.Run(() => Application.BeginKeyboardInput("Score", "Enter your name:", "Player", false), "Ada"));
			Assert.Equal("Ada", received);
			Assert.Equal("Keyboard: Title=Login; Description=Enter your PIN:; Password=True",
				Phone.Run(() => Application.BeginKeyboardInput("Login", "Enter your PIN:", "1234", true), "9876"));
			Assert.Equal("9876", received);
		}

		[Fact]
		public void BytesReadBackFromIsolatedStorage()
		{
			Application.WriteAllBytesToIsolatedStorage(new byte[] { 1, 2, 3, 4 }, "/Tests/Images/Shot.bin");
			Assert.Equal(new byte[] { 1, 2, 3, 4 }, Read("/Tests/Images/Shot.bin"));
			// The second, shorter write must replace the file rather than leave 3 and 4 behind, so
			// the read gives exactly two bytes.
			Application.WriteAllBytesToIsolatedStorage(new byte[] { 5, 6 }, "/Tests/Images/Shot.bin");
			Assert.Equal(new byte[] { 5, 6 }, Read("/Tests/Images/Shot.bin"));
		}

		private static byte[] Read(string a_Path)
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
			using (Stream file = store.OpenFile(a_Path, FileMode.Open))
			{
				MemoryStream bytes = new MemoryStream();
				file.CopyTo(bytes);
				return bytes.ToArray();
			}
		}
	}
}
