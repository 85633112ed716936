// Stand-in for the IGAWorks AdBrix plug-in for Android (IgaworksUnityPluginAOS): session and event calls do nothing; asked for its tracking parameter it answers 0, no campaign conversion.
public static class IgaworksUnityPluginAOS
{
	public delegate void callbackGetTrackingParameter(int conversionKey, string subConversionKey);

	/// <summary>Called with the conversion key once the plug-in has one.</summary>
	public static callbackGetTrackingParameter OnGetTrackingParameter;

	public static void InitPlugin() { }

	public static class Common
	{
		public static void startApplication() { }
		public static void startSession() { }
		public static void endSession() { }
		public static void setUserId(string userId) { }
	}

	public static class Adbrix
	{
		public static void firstTimeExperience(string name) { }
		public static void firstTimeExperience(string name, string param) { }
		public static void retention(string name) { }
		public static void retention(string name, string param) { }
		public static void setAge(int age) { }
		public static void setGender(int gender) { }

		/// <summary>There is no install campaign: the answer is conversion key 0.</summary>
		public static void getTrackingParameter()
		{
			if (OnGetTrackingParameter != null) OnGetTrackingParameter(0, null);
		}
	}
}
