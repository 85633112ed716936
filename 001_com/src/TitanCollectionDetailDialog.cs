/*
 * Builds the titan collection grid. Populate merges the visible config titans with the
 * time-limited ones available now, groups them by base element, sorts each group with SortTitans,
 * and gives the pooled table one section per element, with the chosen element's section first. The
 * table then calls SectionHandler for each section start and RowHandler for each two-titan column,
 * where a requested titan gets a highlight effect once. Clicking a titan opens a single-titan
 * dialog over the whole grouped list, while ShowTitanDialog opens that dialog for one titan from
 * outside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;
using Wolf;

public class TitanCollectionDetailDialog : BaseDialog
{
	public SAPooledUITable Table;
	public TitanCollectionColumn ColumnPrefab;
	public GameObject SpacerPrefab;
	public TitanCollectionSingleTitanDialog singleTitanPrefab;
	public TitanCollectionSingleTitanDialog singleTitanPrefabRedesign;
	public GameObject TitanHighlightVFX;

	/// <summary>
	/// Maps the int value of a base element to a List&lt;TitanTemplate&gt; stored as object. It is
	/// rebuilt by each Populate and read back by TitanClicked, so the casts on both sides must stay
	/// in step.
	/// </summary>
	private Dictionary<int, object> titansByElement;
	private TitanElementType firstElement;
	private PlayerTitans titans;
	private TitanTemplate titanToHighlight;
	private PlayerTimeLimitedTitans timeLimitedTitans;

	/// <summary>
	/// Repopulates each time the dialog returns to the top. This depends on SetTitans having stored
	/// titans and timeLimitedTitans first, since Populate reads both.
	/// </summary>
	public override void MovedDialogToTop ()
	{
		base.MovedDialogToTop ();
		Populate ();
	}
	
	public void SetTitans (PlayerTitans titans, PlayerTimeLimitedTitans timeLimitedTitans, TitanElementType element, TitanTemplate titanToHighlight)
	{
		firstElement = element;
		this.titanToHighlight = titanToHighlight;
		this.titans = titans;
		this.timeLimitedTitans = timeLimitedTitans;
		Populate ();
	}

	private void Populate ()
	{
		// TITAN COLLECTION EXCLUDES HIDDEN TITANS 
		List<TitanTemplate> titansList = Config.Shared.titans.ToList().FindAll((TitanTemplate t)=>!TitanUtils.IsTitanHidden(t)) ;
		
		// Time-limited titans are matched against the current server time, so the set shown can
		// change between repopulations.
		List<TitanTemplate> titansTimeLimited 	= this.timeLimitedTitans.FindTimeLimitedTitansAvailable(BasicServerTime.Instance.GetCurrentTimeLongMs(), null);		
		List<TitanTemplate> titanTemplates 		= new List<TitanTemplate>(titansList);
		titanTemplates.AddRange(titansTimeLimited);		
		titansByElement = new Dictionary<int,object> ();
		foreach (TitanTemplate t in titanTemplates)
		{
			int element = (int)(TitanUtils.GetBaseElement (t));
			if (!titansByElement.ContainsKey (element))
			{
				titansByElement [element] = new List<TitanTemplate> ();
			}
			(titansByElement [element] as List<TitanTemplate>).Add (t);
		}

		foreach (int e in titansByElement.Keys) {
			List<TitanTemplate> ts = ( titansByElement [e] as List<TitanTemplate> );
			ts.Sort (SortTitans);
		}

		List<List<TitanColumnDetail>> lots = new List<List<TitanColumnDetail>> ();
		int firstElementI = (int)firstElement;
		if (titansByElement.ContainsKey (firstElementI))
		{
			lots.Add (GetColumns ((titansByElement [firstElementI] as List<TitanTemplate>), firstElement));
		}

		// The remaining elements follow in the dictionary's enumeration order, after the first
		// element's section added above.
		List<int> keys = titansByElement.Keys.ToList<int> ();
		keys.Remove (firstElementI);
		foreach (int i in keys)
		{
			if (i != firstElementI)
			{
				lots.Add (GetColumns ((titansByElement [i] as List<TitanTemplate>), (TitanElementType)i));
			}
		}

		if (Table != null)
		{
			Table.PopulateSections<TitanColumnDetail> (lots, SectionHandler, RowHandler);
		}
	}

	private GameObject RowHandler (SAPooledUITable table, TitanColumnDetail item, int sectionindex, int rowindex)
	{
		TitanCollectionColumn column = table.GetPooledInstance<TitanCollectionColumn> (ColumnPrefab);
		column.SetUp (item, titans);
		column.SetTitanClick (TitanClicked);

		// Add titan highlight VFX
		if (titanToHighlight != null && TitanHighlightVFX != null)
		{
			PortraitPanelSymbol portraitPanelSymbol = null;

			if (column.BottomPortraitPanelSymbol != null && column.BottomPortraitPanelSymbol.TitanTemplate == titanToHighlight)
			{
				portraitPanelSymbol = column.BottomPortraitPanelSymbol;
			}
			else if (column.TopPortraitPanelSymbol != null && column.TopPortraitPanelSymbol.TitanTemplate == titanToHighlight)
			{
				portraitPanelSymbol = column.TopPortraitPanelSymbol;
			}

			// The bottom portrait is checked before the top one. Once the effect is attached,
			// titanToHighlight is cleared, so later rows and any later Populate, including one
			// from MovedDialogToTop, add no second effect.
			if (portraitPanelSymbol != null)
			{
				GameObject titanHighlight = (UnityEngine.Object.Instantiate(TitanHighlightVFX, portraitPanelSymbol.transform.position, Quaternion.identity)) as GameObject;

				titanHighlight.transform.parent = portraitPanelSymbol.transform;
				titanHighlight.transform.localScale = Vector3.one;

				// If we highlighted then stop trying to highlight other icons.
				titanToHighlight = null;
			}
		}
		// END highlight VFX

		return column.gameObject;
	}

	/// <summary>
	/// Section 0 gets a fresh, non-pooled empty GameObject named StartOfTable instead of a spacer,
	/// so SpacerPrefab only appears between element sections.
	/// </summary>
	private GameObject SectionHandler (SAPooledUITable table, int sectionindex)
	{
		if (sectionindex != 0)
		{
		GameObject go = table.GetPooledInstance (SpacerPrefab);
		return go.gameObject;
		}
		return new GameObject("StartOfTable");
	}

	private List<TitanColumnDetail> GetColumns (List<TitanTemplate> titanTemplates, TitanElementType element)
	{
		List<TitanColumnDetail> ret = new List<TitanColumnDetail> ();
		
		if (titanTemplates != null)
		{
			// Rounds up so an odd count still gets a column. For example, 5 titans give 3 columns
			// pairing indices 0/3 and 1/4, with 2 alone, and 1 titan gives a single column that
			// carries both the category label and the count.
			int titanColumnCount = (titanTemplates.Count + 1) / 2;
			//pair up into left and right in a deterministic order.
			for (int i = 0; i < titanColumnCount; i += 1)
			{
				TitanColumnDetail titanColumnDetail = new TitanColumnDetail ();

				//first column return "titan category name, say Earth...n for now"
				if (i == 0)
				{
					titanColumnDetail.leftText = Lang.Tran (element + "Category");
				}

				//last column return number of titan user owns out of total number in db for that category
				//ie if you have 1 out 4 total say "1 / 4"
				if (i == titanColumnCount - 1)
				{
					// The owned count comes from PlayerTitans for this element, while the total is
					// this list's size, which includes time-limited titans. For example, 2 owned
					// of 4 listed shows "2 / 4" with the fallback format.
					int numTitansUserOwns = titans.GetNumTitans (element);
					titanColumnDetail.rightText = Lang.Tran ("TitanTypeCount", new Dictionary<string, string>{ { "amount", "" + numTitansUserOwns }, { "total", "" + titanTemplates.Count } }, "[amount] / [total]");
				}

				//left column
				if (i < titanTemplates.Count)
				{
					titanColumnDetail.topTemplate = titanTemplates [i];
				}

				//rightColumn
				if (i + titanColumnCount < titanTemplates.Count)
				{
					titanColumnDetail.bottomTemplate = titanTemplates [i + titanColumnCount];
				}

				ret.Add (titanColumnDetail);
			}			
		}

		return ret;
	}

	private int SortTitans (TitanTemplate x, TitanTemplate y)
	{
		int xLvl = titans.GetTitanLevel (x);
		int yLvl = titans.GetTitanLevel (y);
		// && binds tighter than ||, so this reads (sum > 0 && xLvl > 0) || yLvl > 0. When either
		// titan has a positive level, the higher level sorts first: x at level 3 and y at 0
		// returns -3, placing x ahead. Otherwise titans are ordered by the ascending minimum of
		// their rarity's max-level range.
		if (xLvl + yLvl > 0 && xLvl > 0 || yLvl > 0)
		{
			return yLvl - xLvl;
		}

		Rarity xRarity = TitanUtils.GetRarity (x);
		Rarity yRarity = TitanUtils.GetRarity (y);
		return xRarity.maxTitanLevelRange.min - yRarity.maxTitanLevelRange.min;
	}

	protected override string GetTrackingAppFunnelPage ()
	{
		return "titan_collection_grid";
	}

	private void TitanClicked (TitanTemplate titan)
	{
		TitanCollectionSingleTitanDialog titanCollectionSingleTitanDialog = singleTitanPrefab;
		// The redesign prefab is used only when the ancientPanelRedesign flag is on and the prefab
		// is assigned. Otherwise singleTitanPrefab is used, and nothing opens if that is null.
		if (FeatureFlags.CheckFlag("ancientPanelRedesign", false) && singleTitanPrefabRedesign != null)
		{
			titanCollectionSingleTitanDialog = singleTitanPrefabRedesign;
		}
		if (titanCollectionSingleTitanDialog != null)
		{
			GameObject dialog = RootUI.AddDialogPrefab (titanCollectionSingleTitanDialog);
			TitanCollectionSingleTitanDialog titanDialog = dialog.GetComponent<TitanCollectionSingleTitanDialog> ();

			// Flattens every group in the dictionary's value order. This need not match the
			// on-screen section order, because the first element is not moved to the front here.
			List<TitanTemplate> titanTemplates = new List<TitanTemplate> ();
			foreach (object titanList in titansByElement.Values)
			{
				titanTemplates.AddRange (titanList as List<TitanTemplate>);
			}

			titanDialog.SetUp (titan, titans, true, titanTemplates);
		}


	}

	//this is a weird cross feature dependancy with bots/ads/insights/a/b system.
	//we need a way to outside from other dependancies to trigger this dialog to show.
	//we chose this approach as it was the best value/quick fix we saw. a more robust solution should be configurable action in insights.
	//i am aware static methods are ugly - but dialog is tightly coupled to collection, and we need an outside stress test trigger for quick win.
	public static void ShowTitanDialog (string titanId)
	{
		// Each failed step (unknown id, prefab that does not load, no dialog, or no component)
		// ends silently with nothing shown.
		TitanTemplate tempTitan = Config.Shared.GetTitanById (titanId);

		if (tempTitan == null)
		{
			return;
		}
		
		UnityEngine.Object titanDialogPrefab = ResourceLoader.Instance.Load (Config.Shared.uiConfig.titanDialogPrefab, false);
		if (titanDialogPrefab == null)
		{
			return;
		}
		
		GameObject dialog = RootUI.AddDialogPrefab (titanDialogPrefab);
		if (dialog != null)
		{
			TitanCollectionSingleTitanDialog titanDialog = dialog.GetComponent<TitanCollectionSingleTitanDialog> ();
			
			if (titanDialog != null)
			{
				// The browser list holds only this titan, so the opened dialog covers just that
				// one.
				TitanBrowserSettings settings = new TitanBrowserSettings () {
					Titans = new List<TitanTemplate> (){ tempTitan }
				};
				titanDialog.Setup(settings, tempTitan, true);
				titanDialog.ShowTitanTroopStats ();
			}
		}
	}
}
