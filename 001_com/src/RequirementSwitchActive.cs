/*
 * Shows or hides its GameObject by whether a configured requirement passes, flipped when Inverted
 * is set. Start builds a predicate from the requirement id. When a profile exists, it applies the
 * state once without animation and subscribes HandleChanged, so each later recheck re-evaluates
 * the requirement and, when AlphaTweenTime is positive, fades the change in or out.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class RequirementSwitchActive : MonoBehaviour {
	
	public string RequirementId;
	
	[SerializeField]
	bool Inverted = false;
	
	[SerializeField]
	public float			AlphaTweenTime = 0.0f;

	BasePredicate predicate;
	/// <summary>
	/// Starts true, so a first evaluation that passes leaves the object as placed; only a differing
	/// result acts.
	/// </summary>
	bool wasActive = true;
	
	void Start ()
	{
		RequirementTemplate requirement = Config.Shared.GetRequirementById (RequirementId);

		predicate = BasePredicate.Create (requirement);

		if (Session.HasProfile) {
			UpdateSwitch (false);
			
			if (predicate != null) {
				predicate.AttachUserRecheck (HandleChanged);
			}
			
			else {
				Logger.Error (45, "No predicate created for requirement id " + RequirementId + " on requirement switch " + this);
			}
		}
	}
	
	void OnDestroy ()
	{
		if (Session.HasProfile && predicate != null) {
			predicate.DetachUserRecheck (HandleChanged);
		}
	}
	
	void HandleChanged ()
	{
		UpdateSwitch (true);
	}

	void UpdateSwitch (bool animate)
	{
		Requirements.EvalResult result =  Requirements.Eval (predicate);
		// XOR flips the outcome when Inverted: Passed true with Inverted true gives false.
		bool requirementsMet = (result.Passed ^ Inverted);
		SetSwitch (requirementsMet, animate);
	}
	

	public void SetSwitch (bool shouldBeActive, bool animate)
	{		
		if (wasActive != shouldBeActive) {
			wasActive = shouldBeActive;
			if (AlphaTweenTime > 0 && animate) {
				if (!gameObject.GetComponent<UIWidget> ()) {
					gameObject.AddComponent<UIWidget> ();
				}
				if (shouldBeActive) {
					gameObject.SetActive (true);
					var tween = TweenAlpha.Begin (gameObject, AlphaTweenTime, 1.0f);
					// Clears a pending deactivate callback from an earlier fade-out so the object
					// is not switched off after fading back in.
					tween.onFinished.Clear ();
				}
				else {
					var tween = TweenAlpha.Begin (gameObject, AlphaTweenTime, 0.0f);
					tween.SetOnFinished (() => { gameObject.SetActive (false); });
				}
			}
			else {
				gameObject.SetActive (shouldBeActive);
			}
		}
	}
}
