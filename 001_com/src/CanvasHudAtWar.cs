/*
 * Shows a small HUD badge for one configured war contest type, with a title chosen from the stage
 * type and a countdown refreshed every frame. The badge destroys itself when the player has no
 * alliance. Clicking it opens that contest's main dialog. Enabling or disabling the badge resizes
 * the parent widget, so the surrounding layout makes room for it or collapses its height.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasHudAtWar : MonoBehaviour
{
    [SerializeField] private ContestType contestType;
    [SerializeField] private UILabel titleLabel;
    [SerializeField] private UILabel timeLabel;
    [SerializeField] private UIWidget boundingWidget;

    private ContestStageBase contestStage;
    private UIWidget parentWidget;

    void Start()
    {
        Alliance alliance = Session.Instance.MyAlliance;
        if(alliance == null)
        {
            Destroy(gameObject);
            return;
        }

        // The stage is cached once for Update's countdown, while OnClick looks the stage up again.
        contestStage = Session.Instance.Contests.GetWarStage(contestType);

        if(titleLabel)
        {
            if(contestStage is WarStageInProgress)
            {
                // The key is built from the lower-cased enum name, e.g. RelicWar gives
                // "canvas-atrelicwar".
                string loc = "canvas-at" + contestType.ToString().ToLower();
                titleLabel.text = Lang.Tran(loc, "AT WAR");
            }
            else if(contestStage is WarStagePre)
            {
                titleLabel.text = Lang.Tran("canvas-prewar", "PREPARE FOR WAR");
            }
            else if(contestStage is WarStagePost)
            {
                titleLabel.text = Lang.Tran("WarPost_Cooldown", "Post-raid cooldown:");
            }
            else
            {
                titleLabel.text = string.Empty;
            }
        }

        if(transform.parent != null)
        {
            parentWidget = transform.parent.GetComponent<UIWidget>();
        }
    }

    void Update()
    {
        if(timeLabel && contestStage != null)
        {
            // This runs every frame so the remaining time stays current.
            timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(contestStage.GetTimeToExpire(), string.Empty, false);
        }
    }

    public void OnClick()
    {
        Session.Instance.Contests.GetWarStage(contestType).ShowMainDialog();
    }

    void OnEnable()
    {
        // Unity calls OnEnable before Start, so the parent lookup is done here as well.
        if(parentWidget == null && transform.parent != null)
        {
            parentWidget = transform.parent.GetComponent<UIWidget>();
        }
        if(parentWidget != null && boundingWidget != null)
        {
            // Sizes are truncated to int, e.g. 120.7 becomes 120.
            parentWidget.SetDimensions((int)boundingWidget.localSize.x, (int)boundingWidget.localSize.y);
        }
    }

    void OnDisable()
    {
        if(parentWidget != null && boundingWidget != null)
        {
            // The width is kept but the height is set to 0, so the hidden badge takes no vertical
            // space in the parent.
            parentWidget.SetDimensions((int)boundingWidget.localSize.x, 0);
        }
    }
}
