/*
 * Keeps the player's inventory as an array of item records and keeps that array in step with
 * rewards, spending, activation and expiry. Add either merges a reward into an existing stack or
 * appends a new item. Subscription rewards extend or replace an existing entry, and titan gear
 * goes to the profile instead of the array. The Remove and Consume methods lower stack counts.
 * Each change can raise InventoryChanged, which PopulateFromTO wires to a timed expiration sweep.
 * The sweep drops expired items, enqueues subscription claims, and reschedules itself with a
 * coroutine on the session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf;
using com.torvinex.wolf.model;
using UnityEngine;
using com.torvinex.wolf.config;
using System.Linq;
using comms;

public class UserInventory : PlayerComponent {
	/// <summary>
	/// Starts as an empty array so every loop over it works before PopulateFromTO runs; the
	/// ArrayUtils helpers replace it through ref, so callers should not hold on to an old array
	/// reference.
	/// </summary>
	public InventoryItemTO[] Items = new InventoryItemTO[0];

	/// <summary>
	/// The pending timer for the next expiration sweep; the sweep stops it before scheduling a new
	/// one, so at most one timer from this component stays live.
	/// </summary>
	private Coroutine expireCoroutine;

	public event Action InventoryChanged;

	/// <summary>
	/// If the transfer object has no inventory, the current Items are kept. The expiration sweep is
	/// then subscribed to InventoryChanged and run once at once, so items loaded already expired
	/// are handled right away.
	/// </summary>
	public override void PopulateFromTO(PlayerTO to) {
		base.PopulateFromTO(to);

		if (to.inventory != null) {
			this.Items = to.inventory.items;
		}

		this.InventoryChanged += this.HandleTimedLimitedExpirations;
		this.HandleTimedLimitedExpirations();
	}

	/// <summary>
	/// Raising InventoryChanged here also re-runs the expiration sweep through the handler that
	/// PopulateFromTO subscribed.
	/// </summary>
	public void Clear() {
		ArrayUtils.ClearArray(ref Items);

		if (InventoryChanged != null) {
			InventoryChanged();
		}
	}
	
	/// <summary>
	/// timeStamp is in milliseconds and is used as the start for expiry and subscription times.
	/// Quantity defaults to 1 and is read from the reward only for the five stackable reward types.
	/// </summary>
	public void Add(BaseReward baseReward, long timeStamp = 0) {
		bool addToInventory = true;

		int quantity = 1;

		if(baseReward is ChestReward) {
			quantity = ((ChestReward)baseReward).quantity;
		}		
		else if(baseReward is CraftingResourceReward) {
			quantity = ((CraftingResourceReward)baseReward).quantity;
		}		
		else if(baseReward is MaterialReward) {
			quantity = ((MaterialReward)baseReward).quantity;
		}		
		else if(baseReward is EvolutionMaterialReward) {
			quantity = ((EvolutionMaterialReward)baseReward).quantity;
		}
		else if(baseReward is BattleBoosterReward) {
			quantity = ((BattleBoosterReward)baseReward).quantity;
		}
		
		// The first existing stack that ConfigUtils accepts for aggregation absorbs the reward.
		// Stackable types add their quantity and others add 1; for example, a chest stack of 2
		// plus a chest reward of quantity 3 gives a count of 5. The method returns without
		// creating a new item.
		foreach(InventoryItemTO itemTO in Items) {		
			if(ConfigUtils.CanAggregateInventory(itemTO.reward, baseReward)) {
				if(baseReward is ChestReward) {
					itemTO.count = itemTO.count + quantity;
				}
				else if(baseReward is CraftingResourceReward) {
					itemTO.count = itemTO.count + quantity;
				}
				else if(baseReward is MaterialReward) {
					itemTO.count = itemTO.count + quantity;
				}
				else if(baseReward is EvolutionMaterialReward) {
					itemTO.count = itemTO.count + quantity;
				}
				else if(baseReward is BattleBoosterReward) {
					itemTO.count = itemTO.count + quantity;
				}
				else {
					itemTO.count = itemTO.count + 1;
				}

				if(InventoryChanged != null)
				{
					InventoryChanged();
				}

				return;
			}
		}
		
		// A new item keeps a copy of the reward with quantity set to 1, and the total goes into
		// the item's count instead.
		if(baseReward is ChestReward) {
			ChestReward chestReward = (ChestReward)baseReward.DeepCopy();
			chestReward.quantity = 1;
			baseReward = chestReward;
		}
		else if(baseReward is CraftingResourceReward) {
			CraftingResourceReward resourceReward = (CraftingResourceReward)baseReward.DeepCopy();
			resourceReward.quantity = 1;
			baseReward = resourceReward;
		}
		else if(baseReward is MaterialReward) {
			MaterialReward materialReward = (MaterialReward)baseReward.DeepCopy();
			materialReward.quantity = 1;
			baseReward = materialReward;
		}
		else if(baseReward is EvolutionMaterialReward) {
			EvolutionMaterialReward evolutionMaterialReward = (EvolutionMaterialReward)baseReward.DeepCopy();
			evolutionMaterialReward.quantity = 1;
			baseReward = evolutionMaterialReward;
		}
		else if(baseReward is BattleBoosterReward) {
			BattleBoosterReward boosterReward = (BattleBoosterReward)baseReward.DeepCopy();
			boosterReward.quantity = 1;
			baseReward = boosterReward;
		}

		InventoryItemTO item = new InventoryItemTO {		
			count = quantity,
			reward = baseReward
		};
		
		// Each time-limited type gets an inventory deadline measured from timeStamp. The seconds
		// are cast to long before multiplying, so the product is computed in 64 bits. For example,
		// timeStamp 1,000,000 with maxInventorySeconds 3600 gives expiryTime 4,600,000.
		if(baseReward is TimeLimitedPerkReward) {
			item.expiryTime = (timeStamp + ((long)((TimeLimitedPerkReward)baseReward).maxInventorySeconds * 1000));
		} else if(baseReward is TimeLimitedEvolutionMaterialReward) {
			item.expiryTime = (timeStamp + ((long)((TimeLimitedEvolutionMaterialReward)baseReward).maxInventorySeconds * 1000));
		} else if (baseReward is TimeLimitedAncientReward) {
			item.expiryTime = (timeStamp + ((long)((TimeLimitedAncientReward)baseReward).maxInventorySeconds * 1000));
		} else if(baseReward is TimeLimitedCurrencyReward) {
			item.expiryTime = (timeStamp + ((long)((TimeLimitedCurrencyReward)baseReward).maxInventorySeconds * 1000));
		} else if (baseReward is RewardSubscriptionReward) {
			addToInventory = false;
			var newSubscription = baseReward as RewardSubscriptionReward;
			if (newSubscription.rewardSubscription != null) {
				var existingSubscription = FindRewardSubscription(newSubscription.rewardSubscription_id);
				long lengthInSeconds = ConfigUtils.GetRewardSubscriptionLengthInSeconds(newSubscription);

				item.activationTime = timeStamp;
				item.expiryTime = timeStamp + (lengthInSeconds * 1000);
				item.nextClaimTime = timeStamp + (ConfigUtils.GetRewardSubscriptionIntervalLengthInSeconds(newSubscription) * 1000);

				if (existingSubscription != null) {
					// An existing subscription that has already expired is removed, and an expire
					// command is queued for it before the new one is added. A subscription that is
					// still live is lengthened by the extension length, and the new item is
					// dropped.
					if (existingSubscription.expiryTime < timeStamp) {
						ArrayUtils.RemoveFromArray(ref Items, existingSubscription);
						ExpireInventoryItemCommand.CreateAndEnqueue(User, existingSubscription);
						addToInventory = true;
					} else {
						existingSubscription.expiryTime += (ConfigUtils.GetRewardSubscriptionLengthInSecondsForExtension(newSubscription) * 1000);
					}
				} else {
					addToInventory = true;
				}
			}
		} else if (baseReward is TitanGearReward) {
			addToInventory = false;
			var titanGearReward = baseReward as TitanGearReward;
			
			Profile.TitanGear.AddNewGear(titanGearReward);

			RecordTitanGearRewardAnalytics("ig.inventory.add", titanGearReward);
		}

		// The add event and InventoryChanged fire only when an item was actually appended, not
		// when a subscription was just extended.
		if (addToInventory) {
			ArrayUtils.AddToArray(ref Items, item);
			RecordItemAnalytics("ig.inventory.add", item);

			if(InventoryChanged != null)
			{
				InventoryChanged();
			}
		}
	}

	/// <summary>
	/// Returns the first item whose reward is a subscription with the given id. It returns null for
	/// a null or empty id, a null Items array, or no match.
	/// </summary>
	public InventoryItemTO FindRewardSubscription(string subscriptionId) {
		if (!string.IsNullOrEmpty(subscriptionId) && Items != null) {
			for (int i = 0; i < Items.Length; i++) {
				var inventoryItem = Items[i];
				if (inventoryItem != null && 
					inventoryItem.reward != null && 
					inventoryItem.reward is RewardSubscriptionReward) {
					var reward = inventoryItem.reward as RewardSubscriptionReward;
					if (reward != null && reward.rewardSubscription_id == subscriptionId) {
						return inventoryItem;
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Takes away exactly one unit. The item leaves the array only when its count reaches 0. The
	/// analytics event is recorded before the count changes. Passing announce as false lets a
	/// caller raise a single change event itself.
	/// </summary>
	public void Remove(InventoryItemTO item, bool announce=true) {
		RecordItemAnalytics("ig.inventory.remove", item);
		item.count--;

		if(item.count == 0) {
			ArrayUtils.RemoveFromArray<InventoryItemTO>(ref Items, item);
		}

		if(InventoryChanged != null && announce)
		{
			InventoryChanged();
		}
	}

	/// <summary>
	/// Only the first stack that aggregates with baseReward is touched. The type of the stored
	/// reward picks which quantity to read, but the quantity itself comes from baseReward, and
	/// other types subtract 1.
	/// </summary>
	public void Remove(BaseReward baseReward, bool announce=true) {
		for(int i = 0; i < Items.Length; i++) {
			if(ConfigUtils.CanAggregateInventory(Items[i].reward, baseReward)) {
				int quantity = 1;
				BaseReward reward = Items[i].reward;

				if(reward is ChestReward) {
					quantity = ((ChestReward)baseReward).quantity;
				}
				else if(reward is CraftingResourceReward) {
					quantity = ((CraftingResourceReward)baseReward).quantity;
				}
				else if(reward is MaterialReward) {
					quantity = ((MaterialReward)baseReward).quantity;
				}
				else if(reward is EvolutionMaterialReward) {
					quantity = ((EvolutionMaterialReward)baseReward).quantity;
				}
				else if(reward is BattleBoosterReward) {
					quantity = ((BattleBoosterReward)baseReward).quantity;
				}

				// The stack is removed only when the subtraction lands exactly on 0. Because of
				// the break, removing it while indexing the array ends the loop at once.
				Items[i].count -= quantity;				

				if(Items[i].count == 0) {
					ArrayUtils.RemoveFromArray<InventoryItemTO>(ref Items, Items[i]);
				}
			    break;
			}
		}

		if(InventoryChanged != null && announce)
		{
			InventoryChanged();
		}

	}

	/// <summary>
	/// Builds spend-analytics values. The class is the reward's short type name, and the currency
	/// and quantity come from the stackable reward types. A null or other reward gives "unknown"
	/// and a quantity of 1.
	/// </summary>
	public Dictionary<string, string> GetAnalyticsDict(BaseReward reward) {
		int quantity = 1;
		string currencyName = "unknown";
		string itemClass = "unknown";

		if (reward != null) {
			itemClass = reward.GetType().Name;
		}

		if(reward is ChestReward) {
			ChestReward chestReward = (ChestReward)reward;
			quantity = chestReward.quantity;
			currencyName = chestReward.chestId_id;
		}	
		else if(reward is CraftingResourceReward) {
			CraftingResourceReward craftingResourceReward = (CraftingResourceReward)reward;
			quantity = craftingResourceReward.quantity;
			currencyName = craftingResourceReward.craftingResource_id;
		}	
		else if(reward is MaterialReward) {
			MaterialReward materialReward = (MaterialReward)reward;
			quantity = materialReward.quantity;
			currencyName = materialReward.material_id;
		}	
		else if(reward is EvolutionMaterialReward) {
			EvolutionMaterialReward evolutionMaterialReward = (EvolutionMaterialReward)reward;
			quantity = evolutionMaterialReward.quantity;
			currencyName = evolutionMaterialReward.evolutionMaterial_id;
		}	
		else if(reward is BattleBoosterReward) {
			BattleBoosterReward battleBoosterReward = (BattleBoosterReward)reward;
			quantity = battleBoosterReward.quantity;
			currencyName = battleBoosterReward.boost_id;
		}

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("ig_currency_type_spend", currencyName);
		eventValues.Add("ig_currency_quantity_spend", quantity.ToString());
		eventValues.Add("ig_item_class", itemClass);
		
		return eventValues;
	}
	
	/// <summary>
	/// Returns null and changes nothing when no stack matches. Otherwise it takes one unit from the
	/// first matching stack and applies the reward through the profile's records.
	/// </summary>
	public UserRecords.RewardResults? Consume(BaseReward baseReward) {
		foreach(InventoryItemTO itemTO in Items) {
			if(ConfigUtils.CanAggregateInventory(itemTO.reward, baseReward)) {
				// The remove is silent, so InventoryChanged fires once, after ApplyReward has run.
				Remove(itemTO, false);
				
				UserRecords.RewardResults results = ((UserProfile)Profile).Records.ApplyReward(baseReward, this);

				if(InventoryChanged != null)
				{
					InventoryChanged();
				}

				return results;
			}
		}

		return null;
	}

	/// <summary>
	/// Marks the item as activated at timeStamp and resets expiryTime to the active duration,
	/// replacing the inventory deadline that Add set. Each time-limited type then hands off to its
	/// own profile subsystem. titanId is used only for evolution materials.
	/// </summary>
	public void Activate(InventoryItemTO inventoryItem, long timeStamp, string titanId) {		
		inventoryItem.activationTime = timeStamp;

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		
		var perkReward = inventoryItem.reward as TimeLimitedPerkReward;

		if (perkReward != null)
		{
			TimeLimitedPerkReward reward = inventoryItem.reward as TimeLimitedPerkReward;
			
			inventoryItem.expiryTime = (timeStamp + (reward.durationSeconds * 1000));

			Profile.Perks.Add(reward.perk);

			eventValues.Add("ig_item", reward.perk_id);

			CanvasModifierPerk perk = reward.perk as CanvasModifierPerk;

			if(perk != null)
			{
				eventValues.Add("canvasId", perk.canvas_id);

				// A canvas-modifier perk reloads the current scene: the user's world when a map
				// exists, otherwise the home world. This happens only when a session instance
				// exists.
				if(Session.HasInstance)
				{
					UserProfile userProfile = Session.Instance.InitUserProfile();
					if (Session.Instance.Scenes.HasMap())
					{
						Session.Instance.Scenes.GoToWorld(userProfile.World, null);
					}
					else
					{
						Session.Instance.Scenes.GoToHomeWorld(null);
					}
				}
			}
		}
		else if(inventoryItem.reward is TimeLimitedEvolutionMaterialReward) {
			TimeLimitedEvolutionMaterialReward reward = inventoryItem.reward as TimeLimitedEvolutionMaterialReward;
			
			inventoryItem.expiryTime = (timeStamp + (reward.durationSeconds * 1000));

			Profile.Titans.ActivateTempEvoMaterial(titanId, inventoryItem, inventoryItem.expiryTime);

			eventValues.Add("ig_item", reward.evolutionMaterial_id);
			eventValues.Add("pv_titan", titanId);
		}
		else if(inventoryItem.reward is TimeLimitedAncientReward) {
			TimeLimitedAncientReward reward = inventoryItem.reward as TimeLimitedAncientReward;

			inventoryItem.expiryTime = (timeStamp + (reward.durationSeconds * 1000));

			Profile.TimeLimitedTitans.AddForReward(reward, inventoryItem.expiryTime);

			eventValues.Add("ig_item", reward.ancient_id);
		}

		// The perk.start event is sent for every call, even when the reward matched none of the
		// three types and only activationTime changed.
		Analytics.TrackEvent("perk.start", eventValues);

		if(InventoryChanged != null) {
			InventoryChanged();
		}
	}
	
	/// <summary>
	/// Only perk rewards do anything here: their perk is taken off the profile. The item itself is
	/// not removed from Items.
	/// </summary>
	public void Expire(InventoryItemTO inventoryItem) {
		var perkReward = inventoryItem.reward as TimeLimitedPerkReward;

		if (perkReward != null)
		{
			TimeLimitedPerkReward reward = inventoryItem.reward as TimeLimitedPerkReward;

			this.Profile.Perks.Remove(reward.perk);
		}
	}

	/// <summary>
	/// An item counts as active only if it was activated (activationTime above 0) and timestamp is
	/// still before its expiryTime. An item with expiryTime 0 never qualifies.
	/// </summary>
	public InventoryItemTO[] GetAllActiveTimeLimitedItems(long timestamp)
	{
		return Array.FindAll(Items, x => { return x.activationTime > 0 && timestamp < x.expiryTime; });
	}

	/// <summary>
	/// Each stack is expanded into one list entry per unit, all pointing to the same reward object.
	/// A stack with count 3 gives three references.
	/// </summary>
	public List<EvolutionMaterialReward> GetAllEvolutionMaterials() 
	{
		List<EvolutionMaterialReward> materials = new List<EvolutionMaterialReward>();

		if (Items != null) {
			foreach (InventoryItemTO item in Items) {
				if (item.reward is EvolutionMaterialReward) {
					for (int c = 0; c < item.count; c++) {
						BaseReward reward = item.reward;
						if (reward is EvolutionMaterialReward) {
							materials.Add((EvolutionMaterialReward)reward);
						}
					}
				}
			}
		}
		
		return materials;
	}

	/// <summary>
	/// Keeps only materials whose element type is in allowedTypes, expanded per unit. A null set
	/// keeps every material.
	/// </summary>
	public List<MaterialReward> GetAllMaterialsExcluding(HashSet<TitanElementType> allowedTypes) 
	{
		List<MaterialReward> materials = new List<MaterialReward>();

		if (Items != null) {
			foreach (InventoryItemTO item in Items) {
				if (item.reward is MaterialReward) {
					for (int c = 0; c < item.count; c++) {
						BaseReward reward = item.reward;
						if (reward is MaterialReward) {
							if (allowedTypes == null || allowedTypes.Contains(((MaterialReward)reward).GetElementType())) {
								materials.Add((MaterialReward)reward);
							}
						}
					}
				}
			}
		}
		
		return materials;
	}

	public List<MaterialReward> GetAllMaterials()
	{
		List<MaterialReward> materials = new List<MaterialReward>();

		if(Items != null) {
			foreach(InventoryItemTO item in Items) {
				if(item.reward is MaterialReward) {
					for(int c = 0; c < item.count; c++) {					
						BaseReward reward = item.reward;
						if(reward is MaterialReward) {
							materials.Add((MaterialReward)reward);
						}
					}
				}
			}
		}

		return materials;
	}

	/// <summary>
	/// Selects by reward type alone, whether the item has been activated or not.
	/// </summary>
	public InventoryItemTO[] GetAllTimeLimitedItems()
	{
		return Array.FindAll(Items, x => { return x.reward is TimeLimitedPerkReward || x.reward is TimeLimitedEvolutionMaterialReward || x.reward is TimeLimitedAncientReward; });
	}

	/// <summary>
	/// Filters the per-unit material list, so a stack with count 4 of the element gives four
	/// entries.
	/// </summary>
	public List<MaterialReward> GetAllMaterialsForElement(TitanElementType element)
	{
		return GetAllMaterials().FindAll(m => m.GetElementType() == element);
	}
	
	/// <summary>
	/// Hands the sweep to the session's non-battle queue instead of running it right away. This is
	/// the handler attached to InventoryChanged.
	/// </summary>
	private void HandleTimedLimitedExpirations() {
		Session.Instance.Queues.QueueNonBattleUnique(HandleTimedLimitedExpirationsInternal);
	}

	/// <summary>
	/// Finds the earliest upcoming deadline across items, subscription claims and titans;
	/// long.MaxValue means none was found.
	/// </summary>
	private void HandleTimedLimitedExpirationsInternal() {
		if (this.expireCoroutine != null) {
			Session.Instance.StopCoroutine(this.expireCoroutine);
			this.expireCoroutine = null;
		}

		long now = ServerTime.NowMs;
		long nextExpiration = long.MaxValue;

		var expired = new List<InventoryItemTO>();
		var expiredSubscriptions = new List<InventoryItemTO>();

		// Items with expiryTime 0 never expire. An expiry at or before now counts as expired, so
		// the item is collected for removal.
		foreach (InventoryItemTO item in this.Items) {
			if (item.expiryTime > 0) {
				if (item.expiryTime <= now) {
					expired.Add(item);
				} else {
					// While subscriptions are enabled, a live subscription schedules by its claim
					// time instead of its expiry. A claim that is due is queued, and the next
					// wake-up is set one interval later. For example, nextClaimTime 10,000 with a
					// 60-second interval gives 70,000.
					if (ConfigUtils.RewardSubscriptionsEnabled() && 
							item.nextClaimTime > 0 && item.reward is RewardSubscriptionReward) {
						var subscription = item.reward as RewardSubscriptionReward;
						var subReward = subscription.rewardSubscription;
						if (subReward != null) {
							if (item.nextClaimTime <= now) {
								expiredSubscriptions.Add(item);
								nextExpiration = Math.Min(nextExpiration, 
									item.nextClaimTime + (ConfigUtils.GetRewardSubscriptionIntervalLengthInSeconds(subReward.intervalType) * 1000));
							} else {
								nextExpiration = Math.Min(nextExpiration, item.nextClaimTime);
							}
						}
					} else if (item.expiryTime < nextExpiration) {
						nextExpiration = item.expiryTime;
					}
				}
			}
		}

		// Time-limited titans run their own expiry pass, and the earlier of their next deadline
		// and the inventory deadline wins.
		long nextTitanExpires = Profile.Titans.HandleTimedLimitedExpirations(now);
		if (nextTitanExpires < nextExpiration) {
			nextExpiration = nextTitanExpires;
		}

		// Renew subscriptions
		if (expiredSubscriptions.Count > 0) {
			foreach(InventoryItemTO item in expiredSubscriptions)
			{
				ClaimSubscriptionRewardCommand.CreateAndEnqueue(this.User, item);
			}
		}

		// Remove expired items
		if (expired.Count > 0) {
			// Iterates the separate expired list, so removing from Items inside the loop is
			// allowed. Each expired item is queued for an expire command and shown in a dialog.
			// One change event covers the whole batch.
			foreach(InventoryItemTO item in expired)
			{
				ArrayUtils.RemoveFromArray(ref this.Items, item);
				ExpireInventoryItemCommand.CreateAndEnqueue(this.User, item);
				ItemExpiredDialog.Show(item);
			}

			if (InventoryChanged != null) {
				InventoryChanged();
			}
		}

		// The wake-up delay is capped at 60 seconds. For example, a deadline 150,000 ms away gives
		// 150 s, capped to 60, and the sweep then recomputes. A deadline already passed gives a
		// delay of zero or less.
		if (nextExpiration < long.MaxValue) {
			float delaySeconds = (nextExpiration - now) / 1000f;			
			delaySeconds = Mathf.Min(delaySeconds, 60);

			this.expireCoroutine = Session.Instance.StartCoroutine(UpdateExpirationsAfterDelay(delaySeconds));
		}
	}

	/// <summary>
	/// Runs on the session's coroutine host and goes back through the queue instead of calling the
	/// internal sweep directly.
	/// </summary>
	private IEnumerator UpdateExpirationsAfterDelay(float delaySeconds) {
		yield return new WaitForSeconds(delaySeconds);

		this.HandleTimedLimitedExpirations();
	}

	/// <summary>
	/// Items with a null reward are skipped. The class here uses the full type name, unlike
	/// GetAnalyticsDict, which uses the short name. Unknown reward types send only the class.
	/// </summary>
	private void RecordItemAnalytics(string eventName, InventoryItemTO item) 
	{
		BaseReward reward = item.reward;

		if (reward == null) {
			return;
		}

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("ig_item_class", item.reward.GetType().ToString());

		
		if(reward is CurrencyReward) {
			var currencyReward = reward as CurrencyReward;
			
			eventValues.Add("ig_item_group", "resource");
			eventValues.Add("ig_item_currency_type", currencyReward.resource.type.ToString());
			eventValues.Add("ig_item", currencyReward.resource.type.ToString());
			eventValues.Add("ig_item_quantity", currencyReward.resource.amount.ToString());
		}
		else if(reward is BattleBoosterReward) {
			var battleBoosterReward = reward as BattleBoosterReward;

			eventValues.Add("ig_item_group", "boost");
			eventValues.Add("ig_item", battleBoosterReward.boost_id);
			eventValues.Add("ig_item_quantity", battleBoosterReward.quantity.ToString());
		}
		else if(reward is ChestReward) {
			var chestReward = reward as ChestReward;
			
			eventValues.Add("ig_item_group", "chest");
			eventValues.Add("ig_item", chestReward.chestId_id);
			eventValues.Add("ig_item_quantity", chestReward.quantity.ToString());
		}
		else if(reward is MaterialReward) {
			var materialReward = reward as MaterialReward;
			
			eventValues.Add("ig_item_group", "material");
			eventValues.Add("ig_item", materialReward.material_id);
			eventValues.Add("ig_item_quantity", materialReward.quantity.ToString());
		}
		else if(reward is EvolutionMaterialReward) {
			var evoMaterialReward = reward as EvolutionMaterialReward;
			
			eventValues.Add("ig_item_group", "evomaterial");
			eventValues.Add("ig_item", evoMaterialReward.evolutionMaterial_id);
			eventValues.Add("ig_item_quantity", evoMaterialReward.quantity.ToString());
		}
		else if(reward is CraftingResourceReward) {
			var craftingResourceReward = reward as CraftingResourceReward;
			
			eventValues.Add("ig_item_group", "craftingresource");
			eventValues.Add("ig_item", craftingResourceReward.craftingResource_id);
			eventValues.Add("ig_item_quantity", craftingResourceReward.quantity.ToString());
		}
		else if (reward is CraftingRecipeReward) {
			var craftingRecipeReward = reward as CraftingRecipeReward;

			eventValues.Add("ig_item_group", "craftingrecipe");
			eventValues.Add("ig_item", craftingRecipeReward.craftingRecipe_id);
		}

		Analytics.TrackEvent(eventName, eventValues);
	}

	/// <summary>
	/// Does nothing for an empty event name or a null reward.
	/// </summary>
	public static void RecordTitanGearRewardAnalytics(string eventName, TitanGearReward reward) {
		if (string.IsNullOrEmpty(eventName) || reward == null) {
			return;
		}

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("ig_item_class", reward.GetType().ToString());
		eventValues.Add("ig_item_group", Analytics.TITAN_GEAR_GROUP);
		eventValues.Add("ig_item", reward.gear_id);
		eventValues.Add("ig_item_quantity", reward.quantity.ToString());

		Analytics.TrackEvent(eventName, eventValues);
	}

	/// <summary>
	/// Counts items whose updatedTime is later than the stored inventory-view time, after
	/// converting that time to Unix milliseconds.
	/// </summary>
	public int GetRoosterCount() {
		int count = 0;

		DateTime lastTimeViewedInventority = RoosterUtils.GetRoosterValueAsTime(RoosterType.InventoryViewTime);
		long lastTimeViewedInventorityMilliseconds = DateUtils.DateTimeToUnixMSTimestamp(lastTimeViewedInventority);
		foreach (InventoryItemTO item in this.Items) {
			if (item.updatedTime > lastTimeViewedInventorityMilliseconds) {
				count += 1;
			}
		}

		return count;
	}

	/// <summary>
	/// All three public overloads pass their config id to the private lookup.
	/// </summary>
	public InventoryItemTO FindOwnedChest(ClientChestTemplate chestConfig) {
		return this.FindOwnedChest(chestConfig.id);
	}

	public InventoryItemTO FindOwnedChest(ShopChestItem chestConfig) {
		return this.FindOwnedChest(chestConfig.id);
	}

	public InventoryItemTO FindOwnedChest(com.torvinex.wolf.liveconfig.ShopChestConfig chestConfig)
	{
		return this.FindOwnedChest(chestConfig.id);
	}

	/// <summary>
	/// Returns the first chest stack with that id, or null if there is none.
	/// </summary>
	private InventoryItemTO FindOwnedChest(string chestId) {
		foreach (InventoryItemTO item in this.Items) {
			if (item.reward != null && item.reward is ChestReward && ((ChestReward)item.reward).chestId_id == chestId) {
				return item;
			}
		}

		return null;
	}

	/// <summary>
	/// Despite its name, this returns total experience, not a unit count: each material of the
	/// element adds experienceGiven times its count. For example, 5 units at 100 give 500.
	/// Materials missing from config are ignored.
	/// </summary>
	public int GetTotalMaterialQuantity(TitanElementType element) {
		int experience = 0;

		foreach (InventoryItemTO item in Items) {
			if (item != null && item.reward != null && item.reward is MaterialReward) {
				EnhanceMaterialTemplate material = Config.Shared.GetEnhanceMaterialById(((MaterialReward)item.reward).material_id);
				
				if (material != null && material.materialElement == element) {
					experience += (int)material.experienceGiven * item.count;
				}
			}
		}

		return experience;
	}

	/// <summary>
	/// Spends one unit per listed boost, so an id listed twice removes two units. Each removal
	/// raises its own change event.
	/// </summary>
	public void SpendBoosts(List<BaseBoost> boosts) {
		foreach (BaseBoost boost in boosts) {
			this.SpendBoost(boost.id);
		}
	}

	/// <summary>
	/// Takes one unit from the first matching booster stack. An id with no stack is ignored.
	/// </summary>
	private void SpendBoost(string boost) {
		InventoryItemTO item = Items.FirstOrDefault(o => o.reward != null && o.reward is BattleBoosterReward && ((BattleBoosterReward)o.reward).boost_id == boost);
		
		if (item != null) {
			Remove(item);
		}
	}

	/// <summary>
	/// Skips stacks that are empty, that are not boosters, or whose boost id has no config entry.
	/// filter is applied to the config boost, and a null filter keeps all.
	/// </summary>
	public List<OwnedBoost> FindOwnedBoosts(Predicate<BaseBoost> filter = null) {
		var bits = new List<OwnedBoost>();
		foreach (var item in this.Items) {
			if (item.count == 0 || item.reward == null || !(item.reward is BattleBoosterReward))
				continue;
			
			var id = ((BattleBoosterReward)item.reward).boost_id;
			var bit = Config.Shared.GetBoostById(id);
			if(bit != null) {
				if(filter == null || filter(bit))
					bits.Add(new OwnedBoost(bit) { Count = item.count });
			}
		}
		
		return bits;
	}

	/// <summary>
	/// Returns true at the first material whose configured element matches, whatever its count.
	/// Materials missing from config are ignored.
	/// </summary>
	public bool OwnsTitanElementType(TitanElementType type) {
		bool result = false;
		
		foreach(InventoryItemTO m in Items) {
			if(m.reward is MaterialReward) {
				EnhanceMaterialTemplate material = Config.Shared.GetEnhanceMaterialById(((MaterialReward)m.reward).material_id);
				
				if(material != null && material.materialElement == type) {
					result = true;
					break;
				}
			}
		}
		
		return result;
	}
}

/// <summary>
/// Pairs a configured boost with the number of units the player holds, as filled by
/// FindOwnedBoosts.
/// </summary>
public class OwnedBoost
{
	public BaseBoost boost;
	public int Count;
	
	public OwnedBoost(BaseBoost b) {
		this.boost = b;
	}
}
