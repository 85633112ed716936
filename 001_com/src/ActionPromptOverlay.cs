/*
 * Shows a prompt action from an action sequence: text labels with player substitutions and
 * emphasis markup, an optional titan portrait and name, and a position within the screen. Set
 * supplies the sequence before Start, which builds a tap-catching background for tappable prompts,
 * plays sounds and fills in the content. TryRepopulate lets an open prompt reuse itself for the
 * next prompt if the prefab and tappability match. Prompts that don't pause advance the sequence
 * as soon as they are filled in; a tappable pausing prompt closes and advances when its background
 * is tapped. Close plays the fade-out clip if there is one, and OnFadedOut runs the onClosed
 * actions whose requirements pass, then destroys the object.
 */
using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;

public class ActionPromptOverlay : MonoBehaviour {
    /// <summary>
    /// The current prompt. Start returns early without it.
    /// </summary>
    PromptAction promptAction;
    /// <summary>
    /// Cleared once the sequence has been advanced, so each Set advances it at most once.
    /// </summary>
    ActionSequence sequence;

    [SerializeField]
    List<UILabel> labels;

    [SerializeField]
    GameObject floatingTitan;

    [SerializeField]
    GameObject nameContainer;

    [SerializeField]
    AnimationClip fadeOutClip;

    [SerializeField]
    Transform offsetContainer;

    [SerializeField] GameObject tapToContinueGO;

    [SerializeField] bool clampScreen;

    [SerializeField] UISprite darkBackground;

    [SerializeField] private string startSound;
    [SerializeField] private string loopSound;

    /// <summary>
    /// Matches text between asterisks. With the default replacement, "*gold*" becomes
    /// "[FFCC00]gold[-]".
    /// </summary>
    private static string emphasisPattern = @"\*([^*]*)\*";
    public string emphasisReplacement = "[FFCC00]$1[-]";
    /// <summary>
    /// Built on first use and shared by all prompts.
    /// </summary>
    private static Regex emphasisRegex = null;

    /// <summary>
    /// Set by Close. It blocks repopulation, a second close and further taps.
    /// </summary>
    protected bool closed;

    public PromptAction PromptAction {
        get { return promptAction; }
    }

    public virtual void Set(ActionSequence sequence) {
        this.promptAction = sequence.Current as PromptAction;
        this.sequence = sequence;
    }

    /// <summary>
    /// Reuse works only while the prompt is open and when both prefab and tappable match; otherwise
    /// the caller gets false.
    /// </summary>
    public virtual bool TryRepopulate(ActionSequence sequence) {
        var newAction = sequence.Current as PromptAction;
        if (!closed && promptAction.prefab == newAction.prefab
            && promptAction.tappable == newAction.tappable
        ) {
            this.Set(sequence);
            this.RePopulate();
            return true;
        } else {
            return false;
        }
    }

    protected virtual void Start() {
        if (promptAction == null) {
            return;
        }

        if (promptAction.tappable) {
            // An invisible full-size widget at depth -1000, behind the prompt's content and
            // anchored to this object, so a tap anywhere reaches HandlePressedBackground.
            var blockerGO = NGUITools.AddChild(this.gameObject);
            var blockerWidget = blockerGO.AddComponent<UIWidget>();
            blockerWidget.depth = -1000;
            blockerGO.AddComponent<BoxCollider>();
            var bsm = blockerGO.AddComponent<ButtonSymbolMessage>();
            bsm.OnPressAction = this.HandlePressedBackground;
            blockerWidget.autoResizeBoxCollider = true;
            blockerWidget.SetAnchor(this.gameObject, 0, 0, 0, 0);
        } else {
            GameObjectUtils.SetActiveIfExists(darkBackground, false);
        }

        if (!string.IsNullOrEmpty(startSound)) Sound.PostEvent(startSound, gameObject);
        if (!string.IsNullOrEmpty(loopSound)) Sound.PostEvent(loopSound, gameObject);

        this.RePopulate();
    }

    private void HandlePressedBackground(bool pressed) {
        if (pressed) {
            HandleClickedBackground();
        }
    }

    void HandleClickedBackground() {
        if (!closed && GetComponent<Animation>() &&
            GetComponent<Animation>().isPlaying) {
            // A tap while the animation plays speeds it up tenfold instead of closing; a later tap
            // closes the prompt.
            GetComponent<Animation>()[GetComponent<Animation>().clip.name].normalizedSpeed = 10f;
        } else if (!closed) {
            // Closing comes before Next, so this prompt is already marked closed when the sequence
            // moves on and cannot be reused by TryRepopulate.
            this.Close();
            if (sequence != null) {
                sequence.Next();
            }
        }
    }

    public virtual void Close() {
        Logger.InfoCh("prompts", "Closing prompt " + name + ": ", this);
        if (!closed) {
            closed = true;

            // With no Animation component or no fade-out clip, OnFadedOut runs immediately.
            if (GetComponent<Animation>() && fadeOutClip) {
                GetComponent<Animation>().clip = fadeOutClip;
                GetComponent<Animation>().Play();
            } else {
                OnFadedOut();
            }

            if (!string.IsNullOrEmpty(startSound)) Sound.PostStopEvent(startSound, gameObject);
            if (!string.IsNullOrEmpty(loopSound)) Sound.PostStopEvent(loopSound, gameObject);
        }
    }

