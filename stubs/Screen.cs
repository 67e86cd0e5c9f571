// Stand-in for the phone's screen and touch: what the phone would show is written as one line to standard output, with each field that is set; what the user would answer is read as one line from standard input.
using System;
using System.Collections;
using System.Linq;

namespace WindowsPhone
{
	internal static class Screen
	{
		public static void Show(object a_Shown)
		{
			Show(a_Shown.GetType().Name, a_Shown);
		}

		public static void Show(string a_Kind, object a_Fields)
		{
			var set = a_Fields.GetType().GetProperties()
				.Select(p => new { p.Name, Value = p.GetValue(a_Fields) })
				.Where(f => f.Value != null)
				.Select(f => f.Name + "=" + Format(f.Value));
			Console.Out.WriteLine(a_Kind + ": " + string.Join("; ", set));
		}

		public static string Read()
		{
			return Console.In.ReadLine();
		}

		private static string Format(object a_Value)
		{
			if (a_Value is Uri uri)
				return uri.OriginalString;
			if (a_Value is IEnumerable list && !(a_Value is string))
				return string.Join(", ", list.Cast<object>().Select(Format));
			return a_Value.ToString();
		}
	}
}
