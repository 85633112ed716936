/*
 * Button for one titan category that sums its figures over two elements, the main element and a
 * griffin element. On Start it reads the session profile and shows the owned count, maximum count
 * and mastery totals. It also shows a random titan of the main element as background, disables the
 * button when the combined maximum is zero and shows a marker when time-limited titans are
 * available. OnClick fires a UI event that opens either the titan browser for the main element or
 * the element browser, chosen by directToBrowser.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;


public class TitanCategoryButton : MonoBehaviour , Symbolic
{
	public UILabel NameLabel;
	public UILabel CountLabel;
	public UILabel CountMaxLabel;
	public UILabel MasteryLabel;
	public ButtonSymbol Button;
    public UIScalingSprite BackgroundSprite;

    //page to switch to if click event happens
    [SerializeField]
    private TitanElementType element;

    [SerializeField]
    private TitanElementType griffinElement;

	public GameObject TimeLimitedAvailableRoot;

	/// <summary>
	/// When true, a click opens the titan browser for this element; when false, it opens the
	/// element browser.
	/// </summary>
	[SerializeField]
	private bool directToBrowser = true;

	// Use this for initialization
	void Start()
	{
		if (Session.HasInstance)
		{
			var profile = Session.Instance.Profile;
			var titans = profile.Titans;
			var tltitans = profile.TimeLimitedTitans;
			Populate(titans, tltitans);
		}
	}
    
	void Populate(PlayerTitans titans, PlayerTimeLimitedTitans timeLimitedTitans)
	{
        if (titans != null)
		{
			// Time-limited titans are counted at the current server time in milliseconds for both
			// elements, and any total above zero shows TimeLimitedAvailableRoot.
			int tltitans_count = timeLimitedTitans.GetNumTimeLimitedTitans( element, Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs() );
			tltitans_count += timeLimitedTitans.GetNumTimeLimitedTitans( griffinElement, Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs() );
           
			int titanCount = titans.GetNumTitans(element) + titans.GetNumTitans(griffinElement);
            int titanCountMax = titans.GetMaxNumTitans(element) + titans.GetMaxNumTitans(griffinElement);

            int titanMastery = titans.GetTotalMastery(element) + titans.GetTotalMastery(griffinElement);
            int titanMasteryMax = titans.GetMaxMastery(element) + titans.GetMaxMastery(griffinElement);

            if (NameLabel != null)
			{
				// Only the main element names the category; an element named X gives the key
				// "XCategory".
				NameLabel.text = Lang.Tran(element.ToString() + "Category");
            }
			if (CountLabel != null)
			{
                CountLabel.text = "" + titanCount;
			}
			if (CountMaxLabel != null)
			{
                CountMaxLabel.text = Lang.Tran("TitanCategoryCountMax", "val", "" + titanCountMax, "/[val]");
			}
            if (MasteryLabel != null)
            {
                MasteryLabel.text = Lang.Tran("TitanCategoryMastery", new Dictionary<string, string>()
                {
                    {"current", "" + titanMastery},
                    {"max", "" + titanMasteryMax},
                }
                        , "[current]/[max]");
            }

            if (BackgroundSprite != null)
            {
                var rand = TitanUtils.GetRandomTitan(element);
                if (rand != null)
                {
                    ResourceLoader.Instance.LoadInto(BackgroundSprite, rand.GetPortraitScalingSprite(), true);
                }

            }

            // The button is disabled when neither element can hold any titans. Nothing here
            // enables it again.
            if (titanCountMax <= 0)
            {
                if (Button != null)
                {
                    Button.Enabled = false;
                }
            }

			GameObjectUtils.SetActiveIfExists(TimeLimitedAvailableRoot, tltitans_count > 0);
        }
    }
    
    public void OnClick()
    {
		// Clicks do nothing when no session exists.
		if (!Session.HasInstance) return;

		var profile = Session.Instance.Profile;
		var titans = profile.Titans;
		var tltitans = profile.TimeLimitedTitans;

		if (!directToBrowser)
		{
			var e = new OnShowTitanElementBrowser(titans, tltitans);
			Session.Instance.UiEvents.Fire(e);
		}
		else
		{
			var e = new OnShowTitanBrowser(titans, tltitans, element);
			Session.Instance.UiEvents.Fire(e);
		}
	}
}
