/*
 * Shows the time left until a target moment, measured against server time, in a UILabel and
 * refreshes it every frame. SetTargetTime stores the target, seeds the finished flag and redraws
 * at once. Update then formats the remaining span in the chosen style, wraps it in an optional
 * translated template, and can switch to a done text once time runs out. OnFinished fires once,
 * when Update first sees the remaining time reach zero.
 */
using UnityEngine;
using System.Linq;
using Wolf;

public class Countdown : MonoBehaviour
{
  /// <summary>
  /// Picks which DateUtils formatter Update uses; any value not listed falls back to SimpleText.
  /// </summary>
  private enum eTimeStyle
  {
    FullText,
    SimpleText,
    Digits_HHMMSS,
    Digits_DDHHMMSS,
    Digits_DDHHMM_HHMMSS_Threshold,
    Countdown
  }

  [SerializeField]
  private UILabel countdownLabel;
  [SerializeField]
  private eTimeStyle style = eTimeStyle.SimpleText;
  [SerializeField]
  private string formatTran;
  [SerializeField]
  private string doneTran;
  [SerializeField]
  private int thresholdInSeconds = 60 * 60 * 24;
  [SerializeField] private bool adamize = false;

  /// <summary>
  /// Guards OnFinished so it fires once per target.
  /// </summary>
  private bool wasFinished = false;



  public UILabel Label
  {
    get { return countdownLabel; }
  }

  private System.DateTime targetTime;
  public System.Action OnFinished;

  void Awake()
  {
    // Falls back to a UILabel on this object, then to the first one among its children, inactive
    // ones included.
    if (countdownLabel == null)
    {
      countdownLabel = GetComponent<UILabel>();
      if (countdownLabel == null)
      {
        countdownLabel = GetComponentsInChildren<UILabel>(true).FirstOrDefault();
      }
    }
  }

  public bool SetTargetTime(System.DateTime time)
  {
    this.targetTime = time;
    System.DateTime now = BasicServerTime.Instance.GetCurrentTime();
    bool isDone = now >= time;
    // Seeding the flag with the current state means a target already in the past never raises
    // OnFinished; only a crossing that Update sees later does.
    wasFinished = isDone;
    // Redraws right away instead of waiting for the next frame.
    Update();
    return isDone;
  }

  public System.DateTime GetTargetTime()
  {
    return this.targetTime;
  }

  public void SetFormatTran(string key)
  {
    this.formatTran = key;
  }

  public void SetDoneTran(string key)
  {
    this.doneTran = key;
  }

  public void SetCountdownLabel(UILabel label)
  {
    this.countdownLabel = label;
  }

  public System.TimeSpan TimeRemaining
  {
    get
    {
      System.DateTime now = BasicServerTime.Instance.GetCurrentTime();
      // Negative once the target has passed.
      System.TimeSpan wait = targetTime - now;
      return wait;
    }
  }

  void Update()
  {
    System.TimeSpan wait = TimeRemaining;

    if (wait <= System.TimeSpan.Zero)
    {
      if (!wasFinished)
      {
        if (OnFinished != null)
        {
          OnFinished();
        }
        wasFinished = true;
      }
      // Without a done text the code falls through and formats the zero or negative span like any
      // other.
      if (!string.IsNullOrEmpty(doneTran))
      {
        countdownLabel.text = Lang.Tran(doneTran);
        return;
      }
    }
    string meat;
    switch (style)
    {
      case eTimeStyle.FullText:
        meat = DateUtils.CreateFullTimeSpanString(wait);
        break;
      case eTimeStyle.SimpleText:
      default:
        meat = DateUtils.CreateFriendlyTimeSpanString(wait);
        break;
      case eTimeStyle.Digits_HHMMSS:
        meat = DateUtils.CreateDigitsTimeSpanString(wait, true, false, true);
        break;
      case eTimeStyle.Digits_DDHHMMSS:
        meat = DateUtils.CreateDigitsTimeSpanString(wait, false, true, true);
        break;
      case eTimeStyle.Digits_DDHHMM_HHMMSS_Threshold:
        // With the default threshold, 90000 seconds left shows days, hours and minutes, while 3600
        // seconds left uses the same call as Digits_HHMMSS.
        if(wait.TotalSeconds >= thresholdInSeconds)
        {
            meat = DateUtils.CreateDigitsTimeSpanString(wait, false, true, false);
        }
        else
        {
            meat = DateUtils.CreateDigitsTimeSpanString(wait, true, false, true);
        }
        break;
      case eTimeStyle.Countdown:
        meat = DateUtils.CreateCountdownFullTimeSpanString(wait);
        break;
    }
    if (!string.IsNullOrEmpty(formatTran))
    {
      // Both key casings map to the same text, so a template written with either one matches.
      var replacements = new System.Collections.Generic.Dictionary<string, string>();
      replacements.Add("Time", meat);
      replacements.Add("time", meat);
      meat = Lang.Tran(formatTran, replacements);
    }
    if (adamize)
    {
      meat = meat.ToUpper();
    }
    countdownLabel.text = meat;
  }
}
