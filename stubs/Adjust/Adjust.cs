// Stand-in for the Adjust attribution SDK (com.adjust.sdk): the component starts with the config its subclass makes; there is no server, so tracked events go nowhere.
using System.Collections.Generic;
using UnityEngine;

namespace com.adjust.sdk
{
	public enum AdjustEnvironment
	{
		Sandbox,
		Production,
	}

	public enum AdjustLogLevel
	{
		Verbose = 1,
		Debug,
		Info,
		Warn,
		Error,
		Assert,
		Suppress,
	}

	public class AdjustConfig
	{
		internal readonly string appToken;
		internal readonly AdjustEnvironment environment;
		internal AdjustLogLevel logLevel = AdjustLogLevel.Info;

		public AdjustConfig(string appToken, AdjustEnvironment environment)
		{
			this.appToken = appToken;
			this.environment = environment;
		}

		public void setLogLevel(AdjustLogLevel logLevel)
		{
			this.logLevel = logLevel;
		}
	}

	public class AdjustEvent
	{
		internal readonly string eventToken;
		internal double? revenue;
		internal string currency;
		internal readonly List<KeyValuePair<string, string>> callbackList = new List<KeyValuePair<string, string>>();

		public AdjustEvent(string eventToken)
		{
			this.eventToken = eventToken;
		}

		public void setRevenue(double amount, string currency)
		{
			revenue = amount;
			this.currency = currency;
		}

		public void addCallbackParameter(string key, string value)
		{
			callbackList.Add(new KeyValuePair<string, string>(key, value));
		}
	}

	/// <summary>The SDK's component (the game's Adjust derives from it): on Awake it starts with the subclass's config.</summary>
	public abstract class BaseAdjust : MonoBehaviour
	{
		static AdjustConfig startedConfig;

		protected abstract AdjustConfig CreateConfig();

		void Awake()
		{
			if (startedConfig != null) return;
			DontDestroyOnLoad(transform.gameObject);
			startedConfig = CreateConfig();
		}

		/// <summary>Events tracked before the SDK starts are dropped, as the SDK does; a verbose log shows the others.</summary>
		public static void trackEvent(AdjustEvent adjustEvent)
		{
			if (startedConfig == null || adjustEvent == null || string.IsNullOrEmpty(adjustEvent.eventToken)) return;
			if (startedConfig.logLevel == AdjustLogLevel.Verbose)
				Debug.Log("Adjust: event " + adjustEvent.eventToken + (adjustEvent.revenue.HasValue ? " revenue " + adjustEvent.revenue + " " + adjustEvent.currency : ""));
		}
	}
}
