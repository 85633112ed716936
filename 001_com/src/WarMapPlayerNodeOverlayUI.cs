/*
 * Overlay for a single player emblem on the war map: portrait, a tint for the alliance or for
 * defeat, and a morale bar filled and coloured by the player's share of initial morale. Its
 * visibility is the reverse of the node overview widgets: it shows when the field of view drops
 * below zoomThreshold. Awake snaps alpha straight to the target, and Update then tweens toward it
 * every frame. Populate sets the threshold to zero for the local player's own emblem, which keeps
 * it always visible.
 */
using System;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

[RequireComponent(typeof(UIWidget))]
public class WarMapPlayerNodeOverlayUI : MapNodeOverlayUI
{
    [SerializeField]
    private float zoomThreshold;
    [SerializeField]
    private float fadingDelay = 0.2f;


    [SerializeField]
    private AllianceMemberPortrait memberPortrait;

    [Header("Morale Bar")]
    [SerializeField]
    private UISprite moraleBar;

    [SerializeField]
    private UIWidget[] tintableObjects;

    [Serializable]
    private struct MoraleBarColour
    {
        public float MoralePercentageThreshold;
        public Color Colour;
    }

    [SerializeField]
    private MoraleBarColour[] moraleBarColours;

    [SerializeField]
    private Color defeatedColour;

    private UIWidget widget;

    protected override void Awake()
    {
        base.Awake();

        this.widget = GetComponent<UIWidget>();
        if (memberPortrait == null)
        {
            this.memberPortrait = GetComponent<AllianceMemberPortrait>();
        }

        if (this.widget != null)
        {
            // Starting at the target alpha avoids a visible fade on the first frames.
            this.widget.alpha = GetTargetAlpha();
        }
    }

    protected override void Update()
    {
        base.Update();
        if (this.widget != null && Camera.main != null)
        {
            if (zoomThreshold > 0f)
            {
                var fov = Camera.main.fieldOfView;
                TweenAlpha.Begin(widget.gameObject, fadingDelay, fov < zoomThreshold ? 1f : 0f);
            }
            else
            {
                widget.alpha = 1;
            }
        }
    }

    private float GetTargetAlpha()
    {
        if (Camera.main == null)
            return 0f;
        // Without a main camera the emblem starts hidden; with no threshold it is always shown.
        return zoomThreshold <= 0f || Camera.main.fieldOfView < zoomThreshold ? 1f : 0f;
    }

    protected override void Populate()
    {
        var node = NodeView as WarMapPlayerNodeView;

        if (memberPortrait != null && node != null && Session.Exists && Session.Instance.MyAlliance != null && node.Progress != null)
        {
            var contest = Session.Instance.Contests.GetWarStage(RelicUtils.GetContestTypeForWarMap());
            if (!node.IsRival)
            {
                var member = Session.Instance.MyAlliance.Members.Find(node.Progress.clide);
                if (member != null)
                {
                    var myPlayer = (member.Clide == Session.Instance.Profile.Clide);
                    memberPortrait.Setup(member, myPlayer);

                    if (myPlayer)
                    {
                        // Zero disables fading, so the local player's own emblem stays visible at
                        // every zoom.
                        zoomThreshold = 0f;
                    }
                }
            }
            else
            {
                memberPortrait.Setup(node.Progress, contest.GetRivalAlliance().Info.Flag, 1);
            }

            // Handle colour override based on morale or defeat status.
            var playerAlliance = node.IsRival ? contest.GetRivalAlliance() : Session.Instance.MyAlliance;
            foreach (var tint in tintableObjects)
            {
                if (tint != null)
                {
                    bool playerIsAlive = node.Progress.morale > 0;
                    // Players with morale left take their alliance's background colour; morale 0
                    // uses the defeated colour.
                    tint.color = playerIsAlive ? AllianceUtils.GetBackgroundColour(playerAlliance) : (tint.color = defeatedColour);
                }
            }

            // Adjust morale bar level.
            var contestConfig = contest.ContestTemplate.contestConfig as AllianceWarConfig;
            if (moraleBar != null && contestConfig != null)
            {
                // E.g. morale 30 with initial morale 100 fills the bar to 0.3.
                float ratio = node.Progress.morale / (float)contestConfig.initialMorale;
                moraleBar.fillAmount = ratio;
                // The colour comes from the moraleBarColours entries whose threshold is below the
                // ratio.
                moraleBar.color = AppUtils.GetElementAtLastPassedPredicate(moraleBarColours, (a) => { return a.MoralePercentageThreshold < ratio; }).Colour;
            }
        }
    }
}
