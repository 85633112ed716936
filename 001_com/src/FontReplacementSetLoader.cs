/*
 * Loads a custom font asset, first fetching its baked bundle unless that bundle is a core one,
 * then applies the FontReplacementSet component on the loaded object and calls the completion
 * callback.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using System.Collections;

public class FontReplacementSetLoader : MonoBehaviour
{
	public void Load(UnityAsset customFontAsset, System.Action completeCallback)
	{
		// The coroutine runs on the Session instance, so destroying this component does not stop
		// the load.
		Session.Instance.StartCoroutine(DownloadCustomFont(customFontAsset, completeCallback));
	}

	private IEnumerator DownloadCustomFont(UnityAsset customFontAsset, System.Action completeCallback)
	{
		if (!BundleLoader.IsBundleCore(customFontAsset.GetBakedBundle()))
		{
			yield return ResourceLoader.Instance.Bundles.LoadBundleWithDisplay(customFontAsset.GetBakedBundle().id, null);
		}

		if (ResourceLoader.Instance.IsLoaded(customFontAsset.id))
		{
			GameObject customFontObject = (GameObject) ResourceLoader.Instance.Load(customFontAsset, false);
			if (customFontObject != null)
			{
				FontReplacementSet replacementSet = customFontObject.GetComponent<FontReplacementSet>();
				replacementSet.Replace();
				completeCallback();
			}
		}
        else
		{
			completeCallback();
		}
	}
}
