// Stand-in for the phone's roaming settings (Windows.Storage): a key to value dictionary held in memory for the run; roaming between a user's devices belongs to the phone's account and is not rebuilt.
using System.Collections.Generic;

namespace Windows.Storage
{
	public sealed class ApplicationData
	{
		public static ApplicationData Current { get; } = new ApplicationData();
		public ApplicationDataContainer RoamingSettings { get; } = new ApplicationDataContainer();
	}

	public sealed class ApplicationDataContainer
	{
		public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
	}
}
