using System;
using System.Collections.Generic;
using System.Linq;
using Store = Windows.ApplicationModel.Store;

namespace WP8Goodies
{
	/// <summary>
	/// Enumeration of consumable types for IAP.
	/// </summary>
	public enum ProductType
	{
		/// <summary>
		/// Consumable, Durable and Unknown take the default values 0, 1 and 2. A ProductType left
		/// unset therefore reads as Consumable, not Unknown.
		/// </summary>
		Consumable,
		/// <summary>
		/// Inserting or reordering members shifts these numeric values. Any stored or cast
		/// ProductType would then change meaning.
		/// </summary>
		Durable,
		/// <summary>
		/// Unknown is last, so adding a member before it changes its value as well.
		/// </summary>
		Unknown
	}
	
	/// <summary>
	/// This object contains basic information that your game needs to provide
	/// its users with the correct display info for your consumable IAPs.
	/// </summary>
	public class ProductListing
	{
		/// <summary>
		/// Monetary cost in local currency of consumable
		/// </summary>
		/// <value>The formatted price.</value>
		public string FormattedPrice { get; private set; }

		/// <summary>
		/// User friendly name of the consumable.
		/// </summary>
		/// <value>The name.</value>
		public string Name { get; private set; }

		/// <summary>
		/// String used to identify consumable (e.g. "MySuperCoins500")
		/// </summary>
		/// <value>The product identifier.</value>
		public string ProductId { get; private set; }

		/// <summary>
		/// Is the consumable used one or multiple times?
		/// </summary>
		/// <value>The type of the product.</value>
		public ProductType ProductType { get; private set; }

		/// <summary>
		/// Makes a listing from the phone store's listing, mapping its product type by name.
		/// </summary>
		/// <param name="a_Listing">the store's listing</param>
		internal static ProductListing FromStore(Store.ProductListing a_Listing)
		{
			return new ProductListing
			{
				FormattedPrice = a_Listing.FormattedPrice,
				Name = a_Listing.Name,
				ProductId = a_Listing.ProductId,
				ProductType = (ProductType)Enum.Parse(typeof(ProductType), a_Listing.ProductType.ToString())
			};
		}
	}

	/// <summary>
	/// This object contains basic information about a consumable IAP that your 
	/// game needs to know about to determine if your user has purchased an item
	/// or has an item in an inactive state.
	/// </summary>
	public class ProductLicense
	{
		/// <summary>
		/// Is the your user's purchase in an active state?
		/// </summary>
		/// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
		public bool IsActive { get; set; }

		/// <summary>
		/// Is the purchased item used more than once?
		/// </summary>
		/// <value><c>true</c> if this instance is consumable; otherwise, <c>false</c>.</value>
		public bool IsConsumable { get; set; }

		/// <summary>
		/// The product identifier for this item (e.g. "MySuperCoins500").
		/// </summary>
		/// <value>The product identifier.</value>
		public string ProductId { get; set; }
	}

	/// <summary>
	/// This class provides access to in app payment transactions. These allow the user to purchase actual 
	/// money user currency or other bonuses. This class requires a window phone 8 device to be running and 
	/// is NOT supported in the editor.
	/// </summary>
	public static class IAP
	{
		//----------------------------------------
		// STATIC PUBLIC METHODS
		//----------------------------------------

		/// <summary>
		/// Determines whether is trial mode.
		/// </summary>
		/// <returns><c>true</c> if this user's application is trial mode otherwise, <c>false</c>.</returns>
		public static bool IsTrial() { return Store.CurrentApp.LicenseInformation.IsTrial; }

		/// <summary>
		/// Determines whether is active.
		/// </summary>
		/// <returns><c>true</c> if is active; otherwise, <c>false</c>.</returns>
		public static bool IsActive() { return Store.CurrentApp.LicenseInformation.IsActive; }

		/// <summary>
		/// Gets the license info for a product id
		/// </summary>
		/// <returns>The product license.</returns>
		/// <param name="a_ProductId">product identifier</param>
		public static ProductLicense GetProductLicense(string a_ProductId)
		{
			Store.ProductLicense license;
			if (!Store.CurrentApp.LicenseInformation.ProductLicenses.TryGetValue(a_ProductId, out license))
				return null;
			return new ProductLicense { IsActive = license.IsActive, IsConsumable = license.IsConsumable, ProductId = license.ProductId };
		}

