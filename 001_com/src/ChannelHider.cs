/*
 * Tracks enabled hiders per channel in a shared static dictionary, with a set of instances for
 * each channel. Changed fires only when a channel gains its first hider or loses its last one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class ChannelHider : MonoBehaviour {

	[SerializeField]
	internal string channel;
	/// <summary>
	/// Each value is a HashSet&lt;ChannelHider&gt; stored as object and cast back on every read.
	/// </summary>
	static internal Dictionary<string, object> Hiders = new Dictionary<string, object>();

	public static event Action<string> Changed;

	void OnEnable () {
		object channelHiders;
		if(!Hiders.TryGetValue(channel, out channelHiders)) {
			channelHiders = new HashSet<ChannelHider>();
			Hiders.Add(channel, channelHiders);
			if(Changed != null) {
				Changed(channel);
			}
		}
		((HashSet<ChannelHider>)channelHiders).Add (this);
	}
	
	void OnDisable () {
		object channelHiders;
		if(Hiders.TryGetValue(channel, out channelHiders)) {
			var deleteHelper = (HashSet<ChannelHider>)channelHiders;
			deleteHelper.Remove (this);
			if (!deleteHelper.Any()) {
				Hiders.Remove (channel);
				if(Changed != null) {
					Changed(channel);
				}
			}
		}
		else {
			Debug.LogWarning("No hider channel found " + channel, this);
		}
	}
}
