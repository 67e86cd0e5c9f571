using System.Collections.Generic;
using Windows.Storage;

namespace WP8Goodies
{
	/// <summary>
	/// This class provides access to settings that will automatically roam between user's devices with the same window phone account id.
	/// Settings are automatically synchronized across devices when adding, deleting, or modifying any settings. Special care needs to
	/// be taken to properly handle to confilicting setting states on multiple devices.
	/// </summary>
	public static class RoamingSettings
	{
		/// <summary>
		/// Sets a float value using the key in the setting's store
		/// </summary>
		/// <param name="a_Key">key for this value</param>
		/// <param name="a_Value">float value to save</param>
		public static void SetFloat(string a_Key, float a_Value) { Values[a_Key] = a_Value; }

		/// <summary>
		/// Gets a float value using the key in the setting's store
		/// </summary>
		/// <param name="a_Key">key for this value</param>
		/// <param name="a_DefaultValue">default value to return if key does not exist</param>
		public static float GetFloat(string a_Key, float a_DefaultValue = 0.0f) { return Get(a_Key, a_DefaultValue); }

		/// <summary>
		/// Sets a int value using the key in the setting's store
		/// </summary>
		/// <param name="a_Key">key for this value</param>
		/// <param name="a_Value">int value to save</param>
		public static void SetInt(string a_Key, int a_Value) { Values[a_Key] = a_Value; }

		/// <summary>
		/// Gets a int value using the key in the setting's store
		/// </summary>
		/// <param name="a_Key">key for this value</param>
		/// <param name="a_DefaultValue">default value to return if key does not exist</param>
		public static int GetInt(string a_Key, int a_DefaultValue = 0) { return Get(a_Key, a_DefaultValue); }

		/// <summary>
		/// Sets a string value using the key in the setting's store
		/// </summary>
		/// <param name="a_Key">key for this value</param>
		/// <param name="a_Value">string value to save</param>
		public static void SetString(string a_Key, string a_Value) { Values[a_Key] = a_Value; }

		/// <summary>
		/// Gets a string value using the key in the setting's store
		/// </summary>
		/// <param name="a_Key">key for this value</param>
		/// <param name="a_DefaultValue">default value to return if key does not exist</param>
		public static string GetString(string a_Key, string a_DefaultValue = "") { return Get(a_Key, a_DefaultValue); }

		private static IDictionary<string, object> Values { get { return ApplicationData.Current.RoamingSettings.Values; } }

		private static T Get<T>(string a_Key, T a_DefaultValue)
		{
			object value;
			return Values.TryGetValue(a_Key, out value) ? (T)value : a_DefaultValue;
		}
	}
}
