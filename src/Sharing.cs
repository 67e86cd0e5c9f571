using System;
using Microsoft.Phone.Tasks;

namespace WP8Goodies
{
	/// <summary>
	/// Class to access sharing capabilities such as posting to the user's feeds, email, sms, etc.
	/// </summary>
	public static class Sharing
	{
		/// <summary>
		/// Shares a status update to the user's preferred social network, which is configured as part of the  user's profile.
		/// </summary>
		/// <param name="a_StatusUpdate">Status update.</param>
		public static void ShareStatusUpdate(string a_StatusUpdate)
		{
			new ShareStatusTask { Status = a_StatusUpdate }.Show();
		}

		/// <summary>
		/// Shares a specified link! This function launches an email compose window governed by the system's email application.
		/// </summary>
		/// <param name="a_Title">Title of the link (e.g. "Player unit stats!")</param>
		/// <param name="a_Message">Message of link (e.g. My super tank, "Dabster" levelled up!)</param>
		/// <param name="a_URL">a link (URL) to share a string like http://some.example/url</param>
		public static void ShareLink(string a_Title, string a_Message, string a_URL)
		{
			new ShareLinkTask { Title = a_Title, Message = a_Message, LinkUri = new Uri(a_URL) }.Show();
		}

		/// <summary>
		/// Composes the email with subject, body text, and list of recipients (inlcuding cc's and bcc's) prepopulated.
		/// The user can then modify whichever fields they wish before sending the email.
		/// </summary>
		/// <param name="a_Subject">Email subject.</param>
		/// <param name="a_Body">Email body.</param>
		/// <param name="a_To">List of recipients.</param>
		/// <param name="a_CC">CC list of recipients.</param>
		/// <param name="a_BCC">BCC List of recipients.</param>
		public static void ComposeEmail(string a_Subject, string a_Body, string a_To, string a_CC, string a_BCC)
		{
			new EmailComposeTask { Subject = a_Subject, Body = a_Body, To = a_To, Cc = a_CC, Bcc = a_BCC }.Show();
		}

		/// <summary>
		/// Composes an sms with prepopulated body and list of recipients.
		/// The user can then modify whichever fields they wish before sending the email.
		/// </summary>
		/// <param name="a_Body">Body.</param>
		/// <param name="a_To">List of recipients.</param>
		public static void ComposeSMS(string a_Body, string a_To)
		{
			new SmsComposeTask { Body = a_Body, To = a_To }.Show();
		}
	}
}
