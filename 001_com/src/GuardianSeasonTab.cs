/*
 * Shows either the pre-season or the active-season panel for the visible Guardian season, chosen
 * by whether the season has started by server time. While the tab is enabled it also swaps the
 * default background and foreground widgets for season scaling sprites. OnEnable looks up the
 * season and runs Update once so the right panel shows at once. It then loads each replacement
 * sprite at most once per component and turns the replacements on, and OnDisable switches back to
 * the existing widgets. Unity calls Update every frame, so the panel flips when the start time
 * passes.
 */
using com.torvinex.wolf.liveconfig;

public class GuardianSeasonTab : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField] private GuardianSeasonPreTab preSeason;
    [UnityEngine.SerializeField] private GuardianSeasonActiveTab activeSeason;
    [UnityEngine.SerializeField] private UIWidget existingBackground;
    [UnityEngine.SerializeField] private UIScalingSprite replacementBackground;
    [UnityEngine.SerializeField] private UIWidget existingForeground;
    [UnityEngine.SerializeField] private UIScalingSprite replacementForeground;

    /// <summary>
    /// Cached config entries, non-null only after a successful lookup. SetBgVisible and
    /// SetFgVisible also use them to decide whether a replacement may be shown.
    /// </summary>
    private com.torvinex.wolf.config.ScalingSprite replacementBg;
    private com.torvinex.wolf.config.ScalingSprite replacementFg;

    private PointsEvent season;

    private void OnEnable()
    {
        season = Session.Instance.Profile.GuardianMode.FindVisibleSeason();
        Update();
        
        // Because of the replacementBg == null check, the sprite is looked up and loaded only on
        // the first enable that finds one. Later enables reuse it even if a different season has
        // become visible.
        if (season != null && replacementBackground && replacementBg == null)
        {
            // Both replacements always come from the season's pre-event images, whether or not the
            // season has started.
            replacementBg = ResourceLoader.Instance.GetScalingSpriteByID(season.preEventBGImage);
            if (replacementBg != null)
            {
                ResourceLoader.Instance.LoadInto(replacementBackground, replacementBg);
            }
        }
        if (season != null && replacementForeground && replacementFg == null)
        {
            replacementFg = ResourceLoader.Instance.GetScalingSpriteByID(season.preEventFGImage);
            if (replacementFg != null)
            {
                ResourceLoader.Instance.LoadInto(replacementForeground, replacementFg);
            }
        }
        
        SetBgVisible(true);
        SetFgVisible(true);
    }

    private void OnDisable()
    {
        SetBgVisible(false);
        SetFgVisible(false);
    }

    private void SetBgVisible(bool visible)
    {
        // When no replacement is loaded, visible is forced to false, so the existing widget stays
        // on. For example, SetBgVisible(true) after a failed lookup shows existingBackground and
        // hides replacementBackground.
        if (!replacementBackground || replacementBg == null)
        {
            visible = false;
        }
        GameObjectUtils.SetActiveIfExists(replacementBackground, visible);
        GameObjectUtils.SetActiveIfExists(existingBackground, !visible);
    }

    private void SetFgVisible(bool visible)
    {
        if (!replacementForeground || replacementFg == null)
        {
            visible = false;
        }
        GameObjectUtils.SetActiveIfExists(replacementForeground, visible);
        GameObjectUtils.SetActiveIfExists(existingForeground, !visible);
    }

    private void Update()
    {
        // With no visible season, both panels are hidden.
        if (season != null)
        {
            if (season.IsStarted(ServerTime.NowMs))
            {
                GameObjectUtils.SetActiveIfExists(preSeason, false);
                GameObjectUtils.SetActiveIfExists(activeSeason, true);
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(preSeason, true);
                GameObjectUtils.SetActiveIfExists(activeSeason, false);
            }
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(preSeason, false);
            GameObjectUtils.SetActiveIfExists(activeSeason, false);
        }
        
    }

    
}
