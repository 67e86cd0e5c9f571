using System;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace WP8Goodies
{
	/// <summary>
	/// This class contains application related methods and events.
	/// </summary>
	public static class Application
	{
		/// <summary>
		/// Opens a website link in the web browser.
		/// </summary>
		/// <param name="a_URL">The website URL link to open</param>
		public static void OpenURL(string a_URL)
		{
			new WebBrowserTask { Uri = new Uri(a_URL) }.Show();
		}

		/// <summary>
		/// Bring up the market place to view an application.
		/// </summary>
		/// <param name="a_ContentIdentifier">the content identifier (e.g. the product id for this game on windows phone)</param>
		public static void ViewAppInMarket(string a_ContentIdentifier)
		{
			new MarketplaceDetailTask { ContentIdentifier = a_ContentIdentifier, ContentType = MarketplaceContentType.Applications }.Show();
		}

		/// <summary>
		/// Bring up the market place to review this application.
		/// </summary>
		public static void ReviewAppInMarket()
		{
			new MarketplaceReviewTask().Show();
		}

		/// <summary>
		/// Search for app(s) in the market place.
		/// </summary>
		/// <param name="a_SearchTerms">List of words or phrase to search the market place for</param>
		public static void SearchInMarket(string a_SearchTerms)
		{
			new MarketplaceSearchTask { SearchTerms = a_SearchTerms, ContentType = MarketplaceContentType.Applications }.Show();
		}
		
		/// <summary>
		/// Bring up the keyboard to allow user to enter text!
		/// </summary>
		/// <param name="a_Title">A title to display above the text entry.</param>
		/// <param name="a_Description">Type of text entry (e.g. 'Enter your name:', 'Enter a status update:', etc.)</param>
		/// <param name="a_DefaultText">Default text prepopulated in text field.</param>
		/// <param name="a_IsPassword">Use this prompt to enter a password or not.</param>
		public static void BeginKeyboardInput(string a_Title, string a_Description, string a_DefaultText, bool a_IsPassword)
		{
			Guide.BeginShowKeyboardInput(PlayerIndex.One, a_Title, a_Description, a_DefaultText, OnKeyboardInputEnded, null, a_IsPassword);
		}

		/// <summary>
		/// Writes an array of bytes to isolated storage with the path specified.
		/// </summary>
		/// <param name="a_Bytes">An array of bytes to store in isolated storage</param>
		/// <param name="a_Path">The path to write the bytes to (e.g. /Images/MyImage.jpg)</param>
		public static void WriteAllBytesToIsolatedStorage(byte[] a_Bytes, string a_Path)
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
			{
				string folder = Path.GetDirectoryName(a_Path);
				if (!string.IsNullOrEmpty(folder))
					store.CreateDirectory(folder);
				using (IsolatedStorageFileStream file = store.CreateFile(a_Path))
					file.Write(a_Bytes, 0, a_Bytes.Length);
			}
		}

		private static void OnKeyboardInputEnded(IAsyncResult a_Result)
		{
			string text = Guide.EndShowKeyboardInput(a_Result);
			if (OnTextInputReceived != null)
				OnTextInputReceived.Invoke(text);
		}

		//----------------------------------------
		// EVENTS
		//----------------------------------------
		
		/// <summary>
		/// Event fired when a text entry is returned to Unity with a string object specifying what the user entered
		/// </summary>
		public static event Action<string> OnTextInputReceived;
	}
}
