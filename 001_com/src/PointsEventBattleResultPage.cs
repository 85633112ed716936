/*
 * Shows a player's progress through a points event's reward tiers on the battle result screen.
 * Setup brackets the old score between the previous and next totaliser rewards and fills both
 * portraits and the points still needed. It then animates the bar from the old score to the new
 * one within that bracket. PurchaseCurrency buys the next reward, and its callback sets a flag
 * that OnEnable consumes to animate to the score after purchase. AnimateProgressBar waits until
 * the page is active before showing effects and easing the bar.
 */
using System.Collections;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

public class PointsEventBattleResultPage : BattleResultScreenPage
{
	[SerializeField] private UILabel eventNameLabel;
	[SerializeField] private UILabel amountNeededLabel;

	[SerializeField] private PortraitPanelSymbol leftIconPortrait;
	[SerializeField] private CustomTextTooltipAnchor leftTooltip;
	[SerializeField] private ResourceAmountSymbol leftCostSymbol;
	[SerializeField] private GameObject leftIconEmptyNode;

	[SerializeField] private PortraitPanelSymbol rightIconPortrait;
	[SerializeField] private CustomTextTooltipAnchor rightTooltip;
	[SerializeField] private ResourceAmountSymbol rightCostSymbol;

	[SerializeField] private BarSymbol progressBar;

	[SerializeField] private ResourceAmountSymbol amountEarnedSymbol;

	[SerializeField] private ButtonSymbol buyButton;
	
	[SerializeField] private GameObject[] animationEffects;
	
	private PointsEvent pointsEvent;
	private TotaliserReward fromReward;
	private TotaliserReward toReward;
	private bool triggerBuyAnimation;
	
	private Coroutine animationCoroutine;
	private float currentProgress;
	private bool wasEverActivePage;

	/// <summary>
	/// True when no reward needs more than oldAmount. For example, rewards at 100 and 200 with
	/// oldAmount 200 give true. An empty reward array also gives true, because Find returns null.
	/// </summary>
	public static bool IsAllCollected(PointsEvent pointsEvent, int oldAmount)
	{
		TotaliserReward toReward = System.Array.Find<TotaliserReward>(pointsEvent.totaliserRewards, x => x.eventPointsRequired > oldAmount);
		return toReward == null;
	}
	
