/*
 * Shows a vertical column of troop deploy buttons for squads that are unspent or still
 * commandable. Populate builds one button per squad first. If the column does not come in under
 * StackThreshold and stacking is enabled in config, it switches to stacking and rebuilds on the
 * next frame, merging squads with the same portal troop and troop count into one button. Update
 * also calls InitBattle once on the current world view after each squad change, provided the
 * battle has not started, and re-lays out the buttons every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class BattleSquadsBar : MonoBehaviour
{
    public event Action<BattleDeployButton, bool> ButtonPressed;

    public DeployTroopButton ButtonPrefab;
    public Vector2 ButtonSize;
    public Vector2 ButtonOffset;
    /// <summary>
    /// Compared against the sum of every button's StackPercent in UpdatePositions.
    /// </summary>
    public float StackThreshold;

    private bool invalidated = true;
    /// <summary>
    /// Starts true so the world view is set up for battle on the first eligible frame.
    /// </summary>
    private bool invalidatedModel = true;
    /// <summary>
    /// Once set to true it stays true, so the switch to stacking happens at most once per bar.
    /// </summary>
    private bool shouldStackTroops = false;
    private List<BattleDeployButton> buttons = new List<BattleDeployButton>();
    private TileWorld world;

    private void Start()
    {
        shouldStackTroops = false;
        world = TileWorld.Primary;
        WorldAttackerState state = world.AttackerState;
        state.SquadsGivenChanged += HandleSquadsGivenChanged;
        Populate();
    }

    private void OnDestroy()
    {
        if (world != null)
        {
            world.AttackerState.SquadsGivenChanged -= HandleSquadsGivenChanged;
        }
    }

    private void HandleSquadsGivenChanged()
    {
        invalidated = true;
        invalidatedModel = true;
    }

    private void Update()
    {
        if (invalidated)
        {
            Populate();
        }

        // If the battle has started or there is no world view, the flag stays set and the check
        // repeats each frame.
        if (invalidatedModel && world.FindComponent<BattleDirector>().Stage == BattleDirectorStage.NotStarted && WorldView.Current)
        {
            WorldView.Current.InitBattle();
            invalidatedModel = false;
        }

        UpdatePositions();
    }

    private void Populate()
    {
        invalidated = false;
        
        List<Squad> squads = world.AttackerState.SquadsGiven.FindAll(s => s.State == Squad.SquadSpendState.NotSpent || s.IsCommandable());
        
        int iIndex = 0; 

        // The old buttons stay alive until the new ones are positioned, and are destroyed
        // afterwards.
        List<BattleDeployButton> oldButtons = new List<BattleDeployButton>(buttons);
        buttons.Clear();

        foreach (Squad squad in squads)
        {
            DeployTroopButton foundBtn = null;
            // Looks for an existing button whose active squad has the same portal troop and the
            // same troop count.
            if (shouldStackTroops)
            {
                foundBtn = (DeployTroopButton)buttons.Find((loopButton) =>
                {
                    if (squad != null && squad.PortalTroop != null)
                    {
                        DeployTroopButton loopTroopButton = loopButton as DeployTroopButton;
                        if (loopTroopButton != null && loopTroopButton.ActiveTroopSquad != null)
                        {
                            Squad loopSquad = loopTroopButton.ActiveTroopSquad;
                            if (loopSquad != null && loopSquad.PortalTroop != null)
                            {
                                return (squad.PortalTroop == loopSquad.PortalTroop && squad.GetNumTroops() == loopSquad.GetNumTroops());
                            }
                        }
                    }
                    return false;
                });
            }

            if (foundBtn == null)
            {
                DeployTroopButton btn = CreateBtn(ButtonPrefab) as DeployTroopButton;
                btn.SwapWithPrefabRequest = HandleSwapWithPrefabRequest;
                buttons.Add(btn);
                btn.SetSquad(squad, iIndex++);
            }
            else
            {
                // The index still advances once per squad, so it counts squads, not buttons.
                foundBtn.AddSquad(squad, iIndex++);
            }

        }

        bool reachedThreshold = UpdatePositions();
        oldButtons.ForEach((b) => { if (b) Destroy(b.gameObject); });
        // A false result from UpdatePositions turns stacking on and schedules a rebuild for the
        // next frame.
        if (!reachedThreshold && !shouldStackTroops && Config.WorldConfig.stackDeployTroopButtons)
        {
            shouldStackTroops = true;
            invalidated = true;
        }
    }

    private BattleDeployButton CreateBtn(BattleDeployButton prefab)
    {
        BattleDeployButton btn = NGUITools.AddChild(gameObject, prefab.gameObject).GetComponent<BattleDeployButton>();
        btn.OnPress = OnDeployButtonPress;
        return btn;
    }

    /// <summary>
    /// Each button sits at ButtonOffset plus ButtonSize.y times the running sum of StackPercent.
    /// For example, percents 1 and 0.5 put the second button at 1 height and the third at 1.5.
    /// Destroyed buttons are skipped.
    /// </summary>
    private bool UpdatePositions()
    {
        float count = 0;
        foreach (BattleDeployButton btn in buttons)
        {
            if (!btn)
            {
                continue;
            }
            btn.transform.localPosition = new Vector3(ButtonOffset.x, ButtonOffset.y + ButtonSize.y * count);

            count += btn.StackPercent;
        }

        return count < StackThreshold;
    }

    /// <summary>
    /// Creates a button from the prefab at the position of from, either replacing it or inserting
    /// it in front. Returns null when from is not in the list; from itself is not destroyed here.
    /// </summary>
    private BattleDeployButton HandleSwapWithPrefabRequest(BattleDeployButton from, BattleDeployButton toPrefab, bool replace)
    {
        BattleDeployButton result = null;
        int index = buttons.IndexOf(from);
        if (index >= 0)
        {
            result = CreateBtn(toPrefab);
            if (replace)
            {
                buttons[index] = result;
            }
            else
            {
                buttons.Insert(index, result);
            }

            UpdatePositions();
        }

        return result;
    }

    private void OnDeployButtonPress(BattleDeployButton btn, bool pressed)
    {
        if (ButtonPressed != null)
        {
            ButtonPressed(btn, pressed);
        }
    }
}
