/*
 * Shows one resource amount on an NGUI widget: an icon sprite, a number label, an optional bar,
 * and a row of counter objects that stand in for the label when the value is small. Callers pass
 * amounts to SetAmount or SetAmountLong, optionally with a cap. The amount is clamped to the cap,
 * then either tweened through HOTween on the DisplayedAmount property or written to it directly;
 * the DisplayedAmount setter is what rewrites the label, the bar and visibility. With Auto on,
 * Start hooks the session profile's resource, cap and contest events so the widget refreshes
 * itself, and OnDestroy unhooks them. The reward, chest and custom text or icon setters switch
 * Type to Custom and replace the label with text, and Update drives the alternating full-storage
 * label.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// SetAmount       - Set to specific value
/// AmountPostfix   - You can modify the resource amount with normal TEXT behind it. eg. SetType(ResourceType.Experience); AmountPostfix += Lang.Tran("n-levels");
/// </summary>
public class ResourceAmountSymbol : MonoBehaviour, Symbolic
{
	/// <summary>
	/// Half-period of the full-storage label cycle in UpdateFullLabel: the amount shows for 3 s,
	/// then the storage-full text for 3 s, so the cycle repeats every 6 s.
	/// </summary>
	const float fullToggleSecs = 3f;
	/// <summary>
	/// The stored value stays 64-bit; this int view passes the clamped Amount64 through
	/// ConfigUtils.ConvertLongToInt.
	/// </summary>
	public int Amount { get { return ConfigUtils.ConvertLongToInt(Amount64); } }

	/// <summary>
	/// Unity does not serialize this field, so it starts empty on each instance and only code sets
	/// it; the DisplayedAmount setter and ShowFull append it after the number.
	/// </summary>
	[System.NonSerialized]
	public string AmountPostfix = string.Empty;

	/// <summary>
	/// While the value is no larger than this array's length, one active counter per unit replaces
	/// the label; above that length the label takes over.
	/// </summary>
	public GameObject[] InternalCounters;
	/// <summary>
	/// Matched to InternalCounters by index; UpdateCounters switches them on and off.
	/// </summary>
	public GameObject[] InternalBackgroundCounters;
	public UISprite InternalSprite;
	public UILabel InternalLabel;
	public UILabel InternalFullLabel;
	public GameObject VisibleWhenFull;
	public GameObject VisibleWhenNotFull;
	public bool DontShowFullWarning;
	public GameObject CounterSpendTarget; // If not nulll, counters will animate to this target's position when they are deleted
	public string InternalAmountPrefix = string.Empty;
	/// <summary>
	/// Selects the icon, bar colour, tooltip keys and the profile value that auto updating reads;
	/// Custom means the icon or label was set directly by a custom setter.
	/// </summary>
	public ResourceType Type;
	/// <summary>
	/// Read in Start to hook the session profile, and also required before the full-storage visuals
	/// appear.
	/// </summary>
	public bool Auto;
	/// <summary>
	/// Both flags are applied in the DisplayedAmount setter; when both are set, the cap check runs
	/// second and decides the final active state.
	/// </summary>
	public bool DeactivateIfZero;
	public bool DeactivateIfCapZero;
	/// <summary>
	/// Amount64 is the target amount, clamped to Cap64 when Cap64 is positive; a Cap64 of zero or
	/// less means no cap.
	/// </summary>
	private long Amount64,
				 Cap64;
	
	public UILabel CapLabel;
	public BoxCollider CapToggleCollider;
	/// <summary>
	/// The profile whose events are currently subscribed, or null when not auto updating;
	/// AutoUpdateFromProfile is the only place that changes it.
	/// </summary>
	private UserProfile autoUpdatingProfile;
	/// <summary>
	/// Appends " / cap" to the value label; DisplayCapTask turns it on temporarily.
	/// </summary>
	public bool ShowCapInValueLabel;

	public BarSymbol Bar;
	public InlineIconSymbol InlineIcon;

	/// <summary>
	/// Handle of the latest amount or colour tween; StopTween kills it before every new amount.
	/// </summary>
	private Tweener tweener;
	public TooltipAnchor TooltipAnchor;
	public bool TooltipCTAEnabled = false;

	/// <summary>
	/// Built lazily by UpdateTooltip from Type and reset by ClearToolTipKeys each time Type
	/// changes.
	/// </summary>
	private string resourceToolTipKey;
	private string resourceToolTipKeyAtCapacity;

	/// <summary>
	/// The value currently on screen, which lags behind Amount64 while a tween runs.
	/// </summary>
	private long displayedAmount;

	// Start with real Start Init calls, that part is still in the SymbolUpdater
	public void OnSymbolUpdated()
	{
		// Resolved again here as well as in Awake, so references missing at Awake time are picked
		// up; ForceSetType then reapplies sprite, colour and tooltip even when Type is unchanged.
		if (Bar == null)
			Bar = GetComponent<BarSymbol>();
		if (InlineIcon == null)
			InlineIcon = GetComponent<InlineIconSymbol>();

		ForceSetType(Type);
	}

    void Awake()
    {
		if (Bar == null)
			Bar = GetComponent<BarSymbol>();
		if (InlineIcon == null)
			InlineIcon = GetComponent<InlineIconSymbol>();
    }

    /// <summary>
    /// Accumulates Time.deltaTime for the full-storage cycle; DisplayCapTask resets it to zero.
    /// </summary>
    private float totalTime;

	void Start()
	{
		// A clamping label would cut off long numbers, so it is switched to shrink them instead.
		if (InternalLabel && InternalLabel.overflowMethod == UILabel.Overflow.ClampContent)
			InternalLabel.overflowMethod = UILabel.Overflow.ShrinkContent;

		UpdateBar();
		ForceSetType(Type);

		// The press handler goes on the tooltip anchor when it has a collider, otherwise on
		// CapToggleCollider; only one of them receives it.
		if (this.TooltipAnchor && TooltipAnchor.GetComponent<Collider>() != null)
		{
			this.TooltipAnchor.gameObject.AddComponent<ButtonSymbolMessage>().OnPressAction = OnColliderPress;
		}
		else if (CapToggleCollider)
		{
			CapToggleCollider.gameObject.AddComponent<ButtonSymbolMessage>().OnPressAction = OnColliderPress;
		}

		if (!TooltipEnabled && this.TooltipAnchor)
		{
			this.TooltipAnchor.gameObject.SetActive(false);
		}

		if (this.TooltipAnchor)
		{
			this.TooltipAnchor.CtaEnabled = TooltipCTAEnabled;
		}

		// Hooks only when nothing is hooked yet and a profile exists at Start; otherwise a caller
		// must call AutoUpdateFromProfile later.
		if (Auto && autoUpdatingProfile == null && Session.Instance.Profile != null)
		{
			AutoUpdateFromProfile(Session.Instance.Profile);
		}
	}

	public void Set(ResourceType type, int amount, bool animated = false)
	{
		SetLong(type, amount, animated);
	}

	public void SetLong(ResourceType type, long amount, bool animated = false)
	{
		SetType(type);
		// With a label present, zero or negative gold shows an empty label instead of 0, and
		// Amount64 and the counters are left as they were.
		if (type == ResourceType.Gold && amount <= 0 && InternalLabel != null)
		{
			this.displayedAmount = 0;
			InternalLabel.text = string.Empty;
		}
		else
		{
			SetAmountLong(amount, animated);
		}
	}

	/// <summary>
	/// A null resource sets the amount to 0 but keeps the current Type and icon.
	/// </summary>
	public void SetCost(Resource resource, bool animated = false)
	{
		if (resource != null)
		{
			SetType(resource.type);
			SetAmount(resource.amount, animated);
		}
		else
		{
			SetAmount(0);
		}
	}

	public void SetType(ResourceType type)
	{
		if (Type != type)
			ForceSetType(type);
	}

	/// <summary>
	/// The cached keys are cleared before UpdateTooltip so they are rebuilt from the new type
	/// rather than kept from the old one.
	/// </summary>
	void ForceSetType(ResourceType type)
	{
		Type = type;
		ClearToolTipKeys();
		SetSprite(InternalSprite, type);
		UpdateBarColor();
		UpdateTooltip();
	}

	private void ClearToolTipKeys()
	{
		resourceToolTipKey = null;
		resourceToolTipKeyAtCapacity = null;
	}

	private void UpdateTooltip()
	{
		if (TooltipAnchor)
		{
			// Example: Type Gold gives the key resource-gold, and resource-gold-full while the cap
			// is reached.
			if (resourceToolTipKey == null)
				resourceToolTipKey = "resource-" + this.Type.ToString().ToLower();
			if (resourceToolTipKeyAtCapacity == null)
				resourceToolTipKeyAtCapacity = resourceToolTipKey + "-full";

			this.TooltipAnchor.TooltipKey = resourceToolTipKey;
			// The call to action shows only when it is enabled and either the full warning is
			// suppressed or the cap is not reached.
			this.TooltipAnchor.CtaEnabled = TooltipCTAEnabled && (DontShowFullWarning || !IsCapReached());

			if (IsCapReached())
				this.TooltipAnchor.TooltipKey = resourceToolTipKeyAtCapacity;
		}
	}

	public void SetAmount(int value, int cap, bool animated = false)
	{
		SetAmountLong((long)value, (long)cap, animated);
	}

	public void SetAmountLong(long value, long cap, bool animated = false)
	{
		// The cap is stored before SetAmountLong so the value clamps against the new cap: cap 100
		// with value 150 stores Amount64 = 100.
		Cap64 = cap;
		SetAmountLong(value, animated);
		if (CapLabel != null)
			CapLabel.text = "/ " + StringUtils.AddCommasToNumber(Cap64);
	}

	void StopTween()
	{
		if (tweener != null)
		{
			tweener.Kill();
			tweener = null;
		}
	}

	public void SetAmount(int value, bool animated = false)
	{
		SetAmountLong((long)value, animated);
	}

	public void SetAmountLong(long value, bool animated = false)
	{
		StopTween();
		// Example: Cap64 500 and value 620 give Amount64 = 500; with Cap64 0 the value is kept as
		// given, negatives included.
		if (Cap64 > 0)
			Amount64 = value < Cap64 ? value : Cap64;
		else
			Amount64 = value;
		if (animated)
		{
			// Counters
			HOTween.Kill(this);

			TweenParms parms = new TweenParms();
			// Tweening the DisplayedAmount property by name runs its setter on every step, so the
			// label and bar follow the count.
			parms.NewProp("DisplayedAmount", Amount64);
			parms.Ease(EaseType.EaseOutQuad);
			parms.OnComplete(p_callbackData => this.DisplayedAmount = this.Amount64);

			// BarColor reads clear when there is no main bar or when the type has no bar colour. A
			// coloured bar flashes white, and on completion it tweens back to GetColor(Type),
			// unless the component has been destroyed by then.
			if (BarColor != Color.clear)
			{
				BarColor = Color.white;
				parms.OnComplete(p_callbackData =>
				{
					if (this)
					{
						parms = new TweenParms();
						parms.NewProp("BarColor", GetColor(Type));
						parms.Ease(EaseType.EaseOutQuad);
						tweener = HOTween.To(this, Config.UIConfig.resourceAnimation, parms);
					}
				});
			}

			tweener = HOTween.To(this, Config.UIConfig.resourceAnimation, parms);

			// Only visually animate the counters if our core (internal) resource changed
			// The fake counters are there because it looks better than resizing a bar
			// Ex: Gold income displays only one resource
			if (InternalCounters != null)
			{
				for (int i = 0; i < InternalCounters.Length; i++)
				{
					GameObject counter = InternalCounters[i];

					// so long as our counter count is less than our internal counters we should behave normally
					if (value <= InternalCounters.Length)
					{
						bool tween_on = i < value;
						if (tween_on)
						{
							// only animate counter if it wasn't on already, or if it is still tweening off
							if (!counter.activeSelf || HOTween.IsTweening(counter))
							{
								counter.transform.localScale = Vector3.zero;
								counter.SetActive(true);
								TweenAlpha.Begin(counter, 0.1f, 1);
								TweenScale.Begin(counter, 0.25f, Vector3.one);
							}
						}
						else if (counter.activeSelf)
						{
							// Tweens and then deactivates counter
							TweenScale tscale = TweenScale.Begin(counter, 0.5f, new Vector3(3, 3, 1));
							TweenAlpha.Begin(counter, 0.5f, 0);
							if (CounterSpendTarget != null)
							{
								// The spend target's world position is converted into the
								// counter's parent space because TweenPosition moves the local
								// position here.
								TweenPosition.Begin(counter, 0.5f, counter.transform.parent.worldToLocalMatrix.MultiplyPoint3x4(CounterSpendTarget.transform.position));
							}
							tscale.AddOnFinished(() => counter.SetActive(false));
						}
					}
					else // we have exceeded the number of counters, so handover to NGUI text!
					{
						// if more that 7 counters, deactivate them (or they will still tween off, and no time to worry about force stopping them)
						UpdateCounters(value);
					}
				}
			}
		}
		else
		{
			DisplayedAmount = value;
			UpdateCounters(value);
		}

		// Runs on both paths and uses Amount64 straight away, so the full-storage state does not
		// wait for the tween.
		UpdateStorageVisuals();
	}

	void UpdateStorageVisuals()
	{
		// The full-storage state shows only on auto-updating widgets that have reached a positive
		// cap.
		bool isCapped = IsCapReached() && Auto;
		ShowFull(isCapped);
	}

	public void ShowFull(bool isFull)
	{
		// Returns before touching either object, leaving both as they were set in the scene or
		// prefab.
		if (DontShowFullWarning)
			return;
		if (VisibleWhenFull)
		{
			VisibleWhenFull.SetActive(isFull);
			if (InternalFullLabel)
				InternalFullLabel.text = StringUtils.AddCommasToNumber(this.Amount64) + AmountPostfix;
		}
		if (VisibleWhenNotFull)
			VisibleWhenNotFull.SetActive(!isFull);

		UpdateFullLabel();
	}

	private void UpdateFullLabel()
	{
		// Called every frame through Update, and acts only while the full object is visible on an
		// auto-updating widget at cap.
		if (VisibleWhenFull && VisibleWhenFull.activeSelf && InternalFullLabel && IsCapReached() && Auto)
		{
			this.totalTime += Time.deltaTime;
			// Example: totalTime 6.2 wraps to 0.2 and shows the amount; 4.0 stays and shows the
			// storage-full text.
			this.totalTime %= fullToggleSecs * 2;
			if (this.totalTime < fullToggleSecs)
				InternalFullLabel.text = StringUtils.AddCommasToNumber(this.Amount64);
			else
				InternalFullLabel.text = Lang.Tran("storage-full");

			// The cap text is blanked while the full label cycles; UpdateTooltip then runs every
			// frame, so the tooltip key follows the cap state.
			if (CapLabel != null)
				CapLabel.text = string.Empty;
		}

		UpdateTooltip();
	}

	void Update()
	{
		UpdateFullLabel();
	}

	private bool IsCapReached()
	{
		// Needs a positive cap: Cap64 100 with Amount64 100 counts as reached, and Cap64 0 never
		// does.
		return (Cap64 > 0 && Amount64 >= Cap64);
	}

	/// <summary>
	/// Read only in Start, so changing it later does not show or hide the tooltip anchor.
	/// </summary>
	public bool TooltipEnabled = true;

	void UpdateCounters(long value)
	{
		if (InternalCounters != null)
		{
			bool par_background_on = true;
			// Above the counter count, and with a label present, only the first counter stays on
			// as an icon beside the label. Example with 5 counters and value 12: counter 0 and
			// background 0 on, the rest off. Without a label, every counter stays on.
			if (value > InternalCounters.Length && InternalLabel != null)
			{
				value = 1;
				par_background_on = false;
			}

			for (int i = 0; i < InternalCounters.Length; i++)
			{
				GameObject counter = InternalCounters[i];
				HOTween.Kill(counter);
				counter.SetActive(i < value);

				if (InternalBackgroundCounters != null && i < InternalBackgroundCounters.Length)
				{
					// Backgrounds stay on for every slot when the value fits, as empty
					// placeholders behind unlit counters.
					InternalBackgroundCounters[i].SetActive(par_background_on || i < value);
				}
			}
		}
	}

    public long DisplayedAmount
	{
		get { return displayedAmount; }
		set
		{
			displayedAmount = value;
			if (InternalLabel)
			{				
				// Uses the same threshold as UpdateCounters. With 5 counters, value 4 hides the
				// label and shows counters; value 6 shows the text 6.
				if (InternalCounters == null || InternalCounters.Length == 0 || value > InternalCounters.Length)
				{
					string stringToDisplay = StringUtils.AddCommasToNumber(this.displayedAmount);

					if (ShowCapInValueLabel)
						stringToDisplay += " / " + StringUtils.AddCommasToNumber(Cap64);

					InternalLabel.text = InternalAmountPrefix + stringToDisplay + AmountPostfix;
					InternalLabel.gameObject.SetActive(true);
				}
				else if (InternalCounters.Length > 0)
				{
					InternalLabel.gameObject.SetActive(false);
				}
			}

			if (InlineIcon)
			{
				InlineIcon.Reposition();
			}
			UpdateBar();
			// Deactivating the whole GameObject also stops its Update and coroutines until
			// something activates it again.
			if (DeactivateIfZero)
				this.gameObject.SetActive(value > 0);
			if (DeactivateIfCapZero)
				this.gameObject.SetActive(Cap64 > 0);
		}
	}

	void UpdateBar()
	{
		if (Bar)
			Bar.SetValue(DisplayedAmount, Cap64 > 0 ? Cap64 : DisplayedAmount);
	}

	void UpdateBarColor()
	{
		BarColor = GetColor(Type);
	}

	/// <summary>
	/// Doubles as a tween property by name; setting clear also deactivates the main bar object, and
	/// any other colour activates it.
	/// </summary>
	public Color BarColor
	{
		get
		{
			return Bar && Bar.InternalMainBar ? Bar.InternalMainBar.color : Color.clear;
		}
		set
		{
			if (Bar)
			{
				// only do this if data prepared correctly
				UIWidget barMain = Bar.InternalMainBar;
				if (barMain)
				{
					barMain.color = value;
					if (value == Color.clear)
					{
						barMain.gameObject.SetActive(false);
					}
					else
					{
						barMain.gameObject.SetActive(true);
					}
				}
			}
		}
	}

	/// <summary>
	/// The old profile's three subscriptions are removed first, so switching profiles or passing
	/// null, as OnDestroy and SetCustomText do, leaves no handler behind. Morale refreshes on
	/// contest stage changes and immediately; other types refresh once without animation.
	/// </summary>
	public void AutoUpdateFromProfile(UserProfile profile)
	{
		// Unhook from let profile
		if (autoUpdatingProfile != null)
		{
			autoUpdatingProfile.Resources.Changed -= AutoUpdateProfileOnResourceAmountChanged;
			if (autoUpdatingProfile.EntitiesOwner != null)
				autoUpdatingProfile.EntitiesOwner.GoldStorageCapChanged -= AutoUpdateProfileOnResourceCapChanged;
			autoUpdatingProfile.Contests.StageChanged -= HandleContestStageChanged;
		}

		autoUpdatingProfile = profile;
		if (autoUpdatingProfile != null)
		{
			autoUpdatingProfile.Resources.Changed += AutoUpdateProfileOnResourceAmountChanged;
			if (autoUpdatingProfile.EntitiesOwner != null)
				autoUpdatingProfile.EntitiesOwner.GoldStorageCapChanged += AutoUpdateProfileOnResourceCapChanged;
			// Type is checked only when hooking, so a later change to or from Morale takes effect
			// on the next call.
			if (Type == ResourceType.Morale)
			{
				// Morale metadata can be updated from Contests
				// Ideally we would listen to morale updates, but this works anyway
				autoUpdatingProfile.Contests.StageChanged += HandleContestStageChanged;
				HandleContestStageChanged(ContestType.War);
			}
			else
			{
				UpdateForAutoProfile(false);
			}
		}
	}

	void HandleContestStageChanged(ContestType contestType)
	{
		// Sometimes called after unity object is destroyed
		if (!this)
		{
			return;
		}

		if (Type == ResourceType.Morale && contestType == ContestType.War)
		{
			UpdateForAutoProfile(false);
		}
	}

	private void AutoUpdateProfileOnResourceCapChanged()
	{
		if (autoUpdatingProfile != null)
		{
			// The handler is tied to the gold storage cap event but reads the cap for this
			// widget's Type; it re-sets the current amount only when the cap differs, which
			// re-clamps it.
			long newCap = autoUpdatingProfile.Resources.GetCap(Type);
			if (newCap != Cap64)
				SetAmountLong(Amount64, newCap);
		}
	}

	void AutoUpdateProfileOnResourceAmountChanged(ResourceType type, int total, int delta)
	{
		// Events for other types are ignored; the value is re-read from the profile and animated.
		if (Type == type)
		{
			UpdateForAutoProfile(true);
		}
	}

	void UpdateForAutoProfile(bool animated)
	{
		if (this && autoUpdatingProfile != null)
		{
			int value;
			if (Type == ResourceType.Morale)
			{
				// special case for morale
				// display default morale even when contest hasn't begun
				WarContestStage stage = autoUpdatingProfile.Contests.GetWarStage(RelicUtils.GetContestTypeForUIMagic());
				if (stage is WarStageInProgress)
				{
					gameObject.SetActive(true);
					value = stage.GetPlayerMorale(autoUpdatingProfile);
				}
				else
				{
					gameObject.SetActive(false);
					return;
				}
			}
			else
			{
				value = autoUpdatingProfile.Resources.Get(Type);
			}

			bool displayVisibleResouce = true;
			// A zero or negative value hides the object only when the config has an entry for this
			// Type with a requirement that fails; no entry or no requirement keeps it visible.
			if (value <= 0)
			{
				// if resource count is zero, hide it if it is set as always hidden
				ResBarVisibility resBarViz = System.Array.Find(Config.Globals.resBarVisibility,  r => r.type == Type);
				if (resBarViz != null && resBarViz.requirement != null && !Requirements.Eval(resBarViz.requirement))
				{
					displayVisibleResouce = false;
				}
			}

			if (displayVisibleResouce)
			{
				gameObject.SetActive(true);

				// The cap is refreshed before SetAmount so the clamp uses the profile's current
				// cap.
				Cap64 = autoUpdatingProfile.Resources.GetCap(Type);

				if (CapLabel != null)
					CapLabel.text = "/ " + StringUtils.AddCommasToNumber(Cap64);

				SetAmount(value, animated);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
	}

	void OnColliderPress(bool pressed)
	{
		// Temporary cap display is used only when a positive cap exists and there is no separate
		// CapLabel; stopping and restarting by name resets the 5 s window on each press.
		if (pressed && Cap64 > 0 && CapLabel == null)
		{
			StopCoroutine("DisplayCapTask");
			StartCoroutine("DisplayCapTask");
		}
	}

	IEnumerator DisplayCapTask()
	{
		// Assigning DisplayedAmount to itself reruns the setter so the label is rebuilt with, and
		// 5 s later without, the cap suffix; this shows only when the label path is in use.
		this.totalTime = 0f;
		this.ShowCapInValueLabel = true;
		this.DisplayedAmount = this.displayedAmount;
		yield return new WaitForSeconds(5f);
		this.ShowCapInValueLabel = false;
		this.DisplayedAmount = this.displayedAmount;
	}

	public void OnDestroy()
	{
		// Kills tweens on this component and its counters and detaches from the profile, so no
		// event calls into the destroyed component.
		StopTween();
		if (InternalCounters != null)
		{
			for (int i = 0; i < InternalCounters.Length; i++)
			{
				HOTween.Kill(InternalCounters[i]);
			}
		}
		AutoUpdateFromProfile(null);
	}

	/// <summary>
	/// Returns null for types that are not listed; SetSprite then disables the sprite. Arena season
	/// points try the visible season's icon, then the configured arena icon, then the guardian
	/// honour icon.
	/// </summary>
	public static UnityAsset GetIconAsset(ResourceType type)
	{
		switch (type)
		{
			case ResourceType.Gold:
				return Config.UIConfig.goldIcon;
			case ResourceType.Platinum:
				return Config.UIConfig.platinumIcon;
			case ResourceType.Premium:
				return Config.UIConfig.premiumIcon;
			case ResourceType.Honour:
				return Config.UIConfig.honorIcon;
			case ResourceType.ArenaSeasonPoints:
				PointsEvent points_event = UserProfile.Current != null ? UserProfile.Current.GuardianMode.FindVisibleSeason() : null;
				if (points_event != null && points_event.GetScoreIcon() != null)
				{
					return points_event.GetScoreIcon();
				}
				else if (Config.UIConfig.arenaSeasonPointsIcon != null)
				{
					return Config.UIConfig.arenaSeasonPointsIcon;
				}
				else
				{
					return Config.UIConfig.honorGuardianIcon;
				}
			case ResourceType.Stones:
				return Config.UIConfig.stonesIcon;
			case ResourceType.Onyx:
				return Config.UIConfig.onyxIcon;
			case ResourceType.ContestPoints:
				return Config.UIConfig.contestPointsIcon;
			case ResourceType.Morale:
				return Config.UIConfig.moraleIcon;
			case ResourceType.EventResource1:
				ResourceVisual res_viz_event = ResourceDropEventUtils.GetResourceVisual(type);
				return res_viz_event != null ? res_viz_event.icon : null;
			case ResourceType.Mithril:
				return Config.UIConfig.mithrilIcon;
			case ResourceType.PrestigeReset:
				return Config.UIConfig.prestigeResetIcon;
			case ResourceType.Astralite:
				return Config.UIConfig.astraliteIcon;
			default:
				return null;
		}
	}

	/// <summary>
	/// Custom leaves the sprite untouched so icons loaded by the custom setters are kept; a missing
	/// sprite does nothing.
	/// </summary>
	public static void SetSprite(UISprite sprite, ResourceType type)
	{
		if (!sprite)
			return;
		if (type != ResourceType.Custom)
		{
			UnityAsset iconSprite = GetIconAsset(type);
			if (iconSprite != null)
			{
				sprite.enabled = true;
				ResourceLoader.Instance.LoadInto(sprite, iconSprite);
			}
			else
			{
				sprite.enabled = false;
			}
		}
	}

	/// <summary>
	/// Only gold has a bar colour; every other type gets clear, which the BarColor setter turns
	/// into a hidden main bar.
	/// </summary>
	public static Color GetColor(ResourceType type)
	{
		switch (type)
		{
			case ResourceType.Gold:
				return UnityStringUtils.GetColorFromHexString(Config.UIConfig.goldBarColor);
			default:
				// clear will result in a disabled bar
				return Color.clear;
		}
	}

	/// <summary>
	/// Loads the boost icon without changing Type; returns true only when the icon was loaded.
	/// </summary>
	public bool SetBoost()
	{
		if (InternalSprite)
		{
			if (Config.UIConfig.boostResourceIcon != null)
			{
				InternalSprite.enabled = true;
				ResourceLoader.Instance.LoadInto(InternalSprite, Config.UIConfig.boostResourceIcon);
				return true;
			}
			else
			{
				InternalSprite.enabled = false;
			}
		}
		return false;
	}

	/// <summary>
	/// Type is assigned Custom directly, not through SetType, so the chest icon just loaded is not
	/// replaced; the label text is written only when a label exists.
	/// </summary>
	public void SetChest(ClientChestTemplate chest, bool tryUseShortName = false, int quantity = 0)
	{
		if (InternalSprite)
		{
			if (chest != null && chest.icon != null)
			{
				InternalSprite.enabled = true;
				ResourceLoader.Instance.LoadInto(InternalSprite, chest.icon);
			}
			else
			{
				InternalSprite.enabled = false;
			}
		}
		if (InternalLabel)
		{
			Type = ResourceType.Custom;
			ClearToolTipKeys();
			this.displayedAmount = 0;
			string chestName;
			if (chest != null)
			{
				if (chest.name != null)
				{
					// The short name is used only when requested and a translation for the -short
					// key exists.
					if (tryUseShortName && Lang.HasTran(chest.name + "-short", false))
						chestName = Lang.Tran(chest.name + "-short");
					else
						chestName = Lang.Tran(chest.name);
				}
				else
				{
					chestName = string.Empty;
				}
			}
			else
			{
				chestName = Lang.Tran("chest-none", "No chest"); // hardcoded in case we don't have a string for it
			}

			if (quantity > 1)
			{
				// Example: quantity 3 appends a space and the x-number translation with Number set
				// to 3; quantities of 0 or 1 add nothing.
				chestName += " " + Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(quantity), "x [Number]");
			}

			InternalLabel.text = chestName;
		}
	}

	public void SetGuardianMode(bool active)
	{
		// Honour is applied first so sprite and tooltip reset; when active, the type becomes
		// Custom and the guardian icon is loaded, or the named sprite when no icon asset is
		// configured.
		SetType(ResourceType.Honour);
		if (active && InternalSprite)
		{
			Type = ResourceType.Custom;
			ClearToolTipKeys();
			InternalSprite.enabled = true;
			if (Config.UIConfig.honorGuardianIcon != null)
			{
				ResourceLoader.Instance.LoadInto(InternalSprite, Config.UIConfig.honorGuardianIcon);
			}
			else
			{
				InternalSprite.spriteName = "Icon_HonorPlus";
			}
		}
	}

	public void SetCustomIcon(UnityAsset iconAsset)
	{
		if (iconAsset != null)
		{
			if (InternalSprite)
			{
				InternalSprite.enabled = true;
				Type = ResourceType.Custom;
				ClearToolTipKeys();
				ResourceLoader.Instance.LoadInto(InternalSprite, iconAsset);
			}
		}
		else
		{
			// A null icon goes to NA, whose GetIconAsset result is null, so the sprite is
			// disabled, but only when Type was not already NA.
			SetType(ResourceType.NA);
		}
	}

	public void SetCustomIconScalingSprite(ScalingSprite scalingSprite)
	{
		if (scalingSprite != null)
		{
			if (InternalSprite)
			{
				InternalSprite.enabled = true;
				Type = ResourceType.Custom;
				ClearToolTipKeys();
				ResourceLoader.Instance.LoadScalingSpriteIntoSprite(InternalSprite, scalingSprite);
			}
		}
		else
		{
			SetType(ResourceType.NA);
		}
	}

	/// <summary>
	/// Set custom string. Also removes auto-update. If you always deal with the same resource, use SetCustomText().
	/// If you have different strings for different resources, use a different resourcetype. 
	/// This affects the TooltipAnchor, any GUI that pops up when you click
	/// </summary>
	public void SetCustomText(string text, ResourceType resType = ResourceType.Custom)
	{
		// Auto updating stops even without a label, so later profile changes cannot overwrite the
		// custom text; a non-Custom resType is applied through SetType first for its sprite and
		// tooltip.
		StopTween();
		Auto = false;
		AutoUpdateFromProfile(null);
		if (InternalLabel)
		{
			if (resType != ResourceType.Custom)
			{
				SetType(resType);
			}
			Type = ResourceType.Custom;
			ClearToolTipKeys();
			this.displayedAmount = 0;
			InternalLabel.text = text;
		}
	}

    /// <summary>
    ///  if you want the Quantity displayed, use the params boolean
    /// </summary>
    public bool SetReward(BaseReward reward, bool showXQuantity = false)
	{
		// Each subtype is tried in turn and the first non-null match wins; an unmatched reward
		// returns false and leaves the widget unchanged.
		CurrencyReward currencyReward = reward as CurrencyReward;
		ChestReward chestReward = reward as ChestReward;
		BattleBoosterReward boostReward = reward as BattleBoosterReward;
		BuildingReward buildingReward = reward as BuildingReward;
		MaterialReward materialReward = reward as MaterialReward;
		TitanLevelReward titanLevelReward = reward as TitanLevelReward;
		StatueReward statueReward = reward as StatueReward;
		EvolutionMaterialReward evolutionMaterialReward = reward as EvolutionMaterialReward;
		CraftingResourceReward craftingResourceReward = reward as CraftingResourceReward;
		PlayerNameChangeReward playerNameChangeReward = reward as PlayerNameChangeReward;
		KingdomNameColorReward kingdomNameColorReward = reward as KingdomNameColorReward;
		TimeLimitedPerkReward timeLimitedPerk = reward as TimeLimitedPerkReward;
		TimeLimitedAncientReward timeLimitedAncientReward = reward as TimeLimitedAncientReward;
		TimeLimitedEvolutionMaterialReward timeLimitedEvolutionMatRewardReward = reward as TimeLimitedEvolutionMaterialReward;

		bool success = true;
		if (currencyReward != null)
		{
			// if the reward is a currency reward, set up the symbol normally
			SetCost(currencyReward.resource);
		}
		else if (chestReward != null)
		{
			SetChest(chestReward.chestId, false, chestReward.quantity);
		}
		else if (boostReward != null)
		{
			string resourceText = Lang.Tran(boostReward.boost.name);
			if (showXQuantity && boostReward.quantity > 1)
			{
				resourceText += " " + Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(boostReward.quantity), "x [Number]");
			}

			SetCustomText(resourceText);
			SetCustomIcon(Config.Shared.uiConfig.boostResourceIcon);

		}
		else if (buildingReward != null)
		{
			SetCustomText(Lang.Tran(buildingReward.building.upgradePath.name));
			SetCustomIcon(Config.Shared.uiConfig.buildingResourceIcon);
		}
		else if (materialReward != null)
		{
			// With the quantity flag and more than one item, the text shows the experience amount
			// followed by the quantity suffix; otherwise the amount goes through SetAmount as a
			// number.
			if (showXQuantity && materialReward.quantity > 1)
			{
				int amount = materialReward.GetExperienceAmount();
				string resourceText = amount.ToString();
				resourceText += " " + Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(materialReward.quantity), "x [Number]");
				SetCustomText(resourceText);
			}
			else
			{
				SetAmount(materialReward.GetExperienceAmount());
			}

			SetCustomIcon(materialReward.GetUiImage());
		}
		else if (titanLevelReward != null)
		{
			SetCustomText(Lang.Tran(titanLevelReward.titan.name));
			SetCustomIcon(Config.Shared.uiConfig.titanResourceIcon);
		}
		else if (timeLimitedAncientReward != null)
		{
			SetCustomText(Lang.Tran(timeLimitedAncientReward.ancient.name));
			SetCustomIcon(Config.Shared.uiConfig.titanResourceIcon);
		}
		else if (timeLimitedEvolutionMatRewardReward != null)
		{
			SetCustomText(Lang.Tran(timeLimitedEvolutionMatRewardReward.name));
			if (timeLimitedEvolutionMatRewardReward.evolutionMaterial != null)
			{
				SetCustomIconScalingSprite(timeLimitedEvolutionMatRewardReward.evolutionMaterial.uiIconScalingSprite);
			}
		}
		else if (statueReward != null)
		{
			Statue statue = Config.Shared.GetStatueById(statueReward.statue_id);
			if (statue != null)
			{
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				parameters.Add("rarity", Lang.Tran(PlayerStatues.GetStatueRarityKey(statue.level)));
				parameters.Add("statue", Lang.Tran(statue.upgradePath.name));
				SetCustomText(Lang.Tran("statue-with-rarity", parameters));
				SetCustomIcon(Config.Shared.uiConfig.statueIcon);
			}
		}
		else if (evolutionMaterialReward != null)
		{
			if (evolutionMaterialReward.evolutionMaterial != null)
			{
				string resourceText = Lang.Tran(evolutionMaterialReward.evolutionMaterial.name);
				if (showXQuantity && evolutionMaterialReward.quantity > 1)
				{
					resourceText += " " + Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(evolutionMaterialReward.quantity), "x [Number]");
				}

				SetCustomText(resourceText);
				ScalingSprite scalingSprite = evolutionMaterialReward.evolutionMaterial.GetIconScalingSprite();
				if (scalingSprite != null)
				{
					SetCustomIconScalingSprite(scalingSprite);
				}
			}
		}
		else if (craftingResourceReward != null)
		{
			string resourceText = Lang.Tran(craftingResourceReward.craftingResource.name);
			if (showXQuantity && craftingResourceReward.quantity > 1)
			{
				resourceText += " " + Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(craftingResourceReward.quantity), "x [Number]");
			}

			SetCustomText(resourceText);

			// A scaling sprite is preferred; uiImage is used only when there is none.
			ScalingSprite scalingSpriteCraftingResource = craftingResourceReward.GetIconScalingSprite();
			if (scalingSpriteCraftingResource != null)
			{
				SetCustomIconScalingSprite(scalingSpriteCraftingResource);
			}
			else
			{
				SetCustomIcon(craftingResourceReward.craftingResource.uiImage);
			}
		}
		else if (playerNameChangeReward != null)
		{
			SetCustomText(Lang.Tran("reward-name-change"));
			SetCustomIcon(Config.Shared.uiConfig.nameChangeImage);
		}
		else if (kingdomNameColorReward != null)
		{
			SetCustomText(ConfigUtils.GetKingdomColorChangeString(kingdomNameColorReward, UserProfile.Current));
			SetCustomIcon(ConfigUtils.GetKingdomColorChangeImage());
		}
		else if (timeLimitedPerk != null)
		{
			SetCustomText(Lang.Tran(ConfigUtils.GetTimeLimitedPerkNameId(timeLimitedPerk)));
			SetCustomIcon(ConfigUtils.GetTimeLimitedPerkSprite(timeLimitedPerk));
		}
		else
		{
			success = false;
		}
		
		// Activates the object because earlier setters, for example DeactivateIfZero or auto
		// hiding, may have disabled it, then lets the inline icon reposition after the text
		// changed.
		if (success)
		{
			this.gameObject.SetActive(true);

			if (InlineIcon)
			{
				InlineIcon.Reposition();
			}
		}
		return success;
	}

	public void Hide()
	{
		// Only the label and sprite objects are toggled; counters, bar and this component's own
		// GameObject keep their state.
		GameObjectUtils.SetActiveIfExists(InternalLabel, false);
		GameObjectUtils.SetActiveIfExists(InternalSprite, false);
	}

	public void Show()
	{
		GameObjectUtils.SetActiveIfExists(InternalLabel, true);
		GameObjectUtils.SetActiveIfExists(InternalSprite, true);
	}
}
