// Stand-in for the phone's store (Windows.ApplicationModel.Store), which answers unpaid: the app is an unpaid trial, no product is listed until a test adds one in the publisher's part, and a purchase, written as one line to standard output, leaves the licence inactive unless a test's own call says that the user pays.
using System.Collections.Generic;
using System.Threading.Tasks;
using WindowsPhone;

namespace Windows.ApplicationModel.Store
{
	public enum ProductType
	{
		Unknown,
		Durable,
		Consumable
	}

	public sealed class ProductLicense
	{
		public string ProductId { get; internal set; }
		public bool IsActive { get; internal set; }
		public bool IsConsumable { get; internal set; }
	}

	public sealed class ProductListing
	{
		public string ProductId { get; internal set; }
		public string Name { get; internal set; }
		public string FormattedPrice { get; internal set; }
		public ProductType ProductType { get; internal set; }
	}

	public sealed class LicenseInformation
	{
		internal readonly Dictionary<string, ProductLicense> Licenses = new Dictionary<string, ProductLicense>();
		public bool IsTrial { get { return true; } }
		public bool IsActive { get { return false; } }
		public IReadOnlyDictionary<string, ProductLicense> ProductLicenses { get { return Licenses; } }
	}

	public sealed class ListingInformation
	{
		internal readonly Dictionary<string, ProductListing> Listings = new Dictionary<string, ProductListing>();
		public IReadOnlyDictionary<string, ProductListing> ProductListings { get { return Listings; } }
	}

	public static class CurrentApp
	{
		private static readonly ListingInformation s_Listing = new ListingInformation();
		private static bool s_UserPays;

		public static LicenseInformation LicenseInformation { get; } = new LicenseInformation();

		public static Task<ListingInformation> LoadListingInformationAsync()
		{
			return Task.FromResult(s_Listing);
		}

		public static Task<string> RequestProductPurchaseAsync(string a_ProductId, bool a_IncludeReceipt)
		{
			Screen.Show("Store", new { Purchase = a_ProductId });
			ProductLicense license;
			if (s_UserPays && LicenseInformation.Licenses.TryGetValue(a_ProductId, out license))
				license.IsActive = true;
			s_UserPays = false;
			return Task.FromResult("");
		}

		public static void AddProduct(string a_ProductId, string a_Name, string a_FormattedPrice, ProductType a_ProductType)
		{
			s_Listing.Listings[a_ProductId] = new ProductListing { ProductId = a_ProductId, Name = a_Name, FormattedPrice = a_FormattedPrice, ProductType = a_ProductType };
			LicenseInformation.Licenses[a_ProductId] = new ProductLicense { ProductId = a_ProductId, IsConsumable = a_ProductType == ProductType.Consumable };
		}

		public static void PayForNextPurchase()
		{
			s_UserPays = true;
		}
	}
}
