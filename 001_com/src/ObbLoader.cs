using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Makes sure the main expansion (OBB) file exists. Load ends at once when the file is found or no
/// URL is set. Otherwise it downloads the file with WWW, polling every 0.2 seconds and reporting
/// progress. It writes the bytes to the expansion path and restarts the app through an Android
/// activity. The restart happens even after a download error, which goes to onError or, without a
/// handler, to the log.
/// </summary>
public static class ObbLoader {

	private const string MainObbUrl = "http://assets.wolf.example/obb/rivalkingdoms/main.1189000084.com.drarara.rivalkingdoms.obb";

	public static IEnumerator Load(System.Action<float> onProgress, System.Action<string> onError) {

		if (CheckForObbOnStart()) {
			yield break;
		}

		var mainPath = MainObbUrl; 
		// Get started on the OBB downloads
		WWW www = null;

		try {
			// Only the constructor call is guarded here. The polling and file writing below can
			// throw past this try.
			www = new WWW(mainPath);
		}
		catch (System.Exception e) {
			if (onError != null) {
				onError(e.Message);
			}
			else {
				Debug.LogError(e.Message);
			}
			yield break;
		}
        while (www == null || !www.isDone)
        {
            yield return new WaitForSeconds(0.2f);

            if (www != null)
            {
                // onProgress is called without a null check, unlike onError.
                onProgress(www.progress);
            }
		}

        if (www.error != null)
        {
            Debug.Log("www load obb error: " + www.error);
            if (onError != null)
            {
                onError(www.error);
            }
            else
            {
                Debug.LogError(www.error);
            }
        }
        else
        {
            //write bytes to the obb folder
            Directory.CreateDirectory(GooglePlayDownloader.GetExpansionFilePath());
			
			// Null bytes are logged and no file is written, but the restart below still runs.
			var obbFile = www.bytes;
			if(obbFile != null)
			{
            	File.WriteAllBytes (GooglePlayDownloader.GetPathForSavingOBB (), obbFile);
			}
			else
			{
				Debug.Log("load obb: Bytes were null");
			}
        }

        // Waits one second before the restart and three after, so the caller's code does not
        // resume straight away.
        yield return new WaitForSeconds(1);
        RestartGameAfterOBBDownload();
		yield return new WaitForSeconds(3);
    }

    static void RestartGameAfterOBBDownload()
    {
        //I'm not sure why we have a special intent thing here, something about the way google play intents handles OBB files.
        const int FLAG_ACTIVITY_NO_ANIMATION = 0x00010000;
        // The using block disposes the class handle. The Intent targets the restarter activity
        // with the no-animation flag.
        using(var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");   
            var unityIntent = new AndroidJavaObject("android.content.Intent", unityActivity, new AndroidJavaClass("com.torvinex.unity3d.obb_downloader.ObbDownloaderGameRestarterActivity"));
            unityIntent.Call<AndroidJavaObject>("addFlags", FLAG_ACTIVITY_NO_ANIMATION);
            unityActivity.Call("startActivity", unityIntent);

            // Any pending Java exception from these JNI calls is printed and cleared.
            if (AndroidJNI.ExceptionOccurred() != System.IntPtr.Zero)
            {
                AndroidJNI.ExceptionDescribe();
                AndroidJNI.ExceptionClear();
            }
        }
    }

	/// <summary>
	/// True means no download is needed: the URL is empty or GetMainOBBPath returned a path.
	/// </summary>
	static bool CheckForObbOnStart()
	{
        if(string.IsNullOrEmpty(MainObbUrl))
        {
            return true;
        }

		//see if we have the main OBB
		Debug.Log("Start Preloading Obb");
		var expPath = GooglePlayDownloader.GetExpansionFilePath();
		Debug.Log("Exp path: " + expPath);
		var mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
		Debug.Log("Main path: " + mainPath);
		var foundMainPath = mainPath != null;

		if (foundMainPath) {
            return true;
		}

		return false;
	}
}
