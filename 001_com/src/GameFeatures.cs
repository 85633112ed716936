public class GameFeatures
{
	private static FeatureFlags _instance;

	/// <summary>
	/// Created with field defaults on first access unless SetInstance ran earlier.
	/// </summary>
	public static FeatureFlags Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new FeatureFlags();
			}
			return _instance;
		}
	}

	/// <summary>
	/// A null argument is ignored and the current instance is kept.
	/// </summary>
	public static void SetInstance(FeatureFlags flags)
	{
		if (flags != null)
		{
			_instance = flags;
		}
	}

	private const string PREFS_KEY = "GameFeatures";

	/// <summary>
	/// Writes the current flags as JSON under the preset name (null counts as no name).
	/// </summary>
	public static void Save(string preset)
	{
		UnityEngine.PlayerPrefs.SetString(PREFS_KEY + preset, JsonFx.Json.JsonWriter.Serialize(Instance));
	}

	public static void Delete(string preset)
	{
		UnityEngine.PlayerPrefs.DeleteKey(PREFS_KEY + preset);
	}

	/// <summary>
	/// Replaces the current flags with a saved preset; false when nothing is saved under that name.
	/// </summary>
	public static bool Load(string preset)
	{
		string json = UnityEngine.PlayerPrefs.GetString(PREFS_KEY + preset, null);
		if (string.IsNullOrEmpty(json))
		{
			return false;
		}
		SetInstance(JsonFx.Json.JsonReader.Deserialize<FeatureFlags>(json));
		return true;
	}
}
