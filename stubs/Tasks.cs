// Stand-in for the phone's launchers (Microsoft.Phone.Tasks): Show() writes the launcher's name and each field that is set as one line to standard output, in place of the browser, marketplace or share screen.
using System;
using WindowsPhone;

namespace Microsoft.Phone.Tasks
{
	public enum MarketplaceContentType
	{
		Applications
	}

	public sealed class WebBrowserTask
	{
		public Uri Uri { get; set; }
		public void Show() { Screen.Show(this); }
	}

	public sealed class MarketplaceDetailTask
	{
		public string ContentIdentifier { get; set; }
		public MarketplaceContentType ContentType { get; set; }
		public void Show() { Screen.Show(this); }
	}

	public sealed class MarketplaceReviewTask
	{
		public void Show() { Screen.Show(this); }
	}

	public sealed class MarketplaceSearchTask
	{
		public string SearchTerms { get; set; }
		public MarketplaceContentType ContentType { get; set; }
		public void Show() { Screen.Show(this); }
	}

	public sealed class ShareStatusTask
	{
		public string Status { get; set; }
		public void Show() { Screen.Show(this); }
	}

	public sealed class ShareLinkTask
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public Uri LinkUri { get; set; }
		public void Show() { Screen.Show(this); }
	}

	public sealed class EmailComposeTask
	{
		public string Subject { get; set; }
		public string Body { get; set; }
		public string To { get; set; }
		public string Cc { get; set; }
		public string Bcc { get; set; }
		public void Show() { Screen.Show(this); }
	}

	public sealed class SmsComposeTask
	{
		public string Body { get; set; }
		public string To { get; set; }
		public void Show() { Screen.Show(this); }
	}
}
