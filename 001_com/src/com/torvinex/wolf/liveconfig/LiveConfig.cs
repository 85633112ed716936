/*
 * Holds live configuration as a Raksha database: nine arrays of event, chest, project, theme,
 * reward and bundle entries, version and revision metadata, and two optional nested configs.
 * ReadKey fills fields from numbered keys, and Write emits the same keys while leaving out null
 * arrays, empty strings, zero counters and null nested objects. Each array has its own lazily
 * built ArrayByIdCache and a pair of methods: one resolves a single id and the other maps an id
 * array to entries in the same order. AncientCurrencyDrop and BoostCurrencyDrop are small items
 * that read and write their keys in the same way.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf;
using raksha;

namespace com.torvinex.wolf.liveconfig
{
	public class LiveConfig : RakshaDatabase
	{
		/// <summary>
		/// Arrays start empty rather than null so the lookup methods can take Length before any
		/// data is read. The numeric fields start at zero, which Write treats as absent.
		/// </summary>
		public LiveConfig() : base()
		{
			this.resourceDropEvents = new ResourceDropEvent[0];
			this.shopChests = new ShopChestConfig[0];
			this.temporaryAllianceProjects = new TemporaryAllianceProject[0];
			this.leaderboardEvents = new LeaderboardEvent[0];
			this.pointsEvents = new PointsEvent[0];
			this.timedThemes = new TimedTheme[0];
			this.guardianRewards = new GuardianRewardConfig[0];
			this.arenaSeasons = new PointsEvent[0];
			this.liveTimeLimitedBundles = new LiveTimeLimitedBundle[0];
			this.revision = 0L;
			this.version = string.Empty;
			this.maxSecondsToApplyConfig = 0L;
			this.publishTimestamp = 0L;
			this.guardianModeLiveConfig = null;
			this.featureConfig = null;
		}

		// Non protocol fields
		private ArrayByIdCache resourceDropEventsById;
		/// <summary>
		/// Returns the entry whose id matches, or null for a null id or no match. The cache is
		/// built on the first call and rebuilt when it is missing or IsValidFor rejects the current
		/// array, so a newly assigned resourceDropEvents array is seen on the next call. Null
		/// elements are skipped while the map is filled.
		/// </summary>
		public ResourceDropEvent GetResourceDropEventById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.resourceDropEventsById == null || !this.resourceDropEventsById.IsValidFor(this.resourceDropEvents))
				{
					this.resourceDropEventsById = new ArrayByIdCache(this.resourceDropEvents, this.resourceDropEvents.Length);
					foreach (ResourceDropEvent t in this.resourceDropEvents)
					{
						if (t != null)
						{
							this.resourceDropEventsById[t.id] = t;
						}
					}
				}

				this.resourceDropEventsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as ResourceDropEvent;
		}

		/// <summary>
		/// The result keeps the order and length of ids, with a null slot for an unknown or null
		/// id. For example, {"e1","none"} with only e1 present yields {e1, null}. A null ids array
		/// throws.
		/// </summary>
		public ResourceDropEvent[] GetResourceDropEventsList(string[] ids)
		{
			int n = ids.Length;
			ResourceDropEvent[] ans = new ResourceDropEvent[n];
			for (n--; n >= 0; n--) ans[n] = this.GetResourceDropEventById(ids[n]);
			return ans;
		}

		private ArrayByIdCache shopChestsById;
		/// <summary>
		/// Same pattern as GetResourceDropEventById, over shopChests with its own cache field.
		/// </summary>
		public ShopChestConfig GetShopChestById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.shopChestsById == null || !this.shopChestsById.IsValidFor(this.shopChests))
				{
					this.shopChestsById = new ArrayByIdCache(this.shopChests, this.shopChests.Length);
					foreach (ShopChestConfig t in this.shopChests)
					{
						if (t != null)
						{
							this.shopChestsById[t.id] = t;
						}
					}
				}

				this.shopChestsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as ShopChestConfig;
		}

		/// <summary>
		/// Filled from the last index down, so each position matches the id at the same index in
		/// ids.
		/// </summary>
		public ShopChestConfig[] GetShopChestsList(string[] ids)
		{
			int n = ids.Length;
			ShopChestConfig[] ans = new ShopChestConfig[n];
			for (n--; n >= 0; n--) ans[n] = this.GetShopChestById(ids[n]);
			return ans;
		}

		private ArrayByIdCache temporaryAllianceProjectsById;
		/// <summary>
		/// Same lazy lookup, over temporaryAllianceProjects; the cache is rebuilt when that array
		/// is replaced.
		/// </summary>
		public TemporaryAllianceProject GetTemporaryAllianceProjectById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.temporaryAllianceProjectsById == null || !this.temporaryAllianceProjectsById.IsValidFor(this.temporaryAllianceProjects))
				{
					this.temporaryAllianceProjectsById = new ArrayByIdCache(this.temporaryAllianceProjects, this.temporaryAllianceProjects.Length);
					foreach (TemporaryAllianceProject t in this.temporaryAllianceProjects)
					{
						if (t != null)
						{
							this.temporaryAllianceProjectsById[t.id] = t;
						}
					}
				}

				this.temporaryAllianceProjectsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as TemporaryAllianceProject;
		}

		public TemporaryAllianceProject[] GetTemporaryAllianceProjectsList(string[] ids)
		{
			int n = ids.Length;
			TemporaryAllianceProject[] ans = new TemporaryAllianceProject[n];
			for (n--; n >= 0; n--) ans[n] = this.GetTemporaryAllianceProjectById(ids[n]);
			return ans;
		}

		private ArrayByIdCache leaderboardEventsById;
		/// <summary>
		/// Same lazy lookup, over leaderboardEvents with its own cache field.
		/// </summary>
		public LeaderboardEvent GetLeaderboardEventById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.leaderboardEventsById == null || !this.leaderboardEventsById.IsValidFor(this.leaderboardEvents))
				{
					this.leaderboardEventsById = new ArrayByIdCache(this.leaderboardEvents, this.leaderboardEvents.Length);
					foreach (LeaderboardEvent t in this.leaderboardEvents)
					{
						if (t != null)
						{
							this.leaderboardEventsById[t.id] = t;
						}
					}
				}

				this.leaderboardEventsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as LeaderboardEvent;
		}

		public LeaderboardEvent[] GetLeaderboardEventsList(string[] ids)
		{
			int n = ids.Length;
			LeaderboardEvent[] ans = new LeaderboardEvent[n];
			for (n--; n >= 0; n--) ans[n] = this.GetLeaderboardEventById(ids[n]);
			return ans;
		}

		private ArrayByIdCache pointsEventsById;
		/// <summary>
		/// Looks up only in pointsEvents; entries in arenaSeasons, although of the same type, are
		/// not found here.
		/// </summary>
		public PointsEvent GetPointsEventById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.pointsEventsById == null || !this.pointsEventsById.IsValidFor(this.pointsEvents))
				{
					this.pointsEventsById = new ArrayByIdCache(this.pointsEvents, this.pointsEvents.Length);
					foreach (PointsEvent t in this.pointsEvents)
					{
						if (t != null)
						{
							this.pointsEventsById[t.id] = t;
						}
					}
				}

				this.pointsEventsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as PointsEvent;
		}

		public PointsEvent[] GetPointsEventsList(string[] ids)
		{
			int n = ids.Length;
			PointsEvent[] ans = new PointsEvent[n];
			for (n--; n >= 0; n--) ans[n] = this.GetPointsEventById(ids[n]);
			return ans;
		}

		private ArrayByIdCache timedThemesById;
		/// <summary>
		/// Same lazy lookup, over timedThemes with its own cache field.
		/// </summary>
		public TimedTheme GetTimedThemeById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.timedThemesById == null || !this.timedThemesById.IsValidFor(this.timedThemes))
				{
					this.timedThemesById = new ArrayByIdCache(this.timedThemes, this.timedThemes.Length);
					foreach (TimedTheme t in this.timedThemes)
					{
						if (t != null)
						{
							this.timedThemesById[t.id] = t;
						}
					}
				}

				this.timedThemesById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as TimedTheme;
		}

		public TimedTheme[] GetTimedThemesList(string[] ids)
		{
			int n = ids.Length;
			TimedTheme[] ans = new TimedTheme[n];
			for (n--; n >= 0; n--) ans[n] = this.GetTimedThemeById(ids[n]);
			return ans;
		}

		private ArrayByIdCache guardianRewardsById;
		/// <summary>
		/// Same lazy lookup, over guardianRewards with its own cache field.
		/// </summary>
		public GuardianRewardConfig GetGuardianRewardById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.guardianRewardsById == null || !this.guardianRewardsById.IsValidFor(this.guardianRewards))
				{
					this.guardianRewardsById = new ArrayByIdCache(this.guardianRewards, this.guardianRewards.Length);
					foreach (GuardianRewardConfig t in this.guardianRewards)
					{
						if (t != null)
						{
							this.guardianRewardsById[t.id] = t;
						}
					}
				}

				this.guardianRewardsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as GuardianRewardConfig;
		}

		public GuardianRewardConfig[] GetGuardianRewardsList(string[] ids)
		{
			int n = ids.Length;
			GuardianRewardConfig[] ans = new GuardianRewardConfig[n];
			for (n--; n >= 0; n--) ans[n] = this.GetGuardianRewardById(ids[n]);
			return ans;
		}

		private ArrayByIdCache arenaSeasonsById;
		/// <summary>
		/// Looks up in arenaSeasons, not pointsEvents. Both arrays hold PointsEvent items but keep
		/// separate caches, so an id that appears in only one array is found only by that array's
		/// method.
		/// </summary>
		public PointsEvent GetArenaSeasonById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.arenaSeasonsById == null || !this.arenaSeasonsById.IsValidFor(this.arenaSeasons))
				{
					this.arenaSeasonsById = new ArrayByIdCache(this.arenaSeasons, this.arenaSeasons.Length);
					foreach (PointsEvent t in this.arenaSeasons)
					{
						if (t != null)
						{
							this.arenaSeasonsById[t.id] = t;
						}
					}
				}

				this.arenaSeasonsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as PointsEvent;
		}

		public PointsEvent[] GetArenaSeasonsList(string[] ids)
		{
			int n = ids.Length;
			PointsEvent[] ans = new PointsEvent[n];
			for (n--; n >= 0; n--) ans[n] = this.GetArenaSeasonById(ids[n]);
			return ans;
		}

		private ArrayByIdCache liveTimeLimitedBundlesById;
		/// <summary>
		/// Same lazy lookup, over liveTimeLimitedBundles with its own cache field.
		/// </summary>
		public LiveTimeLimitedBundle GetLiveTimeLimitedBundleById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.liveTimeLimitedBundlesById == null || !this.liveTimeLimitedBundlesById.IsValidFor(this.liveTimeLimitedBundles))
				{
					this.liveTimeLimitedBundlesById = new ArrayByIdCache(this.liveTimeLimitedBundles, this.liveTimeLimitedBundles.Length);
					foreach (LiveTimeLimitedBundle t in this.liveTimeLimitedBundles)
					{
						if (t != null)
						{
							this.liveTimeLimitedBundlesById[t.id] = t;
						}
					}
				}

				this.liveTimeLimitedBundlesById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as LiveTimeLimitedBundle;
		}

		public LiveTimeLimitedBundle[] GetLiveTimeLimitedBundlesList(string[] ids)
		{
			int n = ids.Length;
			LiveTimeLimitedBundle[] ans = new LiveTimeLimitedBundle[n];
			for (n--; n >= 0; n--) ans[n] = this.GetLiveTimeLimitedBundleById(ids[n]);
			return ans;
		}

		// Actual data
		public ResourceDropEvent[] resourceDropEvents;
		public ShopChestConfig[] shopChests;
		public TemporaryAllianceProject[] temporaryAllianceProjects;
		public LeaderboardEvent[] leaderboardEvents;
		public PointsEvent[] pointsEvents;
		public TimedTheme[] timedThemes;
		public GuardianRewardConfig[] guardianRewards;
		/// <summary>
		/// Reuses the PointsEvent type, but is read and written under key 9, separately from
		/// pointsEvents at key 6.
		/// </summary>
		public PointsEvent[] arenaSeasons;
		public LiveTimeLimitedBundle[] liveTimeLimitedBundles;
		/** Version indicator for this configuration. Not sent down. Stored in Cache together with this configuration.*/
		[DefaultValue("")]
		public string version;
		/** Monotonically advancing revision counter for this config. Is sent down to client to indicate config version. */
		[DefaultValue(0f)]
		public ulong revision;
		/** The server will wait for this number of seconds before forcing this config into the client if it hasn't already applied it. */
		[DefaultValue(0f)]
		public ulong maxSecondsToApplyConfig;
		/** When this config was published to the server on LC backend. */
		[DefaultValue(0f)]
		public ulong publishTimestamp;
		[DefaultValue(null)]
		public GuardianModeLiveConfig guardianModeLiveConfig;
		[DefaultValue(null)]
		public FeatureConfig featureConfig;

		// Raksha overrides
		public override string GetVersion()
		{
			return version;
		}

		public override void SetVersion(string ver)
		{
			this.version = ver;
		}

		/// <summary>
		/// Keys 1 to 10 carry the arrays and keys 100 to 105 carry the scalar and nested fields.
		/// Key 3 has no case, so, like any unrecognised key, it is skipped instead of failing the
		/// read.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.resourceDropEvents = (ResourceDropEvent[])_input.ReadObjects(typeof(ResourceDropEvent));
				break;
			case 2:
				this.shopChests = (ShopChestConfig[])_input.ReadObjects(typeof(ShopChestConfig));
				break;
			case 4:
				this.temporaryAllianceProjects = (TemporaryAllianceProject[])_input.ReadObjects(typeof(TemporaryAllianceProject));
				break;
			case 5:
				this.leaderboardEvents = (LeaderboardEvent[])_input.ReadObjects(typeof(LeaderboardEvent));
				break;
			case 6:
				this.pointsEvents = (PointsEvent[])_input.ReadObjects(typeof(PointsEvent));
				break;
			case 7:
				this.timedThemes = (TimedTheme[])_input.ReadObjects(typeof(TimedTheme));
				break;
			case 8:
				this.guardianRewards = (GuardianRewardConfig[])_input.ReadObjects(typeof(GuardianRewardConfig));
				break;
			case 9:
				this.arenaSeasons = (PointsEvent[])_input.ReadObjects(typeof(PointsEvent));
				break;
			case 10:
				this.liveTimeLimitedBundles = (LiveTimeLimitedBundle[])_input.ReadObjects(typeof(LiveTimeLimitedBundle));
				break;
			case 100:
				this.version = _input.ReadString();
				break;
			case 101:
				// Read as unsigned 64-bit values; Write emits these fields only when they are
				// nonzero.
				this.revision = _input.ReadUlong();
				break;
			case 102:
				this.maxSecondsToApplyConfig = _input.ReadUlong();
				break;
			case 103:
				this.publishTimestamp = _input.ReadUlong();
				break;
			case 104:
				// A nested object replaces the field as a whole; if the key is absent, the field
				// keeps its constructor value of null.
				this.guardianModeLiveConfig = (GuardianModeLiveConfig)_input.ReadObject(typeof(GuardianModeLiveConfig));
				break;
			case 105:
				this.featureConfig = (FeatureConfig)_input.ReadObject(typeof(FeatureConfig));
				break;
			default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Writes keys in ascending order. A freshly constructed LiveConfig writes its nine empty
		/// arrays but none of the scalar or nested fields, because version is empty, the counters
		/// are zero and the nested configs are null.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (this.resourceDropEvents != null)
			{
				_output.Write(1, this.resourceDropEvents);
			}
			if (this.shopChests != null)
			{
				_output.Write(2, this.shopChests);
			}
			if (this.temporaryAllianceProjects != null)
			{
				_output.Write(4, this.temporaryAllianceProjects);
			}
			if (this.leaderboardEvents != null)
			{
				_output.Write(5, this.leaderboardEvents);
			}
			if (this.pointsEvents != null)
			{
				_output.Write(6, this.pointsEvents);
			}
			if (this.timedThemes != null)
			{
				_output.Write(7, this.timedThemes);
			}
			if (this.guardianRewards != null)
			{
				_output.Write(8, this.guardianRewards);
			}
			if (this.arenaSeasons != null)
			{
				_output.Write(9, this.arenaSeasons);
			}
			if (this.liveTimeLimitedBundles != null)
			{
				_output.Write(10, this.liveTimeLimitedBundles);
			}
			if (!string.IsNullOrEmpty(this.version))
			{
				_output.Write(100, this.version);
			}
			// A revision of zero is written as an absent key, so it cannot be told apart from a
			// revision that was never set.
			if (this.revision != 0L)
			{
				_output.Write(101, this.revision);
			}
			if (this.maxSecondsToApplyConfig != 0L)
			{
				_output.Write(102, this.maxSecondsToApplyConfig);
			}
			if (this.publishTimestamp != 0L)
			{
				_output.Write(103, this.publishTimestamp);
			}
			if (this.guardianModeLiveConfig != null)
			{
				_output.Write(104, this.guardianModeLiveConfig);
			}
			if (this.featureConfig != null)
			{
				_output.Write(105, this.featureConfig);
			}
		}
	}

	/// <summary>
	/// Currency drop keyed by the titan string, with a base dropAmount and a list of
	/// RarityCurrencyDrop items for additional drops.
	/// </summary>
	public class AncientCurrencyDrop : RakshaItem
	{
		public AncientCurrencyDrop() : base()
		{
			this.titan = string.Empty;
			this.dropAmount = 0f;
			this.rarityAdditionalDrops = new RarityCurrencyDrop[0];
		}

		public AncientCurrencyDrop(RakshaRoot root) : base(root)
		{
			this.titan = string.Empty;
			this.dropAmount = 0f;
			this.rarityAdditionalDrops = new RarityCurrencyDrop[0];
		}

		[DefaultValue("")]
		public string titan;
		[DefaultValue(0f)]
		public float dropAmount;
		public RarityCurrencyDrop[] rarityAdditionalDrops;

		/// <summary>
		/// Key 1 is the string, key 2 the float amount and key 3 the array; other keys are skipped.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.titan = _input.ReadString();
				break;
			case 2:
				this.dropAmount = _input.ReadFloat();
				break;
			case 3:
				this.rarityAdditionalDrops = (RarityCurrencyDrop[])_input.ReadObjects(typeof(RarityCurrencyDrop));
				break;
			default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Compared with string.Empty rather than tested with IsNullOrEmpty, so only an exactly
			// empty titan is left out.
			if (this.titan != string.Empty)
			{
				_output.Write(1, this.titan);
			}
			// Only an amount of exactly 0 is omitted; any other float, including a negative one,
			// is written.
			if (this.dropAmount != 0f)
			{
				_output.Write(2, this.dropAmount);
			}
			if (this.rarityAdditionalDrops != null)
			{
				_output.Write(3, this.rarityAdditionalDrops);
			}
		}
	}

	/// <summary>
	/// Same layout as AncientCurrencyDrop without the rarity list: key 1 is the boost string and
	/// key 2 the float amount.
	/// </summary>
	public class BoostCurrencyDrop : RakshaItem
	{
		public BoostCurrencyDrop() : base()
		{
			this.boost = string.Empty;
			this.dropAmount = 0f;
		}

		public BoostCurrencyDrop(RakshaRoot root) : base(root)
		{
			this.boost = string.Empty;
			this.dropAmount = 0f;
		}

		[DefaultValue("")]
		public string boost;
		[DefaultValue(0f)]
		public float dropAmount;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.boost = _input.ReadString();
				break;
			case 2:
				this.dropAmount = _input.ReadFloat();
				break;
			default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Writes the same two keys that ReadKey accepts and skips an empty boost or a zero amount.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (this.boost != string.Empty)
			{
				_output.Write(1, this.boost);
			}
			if (this.dropAmount != 0f)
			{
				_output.Write(2, this.dropAmount);
			}
		}
	}
}