		/// <summary>
		/// Creates a purchase request for the specified a_ProductId, and launches the marketplace to complete the purchase.
		/// </summary>
		/// <param name="a_ProductId">product identifier</param>
		public static async void RequestPurchase(string a_ProductId)
		{
			string reason = "The purchase of " + a_ProductId + " was not completed";
			try
			{
				await Store.CurrentApp.RequestProductPurchaseAsync(a_ProductId, false);
				ProductLicense license = GetProductLicense(a_ProductId);
				if (license != null && license.IsActive)
					reason = null;
			}
			catch (Exception e)
			{
				reason = e.Message;
			}
			if (reason == null)
			{
				if (OnIAPPurchaseSucceeded != null)
					OnIAPPurchaseSucceeded.Invoke(a_ProductId);
			}
			else if (OnIAPPurchaseFailed != null)
				OnIAPPurchaseFailed.Invoke (a_ProductId, reason);
		}

		/// <summary>
		/// Requests the product listing information asynchronous for a given product id.
		/// </summary>
		/// <param name="a_ProductId">product identifier</param>
		public static async void RequestProductListing(string a_ProductId)
		{
			ProductListing listing = null;
			string reason = "No product listing for " + a_ProductId;
			try
			{
				Store.ListingInformation information = await Store.CurrentApp.LoadListingInformationAsync();
				Store.ProductListing found;
				if (information.ProductListings.TryGetValue(a_ProductId, out found))
					listing = ProductListing.FromStore(found);
			}
			catch (Exception e)
			{
				reason = e.Message;
			}
			if (listing != null)
			{
				if (OnRetrieveProductListingSucceeded != null)
					OnRetrieveProductListingSucceeded.Invoke(a_ProductId, listing);
			}
			else if (OnRetrieveProductListingFailed != null)
				OnRetrieveProductListingFailed.Invoke (a_ProductId, reason);
		}

		/// <summary>
		/// Requests all product listings associated to this app to be returned.
		/// </summary>
		public static async void RequestAllProductListings()
		{
			List<ProductListing> listings;
			try
			{
				Store.ListingInformation information = await Store.CurrentApp.LoadListingInformationAsync();
				listings = information.ProductListings.Values.Select(ProductListing.FromStore).ToList();
			}
			catch (Exception e)
			{
				// Only the message string is passed, with no product id.
				if (OnRetrieveAllProductListingsFailed != null)
					OnRetrieveAllProductListingsFailed.Invoke(e.Message);
				return;
			}
			if (OnRetrieveAllProductListingsSucceeded != null)
				OnRetrieveAllProductListingsSucceeded.Invoke(listings);
		}

		//----------------------------------------
		// EVENTS
		//----------------------------------------
		
		/// <summary>
		/// Event to subscribe to to get notification when an IAP has failed to purchase correctly.
		/// </summary>
		public static event Action<string, string> OnIAPPurchaseFailed;

		/// <summary>
		/// Event to subscribe to to get notification when an IAP purchase was successful.
		/// </summary>
		public static event Action<string> OnIAPPurchaseSucceeded;
		
		/// <summary>
		/// Event to subscribe to to get notification when an attempt to retrieve product listing for one product has failed.
		/// </summary>
		public static event Action<string, string> OnRetrieveProductListingFailed;
		
		/// <summary>
		/// Event to subscribe to to get notification when retrieval of product listing for one product has succeeded..
		/// </summary>
		public static event Action<string, ProductListing> OnRetrieveProductListingSucceeded;
		
		/// <summary>
		/// Event to subscribe to to get notification when an attempt to retrieve product listing for all products has failed.
		/// </summary>
		public static event Action<string> OnRetrieveAllProductListingsFailed;
		
		/// <summary>
		/// Event to subscribe to to get notification when retrieval of product listing for all products has succeeded.
		/// </summary>
		public static event Action<List<ProductListing>> OnRetrieveAllProductListingsSucceeded;
	}
}
