/*
 * Shows or hides its GameObject depending on whether any enabled ChannelHider currently claims the
 * same channel string. It subscribes to ChannelHider.Changed in Start and re-checks only when an
 * event names its own channel. The first check is applied instantly; later switches fade alpha
 * when alphaTweenTime is positive.
 */
using UnityEngine;

public class ChannelHidden : MonoBehaviour {
	[SerializeField]
	string channel;
	[SerializeField]
	float alphaTweenTime;

	/// <summary>
	/// Last applied state, seeded from activeSelf so that repeated requests for the same state do
	/// nothing.
	/// </summary>
	bool wasActive;

	// Use this for initialization
	void Start () {
		ChannelHider.Changed += HandleChanged;
		wasActive = gameObject.activeSelf;
		UpdateSwitch(false);
	}

	void OnDestroy() {
		ChannelHider.Changed -= HandleChanged;
	}

	void HandleChanged(string changedChannel) {
		if(changedChannel == channel) {
			UpdateSwitch(true);
		}
	}

	void UpdateSwitch(bool animate) {
		SetSwitch(!ChannelHider.Hiders.ContainsKey(channel), animate);
	}

	public void SetSwitch(bool shouldBeActive, bool animate) {
		if(wasActive != shouldBeActive) {
			wasActive = shouldBeActive;
			
			if(alphaTweenTime > 0f && animate) {
				if(!gameObject.GetComponent<UIWidget>()) {
					gameObject.AddComponent<UIWidget>();
				}
				
				if(shouldBeActive){
					gameObject.SetActive(true);
					// Clears any callback left by an earlier fade-out, so the object is not
					// deactivated when this fade-in ends.
					TweenAlpha.Begin(gameObject, alphaTweenTime, 1f).onFinished.Clear();
				}
				else{
					// Stays active while fading to zero and deactivates only when the tween
					// finishes.
					TweenAlpha.Begin(gameObject, alphaTweenTime, 0f).SetOnFinished(() => { gameObject.SetActive(false);});
				}
			}
			else {
				gameObject.SetActive(shouldBeActive);
			}
		}
	}

	void OnEnabled() {
		ChannelHider.Changed += HandleChanged;
	}

	void OnDisabled() {
		ChannelHider.Changed -= HandleChanged;
	}
}
