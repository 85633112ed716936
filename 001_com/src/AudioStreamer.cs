/*
 * Loads sound add-on prefabs into the Fabric audio hierarchy once a player profile exists. The
 * LoadAddOns coroutine handles each config in turn: it waits for the add-on resource and the
 * Fabric root, then either hands the config to Sound for a later music refresh or applies it at
 * once. ApplyConfig instantiates the prefab, optionally replacing the Parent node, and registers
 * it under a key built from the names of the parent chain. GetGuids reports which asset ids this
 * component depends on.
 */
using System.Collections.Generic;
using Fabric;
using UnityEngine;
using com.torvinex.wolf.config;

public class AudioStreamer : GuidReferencer
{
	[System.Serializable]
	public class AddOnConfig {
		[SerializeField]
		public Transform Parent;
		[SerializeField]
		public string AddOnGuid;
		[SerializeField]
		public bool Replace;
		[SerializeField]
		public bool DoMusicRefresh;
	}

	[SerializeField]
	public AddOnConfig[] configs;

	private void Start()
	{
		StartCoroutine(LoadAddOns());
	}

	private System.Collections.IEnumerator LoadAddOns()
	{
		// Polls each frame, because feature flags and config are not usable until the profile is
		// loaded.
		while (!Session.HasProfile) {
			yield return null;
		}

		var soundAssetBundles = FeatureFlags.CheckFlag("soundAssetBundles", true);

		foreach (var loopConfig in configs) {
			if (loopConfig.Parent != null && !string.IsNullOrEmpty(loopConfig.AddOnGuid)) {
				var addOn = Config.GetUnityAssetById(loopConfig.AddOnGuid);
				if (addOn != null) {
					// With the "soundAssetBundles" flag off, only core add-ons are loaded.
					if (!soundAssetBundles && !addOn.IsCore()) {
						continue;
					}

					while (!ResourceLoader.Instance.IsLoaded(addOn.id)) {
						yield return null;
					}

					while (!Sound.FabricRoot) {
						yield return null;
					}

					if (loopConfig.DoMusicRefresh) {
						Sound.RegisterPendingMusicAddOn(loopConfig);
					}
					else {
						ApplyConfig(loopConfig);
					}
				}
			}
		}
	}

	/// <summary>
	/// Static so Sound can apply a deferred config after a music refresh.
	/// </summary>
	public static void ApplyConfig(AudioStreamer.AddOnConfig loopConfig) {
		var asset = Config.GetUnityAssetById(loopConfig.AddOnGuid);
		var prefab = (GameObject)ResourceLoader.Instance.Load(asset, true);

		if (prefab != null) {
			// With Replace set, the new instance takes Parent's place, so Parent's own parent
			// becomes the attachment point and the base of the key.
			var parent = loopConfig.Replace ? loopConfig.Parent.parent : loopConfig.Parent;
			var parentComponent = parent.GetComponent<Fabric.Component>();

			if (loopConfig.Replace) {
				// Unregisters the old Fabric component before its object is destroyed.
				var old = loopConfig.Parent.GetComponent<Fabric.Component>();
				if (old) {
					parentComponent.RemoveComponent(old);
				}
				Destroy(loopConfig.Parent.gameObject);
			}

			var instance = (GameObject)ResourceLoader.Instantiate(prefab);

			var root = Sound.FabricRoot.transform;
			var key = string.Empty;
			// Prepends ancestor names up to the Fabric root. For example, a root "Audio" > "Music"
			// > "Menu" chain with parent "Menu" gives the key "Audio_Music_Menu"; without the root
			// among the ancestors it runs to the top of the hierarchy.
			while (parent) {
				if(key.Length == 0) {
					key = parent.gameObject.name;
				}
				else {
					key = parent.gameObject.name + "_" + key;
				}
				if(parent == root) {
					break;
				}
				parent = parent.parent;
			}

			Sound.FabricRoot.LoadAsset(instance, key);
		}
	}

	public override List<string> GetGuids() {
		var retVal = new List<string>();
		foreach(var config in configs) {
			if(!string.IsNullOrEmpty(config.AddOnGuid)) {
				retVal.Add(config.AddOnGuid);
			}
		}
		return retVal;
	}
}
