/*
 * Shows one spell's icon next to the number of times it was cast.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class BattleSpellCount : MonoBehaviour
{
    public UILabel CountLabel;
    public UIScalingSprite SpellIcon;

    public void SetSpellCount(SpellTemplate template, int count)
    {
        template.LoadUiImageInto(SpellIcon);
        PopulateUtil.Populate(CountLabel, count.ToString());
    }
}
