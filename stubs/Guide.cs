// Stand-in for the phone's on-screen keyboard (Microsoft.Xna.Framework.GamerServices.Guide): writes the prompt as one line to standard output and reads what the user types as one line from standard input; an empty line keeps the default text, the end of input is the user backing out.
using System;
using System.Threading.Tasks;
using WindowsPhone;

namespace Microsoft.Xna.Framework
{
	public enum PlayerIndex
	{
		One
	}
}

namespace Microsoft.Xna.Framework.GamerServices
{
	public static class Guide
	{
		public static IAsyncResult BeginShowKeyboardInput(PlayerIndex a_Player, string a_Title, string a_Description, string a_DefaultText, AsyncCallback a_Callback, object a_State, bool a_UsePasswordMode)
		{
			Screen.Show("Keyboard", new { Title = a_Title, Description = a_Description, DefaultText = a_UsePasswordMode ? null : a_DefaultText, Password = a_UsePasswordMode });
			string typed = Screen.Read();
			TaskCompletionSource<string> input = new TaskCompletionSource<string>(a_State);
			input.SetResult(typed == "" ? a_DefaultText : typed);
			if (a_Callback != null)
				a_Callback.Invoke(input.Task);
			return input.Task;
		}

		public static string EndShowKeyboardInput(IAsyncResult a_Result)
		{
			return ((Task<string>)a_Result).Result;
		}
	}
}
