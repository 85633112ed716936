/// <summary>
/// Keeps one shared store of relic war states keyed by relic id, filled from server replies. Both
/// fetch methods send a request whose callback writes each non-null state into the store before
/// passing the reply on to the caller's callback, and flushImmediate asks the network to send at
/// once. GetCachedRelicWarState reads the store without any request.
/// </summary>
public class RelicCache
{
	private System.Collections.Generic.Dictionary<string, com.torvinex.wolf.model.RelicWarStateTO> relicCache = new System.Collections.Generic.Dictionary<string, com.torvinex.wolf.model.RelicWarStateTO>();

	private static RelicCache instance = null;

	public static RelicCache Instance {
		get{
			if (instance == null)
			{
				instance = new RelicCache();
			}
			
			return instance;
		}
	}

	/// <summary>
	/// Returns whatever is cached once the request is sent, which may be older than the reply later
	/// handed to result, or null if nothing is stored for that id.
	/// </summary>
	public com.torvinex.wolf.model.RelicWarStateTO GetRelicWarState(string relicId, System.Action<com.torvinex.wolf.model.RelicWarStateTO> result, bool flushImmediate = false)
	{
		// Get the latest relic state from the server
		comms.GetRelicWarStateCommand.GetRelicWarState(relicId,
		delegate(com.torvinex.wolf.model.RelicWarStateTO rws)
		{
			if (instance == null)
			{
				return;
			}

			AddToCache(relicId, rws);

			if (result != null) 
			{
				result(rws);
			}
		});

		if (flushImmediate)
		{
			Session.Instance.Network.FlushASAP();
		}

		// Return the cached value
		return GetCachedRelicWarState(relicId);
	}

	public void GetAllRelicWarStates(System.Action<com.torvinex.wolf.model.RelicWarStateTO[]> result, bool flushImmediate = false)
	{
		comms.GetAllRelicWarsStateCommand.GetAllRelicWarsState(
		        delegate(com.torvinex.wolf.model.RelicWarStateTO[] relics)
		{
			if (instance == null)
			{
				return;
			}

			if (relics != null)
			{
				// Null entries are skipped here but still reach the caller in the unchanged array.
				for (int i = 0; i < relics.Length; i++)
				{
					if (relics [i] != null)
					{
						AddToCache(relics[i].relicId, relics[i]);
					}
				}
			}

			if (result != null) 
			{
				result(relics);
			}
		});

		if (flushImmediate)
		{
			Session.Instance.Network.FlushASAP();
		}
	}

	public com.torvinex.wolf.model.RelicWarStateTO GetCachedRelicWarState(string relicId)
	{
		if (relicCache != null && !string.IsNullOrEmpty(relicId))
		{
			if (relicCache.ContainsKey(relicId))
			{
				return relicCache[relicId];
			}
		}

		return null;
	}

	/// <summary>
	/// Null states are ignored, so an earlier cached state for that id is kept.
	/// </summary>
	private void AddToCache(string relicId, com.torvinex.wolf.model.RelicWarStateTO relicWarState)
	{
		if (relicWarState != null && relicCache != null)
		{
			if (relicCache.ContainsKey(relicId))
			{
				relicCache[relicId] = relicWarState;
			}
			else
			{
				relicCache.Add(relicId, relicWarState);
			}
		}
	}
}
