// The game's part: subscribes to the library's events and calls its public methods as a game script would.
using System;
using System.IO.IsolatedStorage;
using System.Text;
using WP8Goodies;

// Handlers go on before any call below, since those calls are what raise these events; each
// handler only prints what it receives.
Application.OnTextInputReceived += a_Text => Console.WriteLine("OnTextInputReceived: " + a_Text);
MessageBox.OnMessageBoxButtonSelected += a_OK => Console.WriteLine("OnMessageBoxButtonSelected: " + a_OK);
IAP.OnIAPPurchaseSucceeded += a_ProductId => Console.WriteLine("OnIAPPurchaseSucceeded: " + a_ProductId);
IAP.OnIAPPurchaseFailed += (a_ProductId, a_Reason) => Console.WriteLine("OnIAPPurchaseFailed: " + a_ProductId + ": " + a_Reason);

// Application
Application.OpenURL("http://example.com/game");
Application.ViewAppInMarket("game-product-id");
Application.ReviewAppInMarket();
Application.SearchInMarket("space shooter");
Application.BeginKeyboardInput("High score", "Enter your name:", "Player", false);
// Writes the 7 UTF-8 bytes of "level=5"; the block below opens the app's own store only to confirm
// the file now exists.
Application.WriteAllBytesToIsolatedStorage(Encoding.UTF8.GetBytes("level=5"), "/Saves/Slot1.sav");
using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
	Console.WriteLine("Isolated storage holds /Saves/Slot1.sav: " + store.FileExists("/Saves/Slot1.sav"));

// Sharing
Sharing.ShareStatusUpdate("I reached level 5!");
Sharing.ShareLink("Player unit stats!", "My tank levelled up!", "http://example.com/stats");
// Arguments run subject, body, To, Cc, Bcc, the order the email launcher shows them in.
Sharing.ComposeEmail("My score", "I scored 1200 points.", "friend@example.com", "coach@example.com", "me@example.com");
Sharing.ComposeSMS("Beat my score: 1200", "5550100");

// MessageBox
MessageBox.Show("Leave the game?", "Quit", true);

// RoamingSettings
RoamingSettings.SetFloat("volume", 0.8f);
RoamingSettings.SetInt("level", 5);
RoamingSettings.SetString("name", "Player");
Console.WriteLine("RoamingSettings: volume=" + RoamingSettings.GetFloat("volume") + ", level=" + RoamingSettings.GetInt("level")
	+ ", name=" + RoamingSettings.GetString("name") + ", missing=" + RoamingSettings.GetInt("missing", -1));

// LiveTile
LiveTile.UpdateFlipTileData("Game", 3, "Level 5", "1200 points", "Level 5: 1200 points",
	"Tiles/Small.png", "Tiles/Medium.png", "Tiles/Wide.png", "Tiles/Back.png", "Tiles/WideBack.png");
// The last four numbers are the background colour's A, R, G and B bytes, shown on the tile line as
// #FF0078D7.
LiveTile.UpdateIconicTileData("Game", 3, "Level 5", "1200 points", "Keep going!", "Tiles/IconSmall.png", "Tiles/Icon.png", 255, 0, 120, 215);
LiveTile.UpdateCycleTileData("Game", 3, "Tiles/Small.png", new[] { "Tiles/Shot1.png", "Tiles/Shot2.png" });
LiveTile.UpdateTileCountOnly(0);

// IAP
Console.WriteLine("IAP: trial=" + IAP.IsTrial() + ", active=" + IAP.IsActive());
IAP.RequestPurchase("MySuperCoins500");
