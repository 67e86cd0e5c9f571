using System;
using System.IO;
using Xunit;

// The library's classes are static with static events, and the phone stand-in uses standard input and output.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WP8Goodies.Tests
{
	// Plays the user at the phone stand-in: types the given lines and returns what the phone showed.
	internal static class Phone
	{
		public static string Run(Action a_Call, string a_Typed = "")
		{
			TextReader input = Console.In;
			TextWriter output = Console.Out;
			StringWriter shown = new StringWriter();
			Console.SetIn(new StringReader(a_Typed));
			Console.SetOut(shown);
			try
			{
				a_Call();
			}
			finally
			{
				Console.SetIn(input);
				Console.SetOut(output);
			}
			return shown.ToString().TrimEnd();
		}
	}
}
