using com.torvinex.wolf.config;
using UnityEngine;
using Object = UnityEngine.Object;
using System.Linq;

/// <summary>
/// Lists the help topics this player may see, sorted by their order field.
/// </summary>
public class ContactUsDialog : BaseDialog
{
    [SerializeField]
    ContactUsItem itemPrefab;
    [SerializeField]
    SAPooledUITable table;

	// Use this for initialization
	protected override void Start ()
    {
		base.Start();
        // Populate Help Items

        if( table && itemPrefab )
        {
            var faqCats = Config.Shared.faqCategories.ToList();

            // Remove categories based on whether the user has payed or is registered recently.
            bool hasTransacted = Session.Instance.Profile.Stats.GetStat( "iap-spend" ) > 0;
            bool isVip = Session.Instance.Profile.profileExtraTo.isVip;
            // Reg timestamp is converted to date and not kept as server time for this check as clock corrections will affect the player's start date.
            var regDate = DateUtils.ToDateTimeMs((ulong)DeviceSettings.RegistrationTimestamp);
            bool isNewUser = (ServerTime.Now - regDate).TotalDays < 7;

            // Flag 2 is for new, paying or VIP players and flag 1 for everyone else. A topic with
            // visibility 0 is shown to all; otherwise it is kept only if it shares a bit with the
            // flag. For example, visibility 3 is shown to both groups.
            uint visibilityFlag = isNewUser || hasTransacted || isVip ? 2u : 1u;

            faqCats.RemoveAll(
                cat =>
                {
                    return ( cat.visibility != 0u ) && ( ( cat.visibility & visibilityFlag ) == 0u );
                } );

            // Remove empty categories
            faqCats.RemoveAll(
                cat =>
                {
                    // A topic with neither body text nor a link would do nothing when tapped.
                    return ( string.IsNullOrEmpty( cat.body ) &&  string.IsNullOrEmpty( ConfigUtils.Resolve( cat.buttonURL ) ));
                } );

            // Sorted ascending by order. Subtraction can overflow for extreme values.
            faqCats.Sort((a,b) => { return a.order - b.order; });

            table.Populate( itemPrefab, faqCats );
        }
    }

	public static void Show ()
	{
        // With no topics or no dialog prefab, this goes straight to the feedback email.
        if( Config.Shared.faqCategories.Length > 0 && Config.Shared.uiConfig.faqCategoriesDialog != null )
        {
            Object prefab = ResourceLoader.Instance.Load( Config.Shared.uiConfig.faqCategoriesDialog, false );
            RootUI.AddDialogPrefab( prefab );
        }
        else
        {
            // For now we fallback to the old mechanism
            ContactUsCommand.StartSendTask();
        }
	}
}
