/*
 * Fills a titan card with its portrait, translated name and one portrait panel per spell, then
 * repositions the spell grid. SetTitan reads titan members throughout, so it needs a non-null
 * titan.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleSetupTitan : MonoBehaviour
{
    public UILabel nameLabel;
    public UIScalingSprite image;
    public ButtonSymbol changeButton;
    public UIGrid spells;
    public GameObject spellPrefab;

    public TitanTemplate titan;

    List<PortraitPanelSymbol> spellUIs = new List<PortraitPanelSymbol>();

    public void SetTitan(TitanTemplate titan)
    {
        this.titan = titan;

        com.torvinex.wolf.config.ScalingSprite scalingSprite = titan.GetPortraitScalingSprite();
        if (scalingSprite != null)
        {
            ResourceLoader.Instance.LoadInto(image, scalingSprite, true);
        }
        else
        {
            // A missing portrait only logs an error. The name and spells are still filled in.
            Logger.Error(ErrorCodes.SpriteMissing, "Titan portrait missing " + titan.id);
        }

        nameLabel.text = Lang.Tran(titan.name);

        int spellPosition = 0;
        // spellUIs is passed in as the list of spell panels to fill from titan.spells, using the
        // spell prefab's PortraitPanelSymbol.
        ContentFiller.ContentFill(spells.gameObject, spellPrefab.GetComponent<PortraitPanelSymbol>(), spellUIs, titan.spells,
            (spellUI, spell) =>
            {
                spellUI.SetTemplate(spell);
                // spellPosition is incremented twice per spell, so the first spell is placed at
                // (0,1), the second at (2,3), and so on. spells.Reposition runs after all spells
                // are filled.
                spellUI.transform.position = new Vector3(spellPosition++, spellPosition++, 0);
            });
        spells.Reposition();
    }
}
