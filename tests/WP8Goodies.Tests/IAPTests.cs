using System.Collections.Generic;
using System.Linq;
using Store = Windows.ApplicationModel.Store;
using Xunit;

namespace WP8Goodies.Tests
{
	public class IAPTests
	{
		[Fact]
		public void TrialAndActiveStateComeFromTheStore()
		{
			Assert.True(IAP.IsTrial());
			Assert.False(IAP.IsActive());
		}

		[Fact]
		public void ProductLicenseComesFromTheStore()
		{
			Store.CurrentApp.AddProduct("license.coins", "Coins", "$0.99", Store.ProductType.Consumable);
			ProductLicense license = IAP.GetProductLicense("license.coins");
			Assert.Equal("license.coins", license.ProductId);
			Assert.True(license.IsConsumable);
			Assert.False(license.IsActive);
			// A product never added has no licence, and GetProductLicense returns null for it.
			Assert.Null(IAP.GetProductLicense("license.unknown"));
		}

		[Fact]
		public void PurchaseSucceedsOnlyWhenPaid()
		{
			string succeeded = null, failed = null;
			IAP.OnIAPPurchaseSucceeded += a_ProductId => succeeded = a_ProductId;
			IAP.OnIAPPurchaseFailed += (a_ProductId, a_Reason) => failed = a_ProductId;
			Store.CurrentApp.AddProduct("purchase.sword", "Sword", "$1.99", Store.ProductType.Durable);
			Phone.Run(() => IAP.RequestPurchase("purchase.sword"));
			Assert.Equal("purchase.sword", failed);
			Assert.Null(succeeded);
			Store.CurrentApp.PayForNextPurchase();
			Phone.Run(() => IAP.RequestPurchase("purchase.sword"));
			Assert.Equal("purchase.sword", succeeded);
			Assert.True(IAP.GetProductLicense("purchase.sword").IsActive);
		}

		[Fact]
		public void ProductListingComesFromTheStore()
		{
			ProductListing listing = null;
			string failed = null;
			IAP.OnRetrieveProductListingSucceeded += (a_ProductId, a_Listing) => listing = a_Listing;
			IAP.OnRetrieveProductListingFailed += (a_ProductId, a_Reason) => failed = a_ProductId;
			Store.CurrentApp.AddProduct("listing.gems", "Gems", "$2.99", Store.ProductType.Consumable);
			IAP.RequestProductListing("listing.gems");
			Assert.Equal(new[] { "listing.gems", "Gems", "$2.99" }, new[] { listing.ProductId, listing.Name, listing.FormattedPrice });
			Assert.Equal(ProductType.Consumable, listing.ProductType);
			// An id never added has no listing, so the failure event fires with that id.
			IAP.RequestProductListing("listing.unlisted");
			Assert.Equal("listing.unlisted", failed);
		}

		[Fact]
		public void AllListingsComeBackWithTypesMappedByName()
		{
			List<ProductListing> listings = null;
			IAP.OnRetrieveAllProductListingsSucceeded += a_Listings => listings = a_Listings;
			// One product of each store type, so each store value is checked against the library's
			// value of the same name.
			Store.CurrentApp.AddProduct("all.unknown", "Mystery", "$0.49", Store.ProductType.Unknown);
			Store.CurrentApp.AddProduct("all.durable", "Shield", "$1.49", Store.ProductType.Durable);
			Store.CurrentApp.AddProduct("all.consumable", "Potion", "$0.29", Store.ProductType.Consumable);
			IAP.RequestAllProductListings();
			Assert.Equal(ProductType.Unknown, listings.Single(a_Listing => a_Listing.ProductId == "all.unknown").ProductType);
			Assert.Equal(ProductType.Durable, listings.Single(a_Listing => a_Listing.ProductId == "all.durable").ProductType);
			Assert.Equal(ProductType.Consumable, listings.Single(a_Listing => a_Listing.ProductId == "all.consumable").ProductType);
		}
	}
}
