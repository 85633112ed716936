using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads images by URL once and keeps the textures for the session. A URL with a version is
/// a different image from the same URL with another version. Callers waiting on a download that
/// is already running are called back when it finishes.
/// </summary>
public class CachedURLImageLoader : MonoBehaviour
{
	private static CachedURLImageLoader instance;

	private readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
	private readonly Dictionary<string, PendingLoad> pending = new Dictionary<string, PendingLoad>();

	private class PendingLoad
	{
		public Action<string> Loaded;
		public Action<string> Failed;
	}

	public static CachedURLImageLoader Instance
	{
		get
		{
			if (instance == null)
			{
				instance = AppUtils.GetOrCreateStaticGameObject<CachedURLImageLoader>("CachedURLImageLoader");
			}
			return instance;
		}
	}

	public bool IsLoaded(string url, int version = 0)
	{
		return textures.ContainsKey(Key(url, version));
	}

	/// <summary>
	/// Null until the image has been loaded.
	/// </summary>
	public Texture2D GetTexture(string url, int version = 0)
	{
		Texture2D texture;
		textures.TryGetValue(Key(url, version), out texture);
		return texture;
	}

	/// <summary>
	/// Calls loaded with the URL once the texture is available (at once when it already is), or
	/// failed with the error when the download fails.
	/// </summary>
	public void Load(string url, Action<string> loaded, int version = 0, Action<string> failed = null)
	{
		if (string.IsNullOrEmpty(url))
		{
			if (failed != null)
			{
				failed("empty url");
			}
			return;
		}

		string key = Key(url, version);
		if (textures.ContainsKey(key))
		{
			if (loaded != null)
			{
				loaded(url);
			}
			return;
		}

		PendingLoad load;
		if (pending.TryGetValue(key, out load))
		{
			load.Loaded += loaded;
			load.Failed += failed;
			return;
		}

		load = new PendingLoad { Loaded = loaded, Failed = failed };
		pending.Add(key, load);
		StartCoroutine(Download(url, key, load));
	}

	/// <summary>
	/// For a coroutine to wait on: ends when the image is loaded or its download has failed.
	/// </summary>
	public Coroutine LoadCoroutine(string url, int version = 0)
	{
		return StartCoroutine(WaitForLoad(url, version));
	}

	private IEnumerator WaitForLoad(string url, int version)
	{
		bool done = false;
		Load(url, u => done = true, version, e => done = true);
		while (!done)
		{
			yield return null;
		}
	}

	private IEnumerator Download(string url, string key, PendingLoad load)
	{
		WWW result = null;
		yield return StartCoroutine(WWWHelper.Download(url, www => result = www));

		pending.Remove(key);
		Texture2D texture = (result != null && string.IsNullOrEmpty(result.error)) ? result.texture : null;
		if (texture != null)
		{
			textures[key] = texture;
			if (load.Loaded != null)
			{
				load.Loaded(url);
			}
		}
		else
		{
			string error = result != null ? result.error : "no response";
			Logger.WarnCh("asset", "Image download failed: " + url + " " + error);
			if (load.Failed != null)
			{
				load.Failed(error);
			}
		}
	}

	private static string Key(string url, int version)
	{
		return version == 0 ? url : url + "#" + version;
	}
}
