/*
 * Shows the world-map node for a time-locked chest taken from the temple config. The node is
 * hidden when that config holds no chest or when there is no session profile. Populate hands the
 * chest template to the validator. UpdateState then runs once from Populate and again on a
 * coroutine while the node is enabled, using the validator to toggle visibility, switch between
 * the active and disabled look, and write the countdown text. Clicking opens a buy dialog only
 * while the chest can be bought.
 */
using System;
using System.Collections;
using UnityEngine;

public class AstralisTempleWorldMapNodeOverlayUI : WorldMapNodeOverlayUI
{
	[SerializeField]
	private UILabel disabledText;

	private com.torvinex.wolf.config.TimeLockedChestTemplate timeLockedChest;

	/// <summary>
	/// Built with the game handle when the field is initialised; Populate gives it a template
	/// through SetTemplate before its own first call to UpdateState.
	/// </summary>
	private TimeLockedChestValidator validator = new TimeLockedChestValidator(Config.GameHandle);

	protected override void Populate()
	{
		try
		{
			// The chest is looked up only while none is cached, so later repopulations reuse the
			// same template.
			if (timeLockedChest == null && Config.Shared.uiConfig.templeOfAstralisConfig != null)
			{
				timeLockedChest = Config.Shared.uiConfig.templeOfAstralisConfig.mapChest;
			}
			if (timeLockedChest != null)
			{
				validator.SetTemplate(timeLockedChest);
				UpdateState();
			}
			else
			{
				gameObject.SetActive(value: false);
			}
		}
		catch (Exception ex)
		{
			Logger.ErrorCh("UI", "Exception " + ex + " when attempting to populate world map node view");
		}
	}

	protected override void OnColliderClicked()
	{
		if (Session.HasInstance && Session.HasProfile && validator.IsAvailableToBuy(Session.Instance.Profile, ServerTime.NowMs))
		{
			base.OnColliderClicked();
			ChestDialog chestDialog = ChestDialog.ShowChestCanBuy(timeLockedChest.chest);
			if (chestDialog != null)
			{
				// The buy command starts only when the dialog reports the same chest id as this
				// node's template; any other id is logged as an error.
				chestDialog.OnBuyChest += delegate(com.torvinex.wolf.config.ShopChestItem chestToBuy)
				{
					if (chestToBuy.chestId == timeLockedChest.chest_id)
					{
						comms.TimeLockedChestBuyCommand.StartCoroutine(timeLockedChest);
					}
					else
					{
						Logger.ErrorCh("UI", "Trying to buy a chest that doesn't match the initial one.");
					}
				};
			}
		}
	}

	private void SetEnabledState(bool state)
	{
		GameObjectUtils.SetActiveIfExists(activeNode, state);
		GameObjectUtils.SetActiveIfExists(disabledNode, !state);
	}

	private void OnEnable()
	{
		StartTimerCoroutine();
	}

	private void OnDisable()
	{
		StopTimerCoroutine();
	}

	private void StartTimerCoroutine()
	{
		StartCoroutine("RefreshTimer");
	}

	private void StopTimerCoroutine()
	{
		StopCoroutine("RefreshTimer");
	}

	private IEnumerator RefreshTimer()
	{
		// Waits one frame before the first refresh.
		yield return null;
		while (true)
		{
			UpdateState();
			// Falls back to 0.5 seconds between refreshes when the temple config is absent.
			float time = ((Config.Shared.uiConfig.templeOfAstralisConfig != null) ? Config.Shared.uiConfig.templeOfAstralisConfig.mapUpdateFrequencySecs : 0.5f);
			yield return new WaitForSeconds(time);
		}
	}

	private void UpdateState()
	{
		if (Session.HasInstance && Session.HasProfile)
		{
			UserProfile profile = Session.Instance.Profile;
			long nowMs = ServerTime.NowMs;
			gameObject.SetActive(validator.IsVisible(profile));
			bool isAvailableToBuy = validator.IsAvailableToBuy(profile, nowMs);
			SetEnabledState(isAvailableToBuy);
			// Countdown text is written only while the chest cannot be bought; otherwise the label
			// keeps its last text.
			if (!isAvailableToBuy && disabledText != null)
			{
				disabledText.text = validator.GetTimeLeftString(profile, nowMs);
			}
		}
		else
		{
			gameObject.SetActive(value: false);
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		StopTimerCoroutine();
	}
}
