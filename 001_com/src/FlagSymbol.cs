/*
 * Styles an alliance badge, choosing an atlas icon and a background colour from the first letter
 * of the alliance's name. On Start it can show the player's own alliance or the current rival
 * alliance. A null alliance hides the object.
 */
using UnityEngine;

public class FlagSymbol : MonoBehaviour, Symbolic
{
    public FlagSymbolAutoMode AutoMode;

    public UISprite InternalIconSprite;

    public UISprite InternalBackgroundSprite;

    public UISprite LinkedBackground;

    #region Enums

    public enum FlagSymbolAutoMode
    {
        Disable,
        OwnAlliance,
        RivalAlliance,
    }

    #endregion

    /// <summary>
    /// Disable does nothing here, so the badge keeps whatever the scene or callers set.
    /// </summary>
    void Start()
    {
        if (AutoMode == FlagSymbolAutoMode.OwnAlliance)
        {
            SetAlliance(Session.Instance.MyAlliance);
        }
        else if (AutoMode == FlagSymbolAutoMode.RivalAlliance)
        {
            // GetWarStage may return null when there is no current war stage.
            WarContestStage contestStage = Session.Instance.Contests.GetWarStage(RelicUtils.GetContestTypeForUIMagic());
            SetAlliance(contestStage != null ? contestStage.GetRivalAlliance() : null);
        }
    }

    public void SetAlliance(Alliance alliance)
    {
        if (alliance != null)
        {
            // Iconography
            string iconName = "emblem_Boar";
            string allianceName = alliance.Name;
            // The initial is lower-cased; a null or empty name gives a space, which sorts below
            // 'f' and lands in the first bucket.
            char initial = allianceName != null && allianceName.Length > 0 ? allianceName.ToLower()[0] : ' ';

            // The buckets run through 'f', 'g' to 'k', 'l' to 'o' and 'p' to 'u'; initials above
            // 'u' keep the default icon. "Ravens" gives 'r' and Alliance-Pig.
            if (initial <= 'f')
                iconName = "Alliance-Bonfire";
            else if (initial <= 'k')
                iconName = "Alliance-Hulk";
            else if (initial < 'p')
                iconName = "Alliance-Lion";
            else if (initial <= 'u')
                iconName = "Alliance-Pig";

            // Update the icon.
            ResourceLoader.Instance.LoadInto(InternalIconSprite, "Textures/Atlases/IconsAtlas/" + iconName, true);

            Color newColor = FlagSymbol.GetColor(alliance);

            if (InternalBackgroundSprite)
                InternalBackgroundSprite.color = newColor;

            if (LinkedBackground)
                LinkedBackground.color = newColor;

            gameObject.SetActive(true);
        }
        else
            gameObject.SetActive(false);
    }

    public void SetAllianceTo(com.torvinex.wolf.model.AllianceSearchTO item)
    {
        // Turns the search result into an Alliance through the session's alliance registry before
        // styling.
        SetAlliance(Session.Instance.Alliances.PopulateFromTO(item.alliance, true));
    }

    /// <summary>
    /// Uses the same initial buckets as SetAlliance; initials above 'u' stay Color.blue, and a null
    /// alliance gives Color.clear.
    /// </summary>
    public static Color GetColor(Alliance alliance)
    {
        if (alliance != null)
        {
            Color result = Color.blue;

            string allianceName = alliance.Name;
            char initial = allianceName != null && allianceName.Length > 0 ? allianceName.ToLower()[0] : ' ';

            if (initial <= 'f')
                result = UnityStringUtils.GetColorFromHexString("090909");
            else if (initial <= 'k')
                result = UnityStringUtils.GetColorFromHexString("4a9775");
            else if (initial < 'p')
                result = UnityStringUtils.GetColorFromHexString("cda248");
            else if (initial <= 'u')
                result = UnityStringUtils.GetColorFromHexString("8d5d7c");

            return result;
        }
        else
            return Color.clear;
    }


}
