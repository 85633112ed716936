/*
 * Turns a reward into a visual shown inside this object and animates that visual. SetContent
 * dispatches on the reward's runtime type to a handler that looks up a prefab in the shared
 * chest-content UI config, swaps it in through SetPrefab and hands the reward data to the prefab's
 * content component; true means that chain found what it needed. FlyToChest and StartOnPath move
 * the object along a curved HOTween path while a sequence scales it up and back, and destroy the
 * content when the move completes. Disappear swaps the content for an effect prepared in Awake.
 * The tween and seq fields are shared by all animation methods and read by IsAvailable and
 * FastForward.
 */
using UnityEngine;

using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;

public class ChestContents : MonoBehaviour
{
	/// <summary>
	/// Template cloned once in Awake; the clone waits hidden under this transform until Disappear
	/// shows it.
	/// </summary>
	[SerializeField]
	GameObject disappearEffect = null;
	
	[SerializeField]
	UILabel quantityLabel = null;
	
	/// <summary>
	/// The single content instance currently shown; SetPrefab destroys the previous one before
	/// loading the next, and OnFlyComplete destroys it at the end of a move.
	/// </summary>
	GameObject contentAsset = null;
	GameObject disappearEffectInstance = null;
	
	/// <summary>
	/// Position tween of the latest move; its completion runs OnFlyComplete and also drives
	/// IsAvailable.
	/// </summary>
	Tweener tween 		= null;
	/// <summary>
	/// Scale sequence that runs alongside the position tween.
	/// </summary>
	Sequence seq 		= null;
	
	/// <summary>
	/// The quantity label starts hidden because only SetCurrencyReward turns it on. The effect
	/// clone is reset to the local origin, identity rotation and unit scale so it sits exactly on
	/// this object.
	/// </summary>
	protected void Awake()
	{
		if(quantityLabel)
		{
			quantityLabel.gameObject.SetActive(false);
		}
		
		if(disappearEffect != null)
		{
			disappearEffectInstance = Instantiate(disappearEffect) as GameObject;
			disappearEffectInstance.transform.parent = transform;
			disappearEffectInstance.transform.localPosition = Vector3.zero;
			disappearEffectInstance.transform.localRotation = Quaternion.identity;
			disappearEffectInstance.transform.localScale = Vector3.one;
			
			disappearEffectInstance.SetActive(false);
		}
	}
	
	/// <summary>
	/// The label is hidden at the start of each call so an earlier amount never carries over to
	/// another reward. Types are tested in the listed order and the first match wins; a reward
	/// matching none returns false and leaves any earlier content in place.
	/// </summary>
	public bool SetContent(BaseReward rewardTo, bool showQuantity = false)
	{
		if(quantityLabel)
		{
			quantityLabel.gameObject.SetActive(false);
		}
		
		bool result = false;
		if(rewardTo is MaterialReward)
		{
			result = SetMaterialReward(rewardTo as MaterialReward);
		}
		else if(rewardTo is TitanLevelReward)
		{
			result = SetTitanReward(rewardTo as TitanLevelReward);
		}
		else if(rewardTo is CurrencyReward)
		{
			result = SetCurrencyReward(rewardTo as CurrencyReward, showQuantity);
		}
		else if(rewardTo is BattleBoosterReward)
		{
			result = SetBoostReward(rewardTo as BattleBoosterReward);
		}
		else if(rewardTo is EvolutionMaterialReward)
		{
			result = SetEvolutionMaterialReward(rewardTo as EvolutionMaterialReward);
		}
		else if(rewardTo is CraftingResourceReward)
		{
			result = SetCraftingResourceReward(rewardTo as CraftingResourceReward);
		}
		else if(rewardTo is TimeLimitedPerkReward)
		{
			result = SetTimeLimitedPerkReward(rewardTo as TimeLimitedPerkReward);
		}
		else if(rewardTo is RewardSubscriptionReward)
		{
			result = SetSubscriptionReward(rewardTo as RewardSubscriptionReward);
		}
		else if(rewardTo is TitanGearReward)
		{
			result = SetTitanGearReward(rewardTo as TitanGearReward);
		}
		
		return result;
	}
	
