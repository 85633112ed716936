/*
 * Shows one recommended alliance as a row built from a transfer object: name, verified badge,
 * flag-coloured background, honour, member count and emblem. Start hooks the first child button. A
 * click turns the stored transfer object into an Alliance model and opens its info dialog on the
 * Info tab.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public sealed class AllianceRecommendedItem : MonoBehaviour
{
    [SerializeField] private UILabel allianceNameLabel;
    [SerializeField] private UISprite verifiedIcon;
    [SerializeField] private UILabel membersCountLabel;
    [SerializeField] private UIWidget background;
    [SerializeField] private EmblemSymbol emblem;
    [SerializeField] private ResourceAmountSymbol honour;

    private com.torvinex.wolf.model.AllianceTO trackedAlliance;

    #region Unity lifecycle

    private void Start()
    {
        var button = base.GetComponentInChildren<ButtonSymbol>();
        if (button != null)
        {
            button.OnClick += (ButtonSymbol b) => AllianceClicked();
        }
    }

    #endregion

    #region Population

    public void Set(com.torvinex.wolf.model.AllianceTO alliance)
    {
        trackedAlliance = alliance;

        if (allianceNameLabel != null)
        {
            allianceNameLabel.text = alliance.name;
        }

        if (verifiedIcon)
        {
            // The badge shows for any verification other than NotVerified, and only when a
            // verified icon is configured; otherwise it is hidden.
            if (alliance.verification != com.torvinex.wolf.model.VerificationType.NotVerified && Config.UIConfig.verifiedAllianceIcon != null)
            {
                ResourceLoader.Instance.LoadInto(verifiedIcon, Config.UIConfig.verifiedAllianceIcon, true);
                verifiedIcon.enabled = true;
            }
            else
            {
                verifiedIcon.enabled = false;
            }
        }

        if (background != null)
        {
            // The tint comes from the flag background's hex colour. The background keeps its
            // current colour when there is no flag or the colour id is not found.
            if (alliance.flag != null)
            {
                FlagColour flagColour = Config.Shared.GetFlagColourById(alliance.flag.background_id);
                if (flagColour != null)
                {
                    background.color = UnityStringUtils.GetColorFromHexString(flagColour.colour);
                }
            }
        }

        if (honour != null)
        {
            honour.Set(ResourceType.Honour, alliance.honor, false);
        }

        if (membersCountLabel != null)
        {
            membersCountLabel.text = Lang.Tran("alliance-recommended-membercount", "MemberCount", alliance.membersCount.ToString(), "[MemberCount] Members");
        }

        if (emblem != null)
        {
            emblem.Setup(alliance);
        }
    }

    #endregion

    #region Buttons

    private void AllianceClicked()
    {
        // Each click builds a new Alliance model from the tracked transfer object, keyed by its
        // nameId as a string.
        Alliance alliance = new Alliance(trackedAlliance.nameId.ToString(), trackedAlliance.name, true);
        alliance.PopulateFromTO(trackedAlliance);

        AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Info);
    }
    #endregion
}