    public void OnFadedOut() {
        // Runs the actions of each onClosed entry that has no requirement or whose requirement is
        // true in the session's requirement context, then destroys the prompt.
        if (promptAction != null && promptAction.onClosed != null && promptAction.onClosed.Length > 0) {
            var ctx = Session.Instance.RequirementContext;
            foreach (var enqueue in promptAction.onClosed) {
                if (enqueue.requirement == null || BasePredicate.Create(enqueue.requirement).Evaluate(ctx)) {
                    Session.Instance.Actions.Run(enqueue.actions);
                }
            }
        }

        Destroy(gameObject);
    }

    private void RePopulate() {
        var profile = Session.Instance.Profile;
        var dictionary = new Dictionary<string, string>();

        // The position is a fraction of the screen plus a fixed offset. For example, viewportX
        // 0.25 on a root 1000 wide with offsetX 20 gives x = 270.
        if (offsetContainer) {
            var vec = Vector3.zero;
            if (promptAction.viewportX != 0) {
                vec.x = RootUI.Instance.Width * promptAction.viewportX;
            }
            if (promptAction.viewportY != 0) {
                vec.y = RootUI.Instance.Height * promptAction.viewportY;
            }
            vec.x += promptAction.offsetX;
            vec.y += promptAction.offsetY;

            offsetContainer.localPosition = vec;

            if (clampScreen) {
                UIUtils.ClampWithinScreen(offsetContainer, 10f, true);
            }
        }

        // Values for the Lang.Tran substitutions in the prompt strings. The alliance keys are
        // added only when the player is in an alliance.
        if (profile != null) {
            dictionary["playerName"] = profile.Name;

            var alliance = profile.Alliance;
            if (alliance != null) {
                dictionary["allianceName"] = alliance.Name;
                dictionary["roleName"] = AllianceUtils.GetLocalisedRoleSingular(profile.AllianceMembership.Role, profile.IsFemale);
            }
        }

        // fallback
        var titan = promptAction.titan != null ? promptAction.titan : this.GetFallbackTitan();
        var strings = promptAction.strings;

        // Labels match strings by index. The label right after the last string shows the titan
        // name, and any later labels are cleared. For example, with 2 strings and 4 labels, labels
        // 0 and 1 get text, label 2 gets the titan name and label 3 is empty.
        for (int i = 0, n = labels.Count; i < n; i++) {
            UILabel label = labels[i];
            if (label) {
                if (i < strings.Length) {
                    label.text = ReplaceFormatting(Lang.Tran(strings[i], dictionary, null));
                } else if (i == strings.Length) {
                    if (titan == null) {
                        label.text = string.Empty;
                        GameObjectUtils.SetActiveIfExists(nameContainer, false);
                    } else {
                        label.text = (titan != null) ? Lang.Tran(titan.name, null) : string.Empty;
                        GameObjectUtils.SetActiveIfExists(nameContainer, true);
                    }
                } else {
                    label.text = string.Empty;
                }
            }
        }

        if (floatingTitan) {
            GameObjectUtils.DestroyChildren(floatingTitan, false);
            if (titan != null) {
                TitanUtils.CreateFloatingPortrait(floatingTitan, titan, null, 10);
            }
        }

        GameObjectUtils.SetActiveIfExists(tapToContinueGO, promptAction.tappable);

        // The sequence moves on right away unless the prompt is both tappable and pausing; in that
        // case it waits for the tap.
        if (sequence != null) {
            if (!promptAction.tappable || !promptAction.pause) {
                Logger.InfoCh("actions", "ActionPromptOverlay.RePopulate run next sequence ", sequence);
                sequence.Next();
                sequence = null;
            }
        }
    }

    /// <summary>
    /// Uses the titan given by the primary world's battle setup if there is one, and otherwise the
    /// profile's adviser titan.
    /// </summary>
    private TitanTemplate GetFallbackTitan() {
        if (TileWorld.Primary != null && TileWorld.Primary.BattleSetup != null) {
            var template = TileWorld.Primary.BattleSetup.TitanGiven;
            if (template != null) {
                return template;
            }
        }

        var profile = Session.Instance.Profile;
        return profile.Titans.GetAdviserTitan();
    }

    string ReplaceFormatting(string str) {
        var result = str;
        // all this bollocks because unity/monodevelop doesn't bother including * and ? in its default .unity3d file regex match so
        // even if we added negative look-behind it wouldn't want to refresh the file because * and ? aren't in the file (https://bugzilla.xamarin.com/show_bug.cgi?id=26667) 

        if (emphasisRegex == null) {
            emphasisRegex = new Regex(emphasisPattern);
        }

        result = emphasisRegex.Replace(str, emphasisReplacement);

        return result;
    }

}
