using System;
using System.Linq;
using Microsoft.Phone.Shell;

namespace WP8Goodies
{
	/// <summary>
	/// This class gives functionality to create and update live tiles.
	/// </summary>
	public static class LiveTile
	{
		/// <summary>
		/// Updates the flip tile's data. There are three different types of tiles: small, medium and wide. Please see documentation
		/// for information as to which arguments apply to which tile sizes.
		/// </summary>
		/// <param name="a_Title">Title text.</param>
		/// <param name="a_Count">Notification count.</param>
		/// <param name="a_BackTitle">Back title text.</param>
		/// <param name="a_BackContent">Back content text.</param>
		/// <param name="a_WideBackContent">Wide back content text.</param>
		/// <param name="a_SmallBackgroundURL">Small background I.</param>
		/// <param name="a_BackgroundURL">Background I.</param>
		/// <param name="a_WideBackgroundURL">Wide background I.</param>
		/// <param name="a_BackBackgroundURL">Back background I.</param>
		/// <param name="a_WideBackBackgroundURL">Wide back background I.</param>
		public static void UpdateFlipTileData(string a_Title, int a_Count,
		                                      string a_BackTitle,
		                                      string a_BackContent,
		                                      string a_WideBackContent,
		                                      string a_SmallBackgroundURL,
		                                      string a_BackgroundURL,
		                                      string a_WideBackgroundURL,
		                                      string a_BackBackgroundURL,
		                                      string a_WideBackBackgroundURL)
		{
			Update(new FlipTileData
			{
				Title = a_Title,
				Count = a_Count,
				BackTitle = a_BackTitle,
				BackContent = a_BackContent,
				WideBackContent = a_WideBackContent,
				SmallBackgroundImage = ToUri(a_SmallBackgroundURL),
				BackgroundImage = ToUri(a_BackgroundURL),
				WideBackgroundImage = ToUri(a_WideBackgroundURL),
				BackBackgroundImage = ToUri(a_BackBackgroundURL),
				WideBackBackgroundImage = ToUri(a_WideBackBackgroundURL)
			});
		}

		/// <summary>
		/// Updates the iconic tile data. Iconic tiles only exist in either the small or medium size which are specified by arguments accordingly.
		/// </summary>
		/// <param name="a_Title">Title text.</param>
		/// <param name="a_Count">Notification count.</param>
		/// <param name="a_WideContent1">Wide content1 text.</param>
		/// <param name="a_WideContent2">Wide content2 text.</param>
		/// <param name="a_WideContent3">Wide content3 text.</param>
		/// <param name="a_SmallImageURL">Small URL for the icon image</param>
		/// <param name="a_ImageURL">URL for the icon image</param>
		/// <param name="a_Alpha">Alpha color channel for the tile background color</param>
		/// <param name="a_Red">Red color channel for the tile background color</param>
		/// <param name="a_Green">Green color channel for the tile background color</param>
		/// <param name="a_Blue">Blue color channel for the tile background color</param>
		public static void UpdateIconicTileData(string a_Title, int a_Count,
		                                        string a_WideContent1,
		                                        string a_WideContent2,
		                                        string a_WideContent3,
		                                        string a_SmallImageURL,
		                                        string a_ImageURL,
		                                        byte a_Alpha, byte a_Red, byte a_Green, byte a_Blue)
		{
			Update(new IconicTileData
			{
				Title = a_Title,
				Count = a_Count,
				WideContent1 = a_WideContent1,
				WideContent2 = a_WideContent2,
				WideContent3 = a_WideContent3,
				SmallIconImage = ToUri(a_SmallImageURL),
				IconImage = ToUri(a_ImageURL),
				BackgroundColor = System.Windows.Media.Color.FromArgb(a_Alpha, a_Red, a_Green, a_Blue)
			});
		}
		
		/// <summary>
		/// Updates the cycle tile data. Cycle tiles only exist in the medium size which is the size specified by its function name. The title and count (notification)
		/// 	values are optional
		/// </summary>
		/// <param name="a_Title">Title text.</param>
		/// <param name="a_Count">Notification count.</param>
		/// <param name="a_SmallBackgroundURL">Small background URL. This is one of the images the user can choose to display on their tile.</param>
		/// <param name="a_CycleImageURLs">An array of cycle image URL's. The user will see these images updated in their specified order on their tile.</param>
		public static void UpdateCycleTileData(string a_Title, int a_Count, string a_SmallBackgroundURL, string[] a_CycleImageURLs)
		{
			Update(new CycleTileData
			{
				Title = a_Title,
				Count = a_Count,
				SmallBackgroundImage = ToUri(a_SmallBackgroundURL),
				CycleImages = a_CycleImageURLs.Select(ToUri).ToList()
			});
		}
		
		/// <summary>
		/// Updates the tile's notification count
		/// </summary>
		/// <param name="a_Count">Notification count.</param>
		public static void UpdateTileCountOnly(int a_Count)
		{
			Update(new FlipTileData { Count = a_Count });
		}

		private static void Update(ShellTileData a_Data)
		{
			ShellTile.ActiveTiles.First().Update(a_Data);
		}

		private static Uri ToUri(string a_URL)
		{
			return a_URL == null ? null : new Uri(a_URL, UriKind.RelativeOrAbsolute);
		}
	}
}