	/// <summary>
	/// Each null along the chain of reward data, config, asset, loaded instance and component
	/// returns false. SetPrefab runs before the component check, so a prefab lacking the component
	/// is still displayed while false is returned; the handlers below follow the same chain.
	/// </summary>
	bool SetSubscriptionReward (RewardSubscriptionReward subscriptionReward)
	{
		RewardSubscriptionTemplate reward = subscriptionReward.rewardSubscription;
		if(reward != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if(chestContentConfig != null)
			{
				UnityAsset eggAsset = chestContentConfig.subscriptionRewardResourceAsset;
				if(eggAsset != null)
				{
					SetPrefab(eggAsset);
					
					if(contentAsset != null)
					{
						RewardScriptionRewardChestContent materialChestContents = contentAsset.GetComponent<RewardScriptionRewardChestContent>();
						if(materialChestContents != null)
						{
							materialChestContents.SetMaterial(reward);
							return true;
						}
					}
				}
			}
		}
		
		return false;	
	}
		
	bool SetTitanGearReward (TitanGearReward titanGearReward)
	{
		TitanGearTemplate titanGear = titanGearReward.gear;
		if(titanGear != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if(chestContentConfig != null)
			{
				UnityAsset titanGearAsset = chestContentConfig.titanGearRewardAsset;
				if(titanGearAsset != null)
				{
					SetPrefab(titanGearAsset);
					
					if(contentAsset != null)
					{
						TitanGearRewardChestContent titanGearRewardChestContent = contentAsset.GetComponent<TitanGearRewardChestContent>();
						if(titanGearRewardChestContent != null)
						{
							titanGearRewardChestContent.SetTitanGear(titanGear);
							return true;
						}
					}
				}
			}
		}
		
		return false;	
	}
	
