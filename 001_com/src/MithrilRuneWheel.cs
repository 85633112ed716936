/*
 * Draws a five-node rune wheel for a mithril level: Init loads the type's main image, and
 * UpdateUIState sets the nodes and can flash the rune after an upgrade.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class MithrilRuneWheel : MonoBehaviour, Symbolic
{
    [SymbolInternal] public GameObject[] NodesOn;
    [SymbolInternal] public GameObject[] NodesOff;
    [SymbolInternal] public GameObject[] Highlighters;
    [SymbolInternal] public UIScalingSprite RuneScalingSprite;
    [SymbolInternal] public Animation RuneFlashAnimator;

    public void Init(MithrilUpgradeData mithril)
    {
        if (RuneScalingSprite != null && mithril.mainImage != null)
        {
            ResourceLoader.Instance.LoadInto(RuneScalingSprite, mithril.mainImage);
        }
    }

    public void UpdateUIState(int level, bool flashHighestLevel)
    {
        // Node i is on when level > i, and only node number level is highlighted. Level 2 lights
        // nodes 0 and 1 and highlights node 2, while level 5 lights all five with none
        // highlighted. Each array needs at least five entries.
        for (int i = 0; i < 5; ++i)
        {
            bool passed = level > i;
            GameObjectUtils.SetActiveIfExists(NodesOn[i], passed);
            GameObjectUtils.SetActiveIfExists(NodesOff[i], !passed);

            bool highlight = (i == level);
            GameObjectUtils.SetActiveIfExists(Highlighters[i], highlight);
        }

        if (flashHighestLevel && RuneFlashAnimator != null)
        {
            RuneFlashAnimator.Play();
        }
    }
}
