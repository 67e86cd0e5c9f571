// Stand-in for the phone's message box (System.Windows.MessageBox): writes the caption, the text and the buttons offered as one line to standard output and reads the pressed button as one line from standard input; "Cancel" where it is offered, or the end of input (the back key), cancels, any other line is OK.
using WindowsPhone;

namespace System.Windows
{
	public enum MessageBoxButton
	{
		OK,
		OKCancel
	}

	public enum MessageBoxResult
	{
		OK,
		Cancel
	}

	public static class MessageBox
	{
		public static MessageBoxResult Show(string a_MessageBoxText, string a_Caption, MessageBoxButton a_Button)
		{
			Screen.Show("MessageBox", new { Caption = a_Caption, Text = a_MessageBoxText, Buttons = a_Button });
			string pressed = Screen.Read();
			if (pressed == null || (pressed == "Cancel" && a_Button == MessageBoxButton.OKCancel))
				return MessageBoxResult.Cancel;
			return MessageBoxResult.OK;
		}
	}
}
