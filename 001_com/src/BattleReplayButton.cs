/*
 * Decides once at Start whether screen recording is available, and on that basis shows either the
 * replay icon and title or the non-replay title. Each frame afterwards, while the non-replay title
 * is visible, its text is copied from the replay title so both labels carry the same wording.
 */
using SolraRo;
using UnityEngine;

#pragma warning disable 108 // redundant also constains

public class BattleReplayButton : MonoBehaviour, Symbolic
{
    public GameObject replayIcon;
    
    public UILabel replayTitle;
    public UILabel nonReplayTitle;
    
    protected virtual void Start()
    {
        if (replayIcon != null)
        {
            replayIcon.SetActive(ScreenRecording.CanRecordScreen);
        }

        if (replayTitle)
        {
            replayTitle.gameObject.SetActive(ScreenRecording.CanRecordScreen);
        }

        if (nonReplayTitle != null)
        {
            nonReplayTitle.gameObject.SetActive(!ScreenRecording.CanRecordScreen);
        }
    }

    protected virtual void Update()
    {
        if (replayTitle != null && nonReplayTitle != null && nonReplayTitle.gameObject.activeSelf)
        {
            nonReplayTitle.text = replayTitle.text;
        }
    }
}
