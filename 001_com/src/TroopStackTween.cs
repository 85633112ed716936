/*
 * Slides and fades a widget driven by a single value, Visibility. At 0 the widget sits at its
 * start position fully opaque; at 1 it is moved by MoveOffset and fully transparent. Transition
 * tweens Visibility with HOTween and can deactivate the object afterwards, and Update applies the
 * current value every frame.
 */
using UnityEngine;
using Holoville.HOTween;

public class TroopStackTween : MonoBehaviour {
	public float TweenDuration = 0.5f;
	public Vector3 MoveOffset;

	private Vector3 StartPosition;
	private Vector3 EndPosition;

	private UIWidget widget;

	private float visibility;
	public float Visibility {
		get { return visibility; }
		// Clamped to [0, 1], so 1.5 becomes 1 and -0.2 becomes 0.
		set { visibility = Mathf.Clamp01(value); }
	}

	void Awake() {
		StartPosition = transform.localPosition;
		// Both positions are fixed at Awake, so later changes to MoveOffset or the starting
		// position are not picked up.
		EndPosition = StartPosition + MoveOffset;
		widget = GetComponent<UIWidget>();
	}

	void Update() {
		transform.localPosition = Vector3.Lerp(StartPosition, EndPosition, visibility);
		widget.alpha = Mathf.Lerp(1.0f, 0.0f, visibility);
	}

	public void Transition(float to = 1.0f, bool disable = true) {
		TweenParms tweenParms = new TweenParms().NewProp("Visibility", to);

		if(disable) {
			tweenParms.OnComplete((p_callbackData) => {
				// obj can be null if this controller has been destoyed during animation
				if(this) {
					gameObject.SetActive(false);
				}
			});
		}

		HOTween.To(this, TweenDuration, tweenParms);
	}

	public void Reset(bool active, float start = 0.0f) {
		Visibility = start;
		gameObject.SetActive(active);
	}
}