	bool SetTimeLimitedPerkReward (TimeLimitedPerkReward timeLimitedPerkReward)
	{
		PerkTemplate timeLimitedPerk = timeLimitedPerkReward.perk;
		if (timeLimitedPerk != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if (chestContentConfig != null)
			{
				UnityAsset eggAsset = chestContentConfig.timeLimitedPerkResourceAsset;
				if (eggAsset != null)
				{
					SetPrefab(eggAsset);
					if (contentAsset != null)
					{
						TimeLimitedPerkChestContent tpc = contentAsset.GetComponent<TimeLimitedPerkChestContent>();
						if (tpc != null)
						{
							tpc.SetMaterial(timeLimitedPerk);
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
	
	bool SetCraftingResourceReward (CraftingResourceReward craftingResourceReward)
	{
		CraftingResourceTemplate craftingResource = craftingResourceReward.craftingResource;
		if (craftingResource != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if (chestContentConfig != null)
			{
				UnityAsset eggAsset = chestContentConfig.craftingResourceAsset;
				if (eggAsset != null)
				{
					SetPrefab(eggAsset);
					if (contentAsset != null)
					{
						CraftingResourceChestContent craftingResourceChestContent = contentAsset.GetComponent<CraftingResourceChestContent>();
						if (craftingResourceChestContent != null)
						{
							craftingResourceChestContent.SetMaterial(craftingResource);
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
	
	bool SetEvolutionMaterialReward (EvolutionMaterialReward evolutionMaterialReward)
	{
		EvolutionMaterialTemplate evolutionMaterial = evolutionMaterialReward.evolutionMaterial;
		if (evolutionMaterial != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if (chestContentConfig != null)
			{
				UnityAsset eggAsset = chestContentConfig.evolutionMaterialAsset;
				if (eggAsset != null)
				{
					SetPrefab(eggAsset);
					if (contentAsset != null)
					{
						EvolutionMaterialChestContent evolutionMaterialChestContent = contentAsset.GetComponent<EvolutionMaterialChestContent>();
						if (evolutionMaterialChestContent != null)
						{
							evolutionMaterialChestContent.SetMaterial(evolutionMaterial);
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// The boost is looked up by id in the shared config, and false is passed so no UI widget
	/// components are added to it.
	/// </summary>
	bool SetBoostReward(BattleBoosterReward battleBoosterReward)
	{
		BaseBoost baseBoost = Config.Shared.GetBoostById(battleBoosterReward.boost_id);
		if(baseBoost != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if(chestContentConfig != null)
			{
				UnityAsset chestAsset = chestContentConfig.boostAsset;
				if(chestAsset != null)
				{
					SetPrefab(chestAsset);
					if(contentAsset != null)
					{
						BoostChestContent boostChestContent = contentAsset.GetComponent<BoostChestContent>();
						if(boostChestContent != null)
						{
							boostChestContent.SetBoost(baseBoost, false);
							return true;
						}
					}
				}
			}
		}	
		
		return false;
	}
	
	/// <summary>
	/// No template lookup is needed here; the prefab is chosen by matching the resource type
	/// against the config list, and the first match wins.
	/// </summary>
	bool SetCurrencyReward(CurrencyReward currencyReward, bool showQuantity = false)
	{		
		ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
		if(chestContentConfig != null)
		{
			// The amount shows only when asked for, when the label exists and the amount is
			// positive. Example: 1500 with showQuantity true displays the formatted amount, while
			// 0 hides the label.
			bool showLabel = showQuantity && quantityLabel != null && currencyReward.resource.amount > 0;
			GameObjectUtils.SetActiveIfExists(quantityLabel, showLabel);
			if(showLabel)
			{
				quantityLabel.transform.localPosition = new Vector3(0, -0.2f, -0.125f);
				quantityLabel.text = StringUtils.AddCommasToNumber(currencyReward.resource.amount);
			}
			
			if(chestContentConfig.resourceAssets != null)
			{
				foreach(ResourceAsset resourceAsset in chestContentConfig.resourceAssets)
				{
					if(resourceAsset != null && resourceAsset.type == currencyReward.resource.type)
					{
						SetPrefab(resourceAsset.uiSprite);
						
						if(contentAsset != null)
						{
							CurrencyChestContent currencyChestContent = contentAsset.GetComponent<CurrencyChestContent>();
							if(currencyChestContent != null)
							{										
								currencyChestContent.SetCurrency(currencyReward.resource.type);
							}
							
							// Turned 180 degrees around the vertical axis, as BoostChestContent
							// does when flipped.
							contentAsset.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
						}
						// True is returned as soon as a type matches, even if the prefab did not
						// load or has no CurrencyChestContent.
						return true;
					}
				}
			}
		}
		
		return false;
	}
	
	bool SetTitanReward(TitanLevelReward titanLevelReward)
	{
		TitanTemplate titan = Config.Shared.GetTitanById(titanLevelReward.titan_id);
		if(titan != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if(chestContentConfig != null)
			{
				UnityAsset eggAsset = chestContentConfig.titanAsset;
				if(eggAsset != null)
				{
					SetPrefab(eggAsset);
					
					if(contentAsset != null)
					{
						
						// The half turn is applied before the component check, so it holds even
						// when false is returned.
						contentAsset.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
						TitanChestContent titanChestContent = contentAsset.GetComponent<TitanChestContent>();
						if(titanChestContent != null)
						{
							titanChestContent.SetTitan(titan);
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Looks up the material by id and matches its element against the element sprite list; the
	/// first entry of that element is loaded, and no further data is passed to it.
	/// </summary>
	bool SetMaterialReward(MaterialReward materialReward)
	{
		EnhanceMaterialTemplate enhanceMaterial = Config.Shared.GetEnhanceMaterialById(materialReward.material_id);
		
		if(enhanceMaterial != null)
		{
			ChestContentConfig chestContentConfig = Config.Shared.uiConfig.chestContents;
			if(chestContentConfig != null)
			{
				ElementSpriteByType[] enhanceElementAssets = chestContentConfig.EnhanceElementAssets;
				if(enhanceElementAssets != null)
				{
					foreach(ElementSpriteByType elementSpriteByType in enhanceElementAssets)
					{
						if(elementSpriteByType.type == enhanceMaterial.materialElement)
						{
							SetPrefab(elementSpriteByType.uiSprite);
							
							if(contentAsset != null)
							{
								contentAsset.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
							}
							
							// True once an element matches, whether or not the prefab loaded.
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Keeps at most one instance: the old one is destroyed, the new one is loaded at the local
	/// origin, then given unit scale and this object's layer so it renders together with this
	/// object.
	/// </summary>
	void SetPrefab(UnityAsset prefab)
	{
		if(contentAsset != null)
		{
			Destroy(contentAsset);
		}
		
		contentAsset = ResourceLoader.Instance.LoadInto(transform, prefab, Vector3.zero);
		
		if(contentAsset != null)
		{
			contentAsset.transform.localScale = Vector3.one;
			contentAsset.layer = gameObject.layer;
		}
	}
	
	/// <summary>
	/// Kills running tweens first so the new ones are the only ones moving the transform. The path
	/// has three points with the middle one halfway to the target and one unit higher, giving an
	/// arc; from (0,0,0) to (4,0,0) the midpoint is (2,1,0).
	/// </summary>
	public void FlyToChest(Vector3 position, float duration = 1.0f)
	{
		KillTweens();
		
		Vector3 myPosition = gameObject.transform.position;
		Vector3 mid = (myPosition + position) * 0.5f;
		mid.y += 1.0f;
		PlugVector3Path targetPath = new PlugVector3Path(new Vector3[] { myPosition, mid, position }, PathType.Curved);
		
		tween = (Tweener)HOTween.To(transform, duration, new TweenParms().Prop("position", targetPath));
		tween.ApplyCallback(CallbackType.OnComplete, OnFlyComplete);
		
		// Scale overshoots up to 300 in the first half and returns to 1 in the second, so both
		// steps together last exactly duration.
		seq = new Sequence();
		seq.Append(HOTween.To(transform, duration * 0.5f, new TweenParms().Prop("localScale", new Vector3(300.0f, 300.0f, 300.0f)).Ease(EaseType.EaseOutBack)));
		seq.Append(HOTween.To(transform, duration * 0.5f, new TweenParms().Prop("localScale", new Vector3(1.0f, 1.0f, 1.0f)).Ease(EaseType.EaseOutBack)));
		
		seq.Play();
	}
	
	/// <summary>
	/// Stops all motion, hides the content and the amount label, and shows the effect clone; the
	/// content is only hidden here, not destroyed.
	/// </summary>
	public void Disappear()
	{
		KillTweens();
		
		GameObjectUtils.SetActiveIfExists(contentAsset, false);
		GameObjectUtils.SetActiveIfExists(disappearEffectInstance, true);
		GameObjectUtils.SetActiveIfExists(quantityLabel, false);
	}
	
	/// <summary>
	/// Kills and clears both fields so IsAvailable reports true and FastForward does nothing until
	/// a new move starts.
	/// </summary>
	void KillTweens()
	{
		if(tween != null)
		{
			tween.Kill();
			tween = null;
		}
		
		if(seq != null)
		{
			seq.Kill();
			seq = null;
		}
	}
	
	/// <summary>
	/// Runs when a move tween completes; clearing the field keeps SetPrefab and Disappear from
	/// touching the destroyed object.
	/// </summary>
	void OnFlyComplete()
	{
		if(contentAsset != null)
		{
			Destroy(contentAsset);
			contentAsset = null;
		}
	}
	
	/// <summary>
	/// Stops tweens that would otherwise keep driving this transform after it is destroyed.
	/// </summary>
	protected void OnDestroy()
	{
		KillTweens();
	}
	
	/// <summary>
	/// Moves at constant speed through the world positions of the given transforms, read once here
	/// so later movement of those transforms has no effect. Scale starts at 200, reaches 400 at
	/// half time and returns to 200 at the end.
	/// </summary>
	public void StartOnPath(List<Transform> contentPath, float time)
	{
		if(tween != null)
		{
			tween.Kill();
		}
		
		List<Vector3> finalPath = new List<Vector3>();
		if(contentPath != null)
		{
			foreach(Transform t in contentPath)
			{
				finalPath.Add(t.position);
			}
		}
		
		PlugVector3Path targetPath = new PlugVector3Path(finalPath.ToArray(), PathType.Curved);
		
		tween = (Tweener)HOTween.To(transform, time, new TweenParms().Prop("position", targetPath).Ease(EaseType.Linear));
		tween.ApplyCallback(CallbackType.OnComplete, OnFlyComplete);
		
		//start scale
		transform.localScale = new Vector3(200.0f, 200.0f, 200.0f);
		seq = new Sequence();
		seq.Append(HOTween.To(transform, time/2, new TweenParms().Prop("localScale", new Vector3(400.0f, 400.0f, 400.0f)).Ease(EaseType.Linear)));
		seq.Append(HOTween.To(transform, time/2, new TweenParms().Prop("localScale", new Vector3(200.0f, 200.0f, 200.0f)).Ease(EaseType.Linear)));
		
		seq.Play();
	}
	
	/// <summary>
	/// True when no move tween exists or the current one has finished.
	/// </summary>
	public bool IsAvailable()
	{
		return tween == null || tween.isComplete;
	}
	
	/// <summary>
	/// Jumps the move tween and the scale sequence to the given time, counted in seconds from their
	/// start.
	/// </summary>
	public void FastForward(float time)
	{
		if(tween != null)
		{
			tween.GoTo(time);
		}
		
		if(seq != null)
		{
			seq.GoTo(time);
		}
	}
}
