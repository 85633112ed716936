using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using com.torvinex.wolf.config;
using UnityEngine;
using StackTrace = System.Diagnostics.StackTrace;


public static class AppUtils
{

    /// <summary>
    /// Safe version of ElementAt(), clamps the index into [0, collection.Count) range
    /// </summary>
    public static T ElementAtClamped<T>(this ICollection<T> collection, int index)
    {
        return collection.ElementAt<T>(Mathf.Clamp(index, 0, collection.Count - 1));
    }
	
	public static T GetOrCreateStaticGameObject<T>(string gameObjectName) where T : Component
	{
		GameObject containerGO = GameObject.Find("/" + gameObjectName);
		T container = null; // keep in scope
		
		if (containerGO)
		{
			container = containerGO.GetComponent<T>();
		}
		else
		{
			containerGO = new GameObject(gameObjectName);
		}
		
		if (containerGO && !container)
		{
			container = containerGO.AddComponent<T>();
			GameObject.DontDestroyOnLoad(containerGO);		
		}
		
		return container;
	}

    public static void Destroy<T>(T obj) where T : Component
    {
        GameObject go = obj.gameObject;
        go.name = "_ZZ_Destroyed_" + go.name + "_ZZ_DESTROYED_";
        GameObject.Destroy(go);
    }
    
    public static Texture2D GenerateRandomTexture()
    {
        var tex = new Texture2D(128, 128);
        var finalColors = new Color32[tex.width * tex.height];
        var colors = new Color32[7];
        
        for (var i = 0; i < colors.Length; ++i)
        {
            colors[i] = new Color32((byte)UnityEngine.Random.Range(0x00, 0x100), (byte)UnityEngine.Random.Range(0x00, 0x100), (byte)UnityEngine.Random.Range(0x00, 0x100), (byte)UnityEngine.Random.Range(0x00, 0x100));
        }

        var cIndex = 0;
        for (uint x = 0; x < tex.width; ++x)
        {
            var xInd = ((x&1) << 6) + (x >> 1); 
            for (uint y = 0; y < tex.height; ++y)
            {
                var yInd = ((y&1) << 6) +(y >> 1);
                var c = colors[cIndex];
                cIndex = (cIndex + 1) % colors.Length;
                var newC = c;
                newC.r += colors[cIndex].r;
                newC.g += colors[cIndex].g;
                newC.b += colors[cIndex].b;
                newC.a += colors[cIndex].a;
                
                finalColors[(xInd << 7) + yInd] = newC;
                
                colors[cIndex] = newC;
            }
        }
        
        tex.SetPixels32(finalColors);
        tex.Apply();
        return tex;
    }

    public static void MarkNoICloud(string path)
    {
        #if UNITY_IOS && !UNITY_EDITOR
        UnityEngine.iOS.Device.SetNoBackupFlag(path);
        #endif
    }

    public static T GetElementAtLastPassedPredicate<T>(T[] elements, Predicate<T> predicate)
    {
        T lastElement = elements[0];
        foreach (T element in elements)
        {
            if (!predicate(element))
                break;

            lastElement = element;
        }

        return lastElement;
    }

    /// <summary>
    /// Returns element from a given array at a specific index from primary array.
    /// If the element is either outside the primary array bounds or null,
    /// bounds and null checks are performed on the backup array.
    /// </summary>
    public static T GetFromMainOrFallback<T>(IList<T> main, IList<T> fallback, int index) where T : class
    {
        T returnObj = null;

        if (index < main.Count)
            returnObj = main[index];

        if (returnObj == null && index < fallback.Count)
            returnObj = fallback[index];

        return returnObj;
    }

    /// <summary>
    /// Returns element from a given array at a specific index from primary array.
    /// If the element is either outside the primary array bounds or null,
    /// bounds and null checks are performed on the backup array.
    /// </summary>
    public static T GetFromMainOrFallback<T>(T[] main, T[] fallback, int index) where T : class
    {
        T returnObj = null;

        if (index < main.Length)
            returnObj = main[index];

        if (returnObj == null && index < fallback.Length)
            returnObj = fallback[index];

        return returnObj;
    }

    /// <summary>
    /// Checks if rate game link is not empty so we can display rate game button.
    /// </summary>
    public static bool HasRateGameURL()
    {
        return !string.IsNullOrEmpty(ConfigUtils.Resolve(Config.Globals.rateGameLink));
    }

    /// <summary>
    /// Opens external web browser with link to game page in AppStore / Play Store / WebPlayer site to allow for immediate app top charts boost.
    /// </summary>
    public static void GoToRateGameURL()
    {
        string rateLink = ConfigUtils.Resolve(Config.Globals.rateGameLink);
        if (!string.IsNullOrEmpty(rateLink))
            Application.OpenURL(rateLink);
    }

    /// <summary>
    /// Compares two version strings (S1.E1.A1.B1 format) and returns positive number if version2 is higher than version1.
    /// </summary>
    public static int CompareVersions(string version1str, string version2str)
    {
        int[] version1 = ParseVersion(version1str);
        int[] version2 = ParseVersion(version2str);

        for (int i = 0; i < version1.Length && i < version2.Length; i++)
        {
            int diff = version2[i] - version1[i];
            if (diff != 0)
                return diff;
        }

        // if equal up to the minimum amount of bits, the one with longer version is probably a version containing a prerelease version number of some kind
        // so theoretically version in this case is higher than the one with shorter version but the same version numbers (shorter one could be prerelease, but it would appear in CMS then making the one with higher version prerelease)
        // so the one with higher version is lower
        return version2.Length - version1.Length;
    }

    /// <summary>
    /// Converts string to array of integers using '.' as a delimiter.
    /// </summary>
    private static int[] ParseVersion(string versionStr)
    {
        return Array.ConvertAll<string, int>(versionStr.Trim().Split('.'), (string str) =>
        {
            int number;
            int.TryParse(str, out number);

            return number;
        });
    }

    public static string GetStackTrace(int skipFrames = 2)
    {            
        StringBuilder sb = new StringBuilder();
        StackTrace trace = new StackTrace(skipFrames);
        var frames = trace.GetFrames();

        foreach (StackFrame frame in frames)
        {
            MethodBase method = frame.GetMethod();
            sb.Append(method.DeclaringType.Name + ":" + method.Name + "|");
        }

        return sb.ToString();
    }
}