	public void Setup(PointsEvent eventData, int oldAmount, int newAmount, float delayTime, long timeStamp)
	{
		pointsEvent = eventData;
		currentProgress = 0f;
		
		PopulateUtil.Populate(eventNameLabel, Lang.Tran(pointsEvent.eventName));

		// The bracket comes from oldAmount, so newAmount can already be past toReward.
		pointsEvent.FindTotaliserRewards(oldAmount, out fromReward, out toReward);
		
		UnityAsset scoreIcon = pointsEvent.GetScoreIcon();
		
		if (fromReward != null)
		{
			GameObjectUtils.SetActiveIfExists(leftIconEmptyNode, false);
			GameObjectUtils.SetActiveIfExists(leftIconPortrait, true);
			if (leftIconPortrait != null)
			{
				BaseReward expectedReward = PointsEventStatusPanelItem.GetShowReward(fromReward);
				leftIconPortrait.SetTemplate(expectedReward, 1);
				string title = leftIconPortrait.Title;
				if (leftTooltip != null)
				{
					leftTooltip.Set(Lang.Tran("points-event-prev-reward"), title);
				}
			}
			
			if (leftCostSymbol != null)
			{
				leftCostSymbol.SetAmount(fromReward.eventPointsRequired);
				leftCostSymbol.SetCustomIcon(scoreIcon);
			}
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(leftIconEmptyNode, true);
			GameObjectUtils.SetActiveIfExists(leftIconPortrait, false);
		}
		
		if (toReward != null && rightIconPortrait != null)
		{
			BaseReward expectedReward = PointsEventStatusPanelItem.GetShowReward(toReward);
			rightIconPortrait.SetTemplate(expectedReward, 1);
			string title = rightIconPortrait.Title;
			if (rightTooltip != null)
			{
				rightTooltip.Set(Lang.Tran("points-event-next-reward"), title);
			}
			
			if (rightCostSymbol != null)
			{
				rightCostSymbol.SetAmount(toReward.eventPointsRequired);
				rightCostSymbol.SetCustomIcon(scoreIcon);
			}
		}
		
		if (amountEarnedSymbol != null)
		{
			amountEarnedSymbol.SetAmount(newAmount);
			amountEarnedSymbol.SetCustomIcon(scoreIcon);
		}

		// points needed
		if (toReward != null && newAmount < toReward.eventPointsRequired)
		{
			PopulateUtil.Populate(amountNeededLabel, Lang.Tran("points-event-x-more-needed", "amount", StringUtils.AddCommasToNumber(toReward.eventPointsRequired - newAmount)));
		}
		else
		{
			PopulateUtil.Populate(amountNeededLabel, string.Empty);
		}
		
		// progress bar at end if not all complete
		
		GameObjectUtils.SetAllActive(false, animationEffects);
		// Cleared so the coroutine waits for this page to become active again before animating.
		wasEverActivePage = false;
		float targetProgress = 1f;
		if (progressBar != null)
		{
			if (toReward != null)
			{
				progressBar.SetValue(0f, 1f);
			
				// Example: from 100, to 300, old 150 and new 250 give a bar from 0.25 to 0.75. A
				// new amount past 300 clamps to 1.
				float fromAmount = (fromReward == null ? 0 : fromReward.eventPointsRequired);
				float toAmount = toReward.eventPointsRequired;

				float diff = toAmount - fromAmount;
				if (diff > 0f) // avoid div 0!
				{
					float diffInv = 1 / diff;
					float myStart = Mathf.Clamp01((oldAmount - fromAmount) * diffInv);
					float myEnd = Mathf.Clamp01((newAmount - fromAmount) * diffInv);
					
					animationCoroutine = StartCoroutine(AnimateProgressBar(myStart, myEnd, 0.75f)); // mid-point
					// When diff is 0 no animation starts and targetProgress stays at 1, which
					// hides the buy button.
					targetProgress = myEnd;
				}
			}
			else
			{
				progressBar.SetValue(0f, 1f);
			}
		}
		
		// The buy button needs all three: the event allows purchase at this timestamp, a next
		// reward exists, and the bar is not yet full.
		bool hasBuyButton = pointsEvent.CanPurchase(timeStamp) && toReward != null && targetProgress < 1f;
		GameObjectUtils.SetActiveIfExists(buyButton, hasBuyButton);
	}
	
	
	private IEnumerator AnimateProgressBar(float startProgress, float endProgress, float delayTime)
	{
		// wait for panel to slide in
		while (!wasEverActivePage)
		{
			// When the page turns active, the effects switch on and the loop ends without yielding
			// that frame.
			if (IsActive)
			{
				GameObjectUtils.SetAllActive(true, animationEffects);
				wasEverActivePage = true;
			}
			else
			{
				yield return null;
			}
		}
		
		currentProgress = startProgress;
		progressBar.SetValue(startProgress, 1f);
		
		yield return new WaitForSeconds(delayTime);
		
		// The duration is 0.75 s for a full bar, clamped to 0.5–1 s. For example, going from 0.25
		// to 0.75 gives 0.375 s, which becomes 0.5 s.
		float interpTime = (endProgress - startProgress) * 0.75f;
		interpTime = Mathf.Clamp(interpTime, 0.5f, 1f);
		float interpSpeed = 1f / interpTime;
		float param = 0f;
		while (param < 1f)
		{
			param += interpSpeed * Time.deltaTime;
			// Capping param at 1 makes the last frame land exactly on endProgress and ends the
			// loop.
			param = Mathf.Min(param, 1f);
			// ease in out sine
			float applyParam = 0.5f - 0.5f * Mathf.Cos(param * Mathf.PI);
			float newProgress = Mathf.Lerp(startProgress, endProgress, applyParam);
			// Tracked so a restart from OnEnable continues from where the bar currently is.
			currentProgress = newProgress;
			progressBar.SetValue(newProgress, 1f);
			yield return null;
		}
	}
	
	public void OnEnable()
	{
		// Work happens only after a purchase callback set the flag. Any running animation stops,
		// and the bar animates from its current value to the new fraction. Example: from 100, to
		// 300 and current 300 give 1, which hides the buy button.
		if (triggerBuyAnimation)
		{
			if (animationCoroutine != null)
			{
				StopCoroutine(animationCoroutine);
			}
			
			int currentAmount = pointsEvent.GetCurrentScore();
			int fromAmount = (fromReward == null ? 0 : fromReward.eventPointsRequired);
			int toAmount = toReward.eventPointsRequired;
			
			float percentageCompleted = (float)(currentAmount - fromAmount) / (float)(toAmount - fromAmount);			
			animationCoroutine = StartCoroutine(AnimateProgressBar(currentProgress, Mathf.Min(percentageCompleted, 1f), 0.25f));

			if (amountEarnedSymbol != null)
			{
				amountEarnedSymbol.SetAmount(currentAmount);
			}
			
			GameObjectUtils.SetActiveIfExists(buyButton, percentageCompleted < 1f); // race conditions!
			
			// Cleared so later enables do not replay the purchase animation.
			triggerBuyAnimation = false;
		}
	}
	
	public void PurchaseCurrency()
	{
		if (toReward != null)
		{
			// The callback only sets the flag; the bar and amount update the next time OnEnable
			// runs.
			pointsEvent.PurchaseReward(toReward, () => {
				triggerBuyAnimation = true;
			});
		}
	}
}
