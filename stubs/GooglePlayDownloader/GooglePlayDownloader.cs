// Stand-in for the Google Play expansion-file (OBB) plug-in: the game runs from no OBB, so, as on a desktop build, the main content is reported present in the game's own data folder.
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader
{
	/// <summary>The folder expansion files would be kept in.</summary>
	public static string GetExpansionFilePath()
	{
		return Path.Combine(Application.persistentDataPath, "obb");
	}

	/// <summary>Where the main content is: the game's data folder, so it is always present.</summary>
	public static string GetMainOBBPath(string expansionFilePath)
	{
		return Application.dataPath;
	}

	public static string GetPathForSavingOBB()
	{
		return Path.Combine(GetExpansionFilePath(), "main.obb");
	}
}
