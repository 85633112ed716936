/*
 * Marks the inventory button while time-limited items are held. It shows a countdown to the
 * earliest expiry and a rooster with the item count, and highlights the button colours. The
 * Refresh coroutine loops, sleeping until the next expiry or for 60 seconds when there are none.
 * OnEnable starts it, OnDisable stops it, and an inventory change restarts it. Awake subscribes
 * through Session.Instance.Profile, so a profile must exist by then. OnDestroy unsubscribes only
 * if a profile still exists.
 */
using System.Collections;
using System.Collections.Generic;

using com.torvinex.wolf.model;

using UnityEngine;
using Wolf;

public class InventoryButton : MonoBehaviour {
	[SerializeField] private GameObject countdownRoot;
	[SerializeField] private Countdown countdown;
	[SerializeField] private GameObject roosterRoot;
	[SerializeField] private RoosterSymbol rooster;
	[SerializeField] private Color highlightColor;
	[SerializeField] private Color normalColor;
	[SerializeField] private Color highlightRingColor;
	[SerializeField] private Color normalRingColor;
	[SerializeField] private ColorableWolfButton colorableButton;

	private Coroutine activeCoroutine;
	/// <summary>
	/// Colours are reapplied only when this changes. Because it starts false, a first pass with no
	/// items leaves the prefab colours untouched.
	/// </summary>
	private bool lastHasTimeLimited;

	private void Awake() {
		countdownRoot.SetActiveIfExists(false);
		Session.Instance.Profile.Inventory.InventoryChanged += OnInventoryChanged;
	}

	private void OnDestroy() {
		if(Session.HasProfile) {
			Session.Instance.Profile.Inventory.InventoryChanged -= OnInventoryChanged;
		}
	}

	private void OnEnable() {
		countdownRoot.SetActiveIfExists(false);
		activeCoroutine = StartCoroutine(Refresh());
	}

	private void OnDisable() {
		if(activeCoroutine != null) {
			StopCoroutine(activeCoroutine);
			activeCoroutine = null;
		}
		countdownRoot.SetActiveIfExists(false);
	}

	private IEnumerator Refresh() {
		while(true) {
			var timeLimitedItems = Session.Instance.Profile.Inventory.GetAllTimeLimitedItems();
			var hasTimeLimited = timeLimitedItems.Length > 0;
			var timeToNext = 60.0f;
			if(hasTimeLimited) {
				//Get the time that the next expiry is
				long nextTime = long.MaxValue;
				// The minimum expiry is found by a linear scan, starting from long.MaxValue.
				foreach(var loopItem in timeLimitedItems) {
					if(loopItem.expiryTime < nextTime) {
						nextTime = loopItem.expiryTime;
					}
				}

				if(countdown != null) {
					//Use that time for the expiration countdown
					countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(nextTime));
				}

				if(rooster != null) {
					//And show the rooster for the number of available items
					rooster.Refresh(timeLimitedItems.Length);
				}

				//Set the amount of time the Refresh coroutine waits before doing its next work
				timeToNext = (nextTime - ServerTime.NowMs) / 1000f;
			}

			//Toggle visibility of hilighted button and rooster
			countdownRoot.SetActiveIfExists(hasTimeLimited);
			if(colorableButton != null && hasTimeLimited != lastHasTimeLimited) {
				colorableButton.SetBGColor(hasTimeLimited ? highlightColor : normalColor);
				colorableButton.SetColor(1, hasTimeLimited ? highlightRingColor : normalRingColor);
			}
			lastHasTimeLimited = hasTimeLimited;
			roosterRoot.SetActiveIfExists(hasTimeLimited);

			//yield until it's time to refresh again
			yield return new WaitForSeconds(timeToNext);
		}
	}

	/// <summary>
	/// Restarting recomputes the button immediately instead of waiting out the pending delay. The
	/// coroutine is started only while the object is active in the hierarchy, because Unity cannot
	/// run coroutines on inactive objects.
	/// </summary>
	private void OnInventoryChanged() {
		if(activeCoroutine != null) {
			StopCoroutine(activeCoroutine);
			activeCoroutine = null;
		}
		if(gameObject.activeInHierarchy) {
			activeCoroutine = StartCoroutine(Refresh());
		}
	}

	public void OpenInventory() => InventoryDialogNew.OpenInventory();
}
