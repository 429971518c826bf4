using NativeSdk;

namespace ElviLix
{
	/// <summary>
	/// The game's bridge to the native SDK plug-in. Requests go out as JSON envelopes
	/// {"eventName":..., "eventData":...}; values are read and written by key. The native side
	/// answers later by sending proxyToGame(json) to the SDK GameObject.
	/// </summary>
	public static class SDKProxyManager
	{
		/// <summary>Loads the plug-in before the first scene.</summary>
		public static void Initialize()
		{
			SdkPlugin.Initialize();
		}

		public static void Send(string json)
		{
			SdkPlugin.Send(json);
		}

		public static void Send(JsonObject json)
		{
			Send(json.Serialize());
		}

		public static void Set(string key, string value)
		{
			SdkPlugin.Set(key, value);
		}

		public static string Get(string key)
		{
			return Get(key, string.Empty);
		}

		public static string Get(string key, string arg)
		{
			string value = SdkPlugin.Get(key, arg);
			return value == null ? string.Empty : value;
		}
	}
}
