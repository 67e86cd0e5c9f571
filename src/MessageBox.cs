using System;

namespace WP8Goodies
{
	/// <summary>
	/// This class enables you to create and show message boxes.
	/// </summary>
	public static class MessageBox
	{
		/// <summary>
		/// Shows the message box with message text, caption and cancel button specified. The captions and message box will wrap as needed.
		/// </summary>
		/// <param name="a_MessageBoxText">Message box text.</param>
		/// <param name="a_Caption">Caption text.</param>
		/// <param name="a_ShowCancelButton">Show cancel button, othwerwise only one button is shown.</param>
		public static void Show(string a_MessageBoxText, string a_Caption, bool a_ShowCancelButton)
		{
			System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(a_MessageBoxText, a_Caption,
				a_ShowCancelButton ? System.Windows.MessageBoxButton.OKCancel : System.Windows.MessageBoxButton.OK);
			if (OnMessageBoxButtonSelected != null)
				OnMessageBoxButtonSelected.Invoke(result == System.Windows.MessageBoxResult.OK);
		}

		//----------------------------------------
		// EVENTS
		//----------------------------------------
		
		/// <summary>
		/// Event that is fired when the user presses a button in a message box.
		/// </summary>
		public static event Action<bool> OnMessageBoxButtonSelected;
	}
}
