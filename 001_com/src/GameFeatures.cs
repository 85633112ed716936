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
}
