/*
 * Shows an ancient's small icon plus a won or lost marker, and exposes the widget and sprite to
 * callers.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class RelicAncientPortrait : MonoBehaviour
{
    [SerializeField] private UIScalingSprite ancientSprite;
    [SerializeField] private GameObject victoriousRoot;
    [SerializeField] private GameObject defeatedRoot;

    [SerializeField] private UIWidget widget;
    public UIWidget Widget { get { return widget; } }
    public UIScalingSprite AncientSprite { get { return ancientSprite; } }

    public void Setup(string ancientId, bool won)
    {
        // The template is looked up by id in the shared config; giving one root won and the other
        // !won keeps the two markers mutually exclusive.
        TitanTemplate ancientTemplate = Config.Shared.GetTitanById(ancientId);
        ancientTemplate.LoadSmallIconInto(AncientSprite);
        GameObjectUtils.SetActiveIfExists(victoriousRoot, won);
        GameObjectUtils.SetActiveIfExists(defeatedRoot, !won);
    }
}
