// Stand-in for the Facebook SDK (Facebook.Unity), a sign-in service: it initialises, is never logged in, and every log-in or request answers cancelled through the callback passed.
using System.Collections.Generic;

namespace Facebook.Unity
{
	public enum HttpMethod
	{
		GET,
		POST,
		DELETE,
	}

	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}

	public interface ILoginResult : IResult
	{
		AccessToken AccessToken { get; }
	}

	public interface IGraphResult : IResult
	{
		IList<object> ResultList { get; }
	}

	public interface IAppRequestResult : IResult
	{
		string RequestID { get; }
		IEnumerable<string> To { get; }
	}

	public interface IAppLinkResult : IResult
	{
		string Url { get; }
		string TargetUrl { get; }
		string Ref { get; }
		IDictionary<string, object> Extras { get; }
	}

	public class AccessToken
	{
		public AccessToken(string tokenString, string userId)
		{
			TokenString = tokenString;
			UserId = userId;
		}

		/// <summary>The token of the logged-in user; no one is ever logged in here, so null.</summary>
		public static AccessToken CurrentAccessToken { get; internal set; }

		public string TokenString { get; private set; }
		public string UserId { get; private set; }
	}

	/// <summary>An answer the service gives without a server: cancelled, or carrying an error, with an empty result.</summary>
	internal class StandInResult : ILoginResult, IGraphResult, IAppRequestResult, IAppLinkResult
	{
		public StandInResult(bool cancelled, string error)
		{
			Cancelled = cancelled;
			Error = error;
			ResultDictionary = new Dictionary<string, object>();
			RawResult = cancelled ? "{\"cancelled\":true}" : "{}";
		}

		public string Error { get; private set; }
		public IDictionary<string, object> ResultDictionary { get; private set; }
		public string RawResult { get; private set; }
		public bool Cancelled { get; private set; }
		public AccessToken AccessToken { get { return null; } }
		public IList<object> ResultList { get { return new List<object>(); } }
		public string RequestID { get { return null; } }
		public IEnumerable<string> To { get { return new string[0]; } }
		public string Url { get { return null; } }
		public string TargetUrl { get { return null; } }
		public string Ref { get { return null; } }
		public IDictionary<string, object> Extras { get { return new Dictionary<string, object>(); } }
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		/// <summary>No one is ever logged in.</summary>
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) onInitComplete();
		}

		public static void ActivateApp() { }

		/// <summary>The log-in dialog cannot be shown: the answer is cancelled.</summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			if (callback != null) callback(new StandInResult(true, null));
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}

		/// <summary>Graph requests need a logged-in user: the answer carries an error.</summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			if (callback != null) callback(new StandInResult(false, "Not logged in"));
		}

		/// <summary>The request dialog cannot be shown: the answer is cancelled.</summary>
		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			if (callback != null) callback(new StandInResult(true, null));
		}

		/// <summary>The app was not opened from a link: the answer has no URL.</summary>
		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
		{
			if (callback != null) callback(new StandInResult(false, null));
		}

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { }

		public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null) { }
	}
}
