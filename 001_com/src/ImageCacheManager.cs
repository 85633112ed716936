/*
 * Caches textures built from resource links as PNG files under the persistent data folder, keyed
 * by asset path and cacheVersion. IsEnabled gates all disk use and turns false in the editor, when
 * the useJpegCaching flag is off, or after a failed write. CacheImage reads an existing file or
 * builds the texture and writes it; ClearCache deletes the folder.
 */
using UnityEngine;
using System.IO;
using com.torvinex.wolf.config;

public static class ImageCacheManager
{
	public const string folderName = "ImgCache";
	
	/// <summary>
	/// Static, so once a failed write sets it, it stays set until the process restarts.
	/// </summary>
	private static bool ErrorDisabled = false;
	public static bool IsEnabled
	{
		get
		{
			if(ErrorDisabled)
				return false;
			if(Application.isEditor)
				return false;
			if(!FeatureFlags.CheckFlag("useJpegCaching"))
				return false;
			
			return true;
		}
	}
	
	public static string GetDataPath(string folder)
	{
		string dataPath = Application.persistentDataPath; 
		dataPath = Path.Combine(dataPath,folder);
		return dataPath;
	}
	
	public static void ClearCache()
	{
		if(!IsEnabled)
			return;
		
		string dataPath = GetDataPath(folderName);
		Logger.LogCh("asset","Clearing Cache Folder: "+dataPath);
		DirectoryInfo dInfo = new DirectoryInfo(dataPath);
		if(dInfo.Exists)
		{
			dInfo.Delete(true);
		}
	}
	
	public static Texture2D CacheImage(string guid, UnityAsset asset,ResourceLink link)
	{
		string assetPath = null;
		if(asset!=null)
		{
			assetPath = asset.path;
		}
		else
		{
			assetPath = guid;
		}
		// No asset, or a cacheVersion of zero or less, bypasses the disk and builds the texture
		// directly.
		if(!IsEnabled || asset == null || asset.cacheVersion <= 0)
		{
			return TextureUtils.CreateTexture2D(link,assetPath);
		}
		else
		{
			Texture2D tex;
			string dataPath = GetDataPath(folderName);
			DirectoryInfo dInfo = new DirectoryInfo(dataPath);
			if(!dInfo.Exists)
			{
				Logger.LogCh("asset","Creating Cache Folder: "+dataPath);
				dInfo.Create();
			}
			// Example: path "ui/bg.jpg" with cacheVersion 3 becomes "ui/bg_3" and is stored as
			// ".../ImgCache/ui/bg_3.png"; raising cacheVersion yields a new file name, so older
			// files are not read.
			assetPath = assetPath.Replace(".jpg",string.Format("_{0}",asset.cacheVersion));
			string assetLocalPath = string.Format("{0}/{1}.png",dataPath,assetPath);
			FileInfo fInfo = new FileInfo(assetLocalPath);
			if(fInfo.Exists)
			{
				Logger.LogCh("asset","Loading Cached Jpeg: "+assetLocalPath);
				byte[] pixelData = File.ReadAllBytes(assetLocalPath);
				// LoadImage replaces the 2x2 placeholder size with the image's own size.
				tex = new Texture2D(2,2);
				tex.LoadImage(pixelData);
			}
			else
			{
				Logger.LogCh("asset","Saving Cached Jpeg: "+assetLocalPath);
				tex = TextureUtils.CreateTexture2D(link,assetPath);
				byte[] pixelData = tex.EncodeToPNG();
				try
				{
					File.WriteAllBytes(assetLocalPath,pixelData);
				}
				catch(System.Exception e)
				{
					Logger.LogCh("asset","Unable to save Cached Jpeg, disabling caching this session: "+e.Message);
					// The texture is still returned; only later calls skip the disk.
					ErrorDisabled = true;
				}
			}
			return tex;
		}
	}
}
