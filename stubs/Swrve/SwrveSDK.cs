// Stand-in for the Swrve analytics SDK: it initialises and queues the events, purchases and user updates it is given; there is no server, so sending empties the queue.
using System.Collections.Generic;
using UnityEngine;

namespace Swrve
{
	public class SwrveConfig
	{
		public string UserId;
		public string AppVersion;
		public bool AutoDownloadCampaignsAndResources = true;
		public bool PushNotificationEnabled = false;
		public bool TalkEnabled = true;
	}

	public static class SwrveLog
	{
		public enum LogLevel
		{
			Verbose,
			Info,
			Warning,
			Error,
			Disabled,
		}

		public static LogLevel Level = LogLevel.Verbose;

		internal static void Log(object message)
		{
			if (Level <= LogLevel.Info) Debug.Log(message);
		}
	}

	public class SwrveSDK
	{
		/// <summary>Events waiting to be sent, as "type name" lines with their payload.</summary>
		readonly List<KeyValuePair<string, Dictionary<string, string>>> eventQueue = new List<KeyValuePair<string, Dictionary<string, string>>>();

		SwrveConfig config;
		string userId;
		string registrationId;

		public bool Initialised { get; private set; }

		public void Init(MonoBehaviour container, int appId, string apiKey, SwrveConfig config)
		{
			this.config = config ?? new SwrveConfig();
			userId = this.config.UserId;
			Initialised = true;
			SwrveLog.Log("Swrve initialised for app " + appId + ", user " + userId);
		}

		public void UpdateUserId(string userId)
		{
			this.userId = userId;
			if (config != null) config.UserId = userId;
		}

		public void NamedEvent(string name, Dictionary<string, string> payload = null)
		{
			Queue("event " + name, payload);
		}

		public void Purchase(string item, string currency, int cost, int quantity)
		{
			Queue("purchase " + item, new Dictionary<string, string>
			{
				{ "currency", currency },
				{ "cost", cost.ToString() },
				{ "quantity", quantity.ToString() },
			});
		}

		public void UserUpdate(Dictionary<string, string> attributes)
		{
			Queue("user", attributes);
		}

		public void RegistrationIdReceived(string registrationId)
		{
			this.registrationId = registrationId;
		}

		/// <summary>There is no server to send to: the queue is emptied.</summary>
		public void SendQueuedEvents()
		{
			eventQueue.Clear();
		}

		public void OnSwrvePause()
		{
			SendQueuedEvents();
		}

		public void OnSwrveResume() { }

		public void OnSwrveDestroy()
		{
			SendQueuedEvents();
			Initialised = false;
		}

		void Queue(string name, Dictionary<string, string> payload)
		{
			if (!Initialised) return;
			eventQueue.Add(new KeyValuePair<string, Dictionary<string, string>>(name,
				payload != null ? new Dictionary<string, string>(payload) : new Dictionary<string, string>()));
		}
	}
}
