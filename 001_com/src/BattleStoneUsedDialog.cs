/*
 * Plays a short animation that shows a stone being spent: the stone count appears and then drops
 * by one on the animation's "spend" event. Start hides the map overlay, starts the animation and
 * schedules a fade. The Finished callback fires once, when the clip passes EndTime, stops playing,
 * or raises "ended".
 */
using System.Collections;
using UnityEngine;

public class BattleStoneUsedDialog : BaseDialog
{
	#region Properties

    [SerializeField]
    private UILabel stonesLabel;
    
	public bool HasFinished { get; private set; }
	public System.Action<string> AnimationEventTriggered;
	public System.Action Finished;

	public Animation Animation;
	public UIWidget FadeOutWidget;
	public float EndTime = 1.2f;
	public float FadeOutStartTime = 1f;
	public float FadeOutDuration = 0.25f;

    public override bool PlaySounds
    {
        get { return false;  }
    }

	#endregion

	protected override void Start()
	{
		base.Start();

		MapView map = MapView.CurrentMap;

		// The map overlay is disabled here, and nothing in this dialog enables it again.
		if (map != null && map.OverlayUi)
		{
			map.OverlayUi.enabled = false;
		}
	
		// Populate it
		stonesLabel.Populate("x" + GetStones());

		if (Animation != null)
		{
			Animation.Play();
		}

		StartCoroutine(WaitAndFadeOut());
	}

	protected override void Update()
	{
		base.Update();

		if (Animation != null && !HasFinished)
		{
			if (Animation.isPlaying)
			{
				// Ending at EndTime, 1.2 s by default, lets Finished fire before the clip has
				// fully played out.
				if (Animation[Animation.clip.name].time >= EndTime)
				{
					End();
				}
			}
			else
			{
				End();
			}
		}
	}

	public void OnAnimationEvent(string eventName)
	{
		if (eventName == "ended")
		{
			End();
		}
		else if (eventName == "spend")
		{
            // Shows the count as if one stone were already taken, without going below zero: 0
            // stones still reads x0.
            stonesLabel.Populate("x" + Mathf.Max(0, GetStones() - 1));

            if (AnimationEventTriggered != null)
			{
				AnimationEventTriggered(eventName);
			}
		}
	}

	private void End()
	{
		if (!HasFinished)
		{
			// HasFinished and the nulled callback make sure Finished runs only once, even when
			// Update and the "ended" event both call End.
			HasFinished = true;

			if (Finished != null)
			{
				Finished();
				Finished = null;
			}
		}
	}
	
	private int GetStones()
	{
		return Session.Instance.Profile.Resources.Get(com.torvinex.wolf.config.ResourceType.Stones);
	}

	/// <summary>
	/// Left empty so that tapping the background does not close the animation early.
	/// </summary>
	public override void CloseFromBackground()
	{
	}

	public static BattleStoneUsedDialog Show()
	{
		Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.battleStoneUsedDialog);

		if (prefab)
		{
			return RootUI.AddDialogPrefab<BattleStoneUsedDialog>(prefab);
		}

		return null;
	}

	IEnumerator WaitAndFadeOut()
	{
		if (FadeOutWidget != null)
		{
			// With the defaults, the widget fades to transparent between 1.0 s and 1.25 s. Without
			// a widget there is no fade.
			yield return new WaitForSeconds(FadeOutStartTime);
			TweenAlpha.Begin(FadeOutWidget.gameObject, FadeOutDuration, 0);
		}
	}
}
