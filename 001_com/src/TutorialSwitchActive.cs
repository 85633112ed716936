/*
 * Shows or hides its GameObject by whether the profile has a named player switch, treating it as
 * met when the device tutorial setting is off, with Inverted flipping the result. Start subscribes
 * to switch changes only when the id, session, profile and configured switch all exist, and each
 * change re-evaluates. SetSwitchOverride, when assigned, replaces the built-in activate or fade
 * handling.
 */
using UnityEngine;

public class TutorialSwitchActive : MonoBehaviour
{
	public string SwitchId;
	
	public bool Inverted;
	
	public float AlphaTweenTime = 0.0f;

	public System.Action<bool> SetSwitchOverride;
	
	bool hasSetBefore = false;
	bool wasActive = true;
	
	void Start ()
	{
		if (!string.IsNullOrEmpty(SwitchId) && Session.Exists && Session.Instance.Profile != null && Config.Shared.GetPlayerSwitcheById(SwitchId) != null)
		{
			Session.Instance.Profile.Info.SwitchesChanged += HandleSwitchesChanged;
		
			UpdateSwitch();
		}
	}
	
	void OnDestroy ()
	{
		if (Session.Exists && Session.Instance.Profile != null)
		{
			Session.Instance.Profile.Info.SwitchesChanged -= HandleSwitchesChanged;
		}
	}
	
	void HandleSwitchesChanged ()
	{
		UpdateSwitch();
	}
	
	void UpdateSwitch ()
	{
		bool requirementsMet = Session.Instance.Profile.Info.HasSwitch(SwitchId) || !DeviceSettings.Tutorial;
		if (Inverted)
		{
			requirementsMet = !requirementsMet;
		}
		
		SetSwitch(requirementsMet);
	}
	

	public void SetSwitch (bool shouldBeActive)
	{	
		// hasSetBefore forces the first call to apply even when it matches wasActive, and because
		// hadSetBefore is then false, the first change is never faded.
		if (wasActive != shouldBeActive || !hasSetBefore)
		{
			wasActive = shouldBeActive;
			bool hadSetBefore = hasSetBefore;
			hasSetBefore = true;
			if (SetSwitchOverride != null)
			{
				SetSwitchOverride(shouldBeActive);
			}
			else if (AlphaTweenTime > 0 && hadSetBefore)
			{
				if (!gameObject.GetComponent<UIWidget>())
				{
					gameObject.AddComponent<UIWidget>();
				}
				if (shouldBeActive)
				{
					gameObject.SetActive(true);
					var tween = TweenAlpha.Begin(gameObject, AlphaTweenTime, 1.0f);
					tween.onFinished.Clear();
				}
				else
				{
					var tween = TweenAlpha.Begin(gameObject, AlphaTweenTime, 0.0f);
					tween.SetOnFinished(() => { gameObject.SetActive(false); });
				}
			}
			else
			{
				gameObject.SetActive(shouldBeActive);
			}
		}
	}
}
