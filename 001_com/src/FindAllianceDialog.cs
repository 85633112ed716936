/*
 * Alliance finder dialog with tabs. The selected tab index is compared with two serialized
 * indices, both at Start and on every TabChanged. The recommended tab clears its grid, shows a
 * loading indicator and requests recommendations from the server. When the response arrives, it
 * hides the indicator and fills the grid with one item per alliance.
 */
using UnityEngine;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using comms;

public class FindAllianceDialog : BaseDialog
{
    [SerializeField]
    SATabbedUI tab;

    [SerializeField]
    int recommendedTabIndex;

    [SerializeField]
    int searchTabIndex;

    [SerializeField]
    SAPooledUITable recommendedGrid;

    [SerializeField]
    AllianceRecommendedItem recommendedItemPrefab;

	[SerializeField]
	GameObject loadingRecommendedPrefab;

    public static void Show()
    {
		var prefab = Config.Shared.uiConfig.findAllianceDialog ?? Config.SharedBaked.uiConfig.findAllianceDialog;
		RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(prefab));
    }

     void Awake()
     {
         // Hooked in Awake so tab changes before Start still reach DispatchTabIndex.
         tab.TabChanged += DispatchTabIndex;
         GameObjectUtils.SetActiveIfExists(loadingRecommendedPrefab, false);
     }

     protected override void Start()
     {
         base.Start();

         // Draws the default tab's content once, since it is open from the start.
         DispatchTabIndex(tab.DefaultTabIndex);
     }

     void DispatchTabIndex(int index)
     {
         // If both indices are equal, the recommended tab wins.
         if(index == recommendedTabIndex)
         {
             RecommendedTabClicked();
         }
         else if(index == searchTabIndex)
         {
             SearchTabClicked();
         }
     }

     void RecommendedTabClicked()
     {
         // Each visit to the tab clears the grid and sends a new request.
         recommendedGrid.RemoveAll();

         var command = new GetAllianceRecommendationsCommand();
           GameObjectUtils.SetActiveIfExists(loadingRecommendedPrefab, true);
         command.Execute(
             (WolfServiceResp response) =>
             {
                 // Only a success handler is passed; the second argument is null.
                 PopulateWithRecommendedAlliances(response.getAllianceRecommendations.alliances);
             }, null);
     }

     void PopulateWithRecommendedAlliances(AllianceTO[] alliances)
     {
         // The response can arrive after the dialog is destroyed; Unity's overloaded bool check
         // then stops the grid update.
         if(!this)
         {
             return;
         }

        GameObjectUtils.SetActiveIfExists(loadingRecommendedPrefab, false);

         recommendedGrid.Populate<AllianceRecommendedItem, AllianceTO>(recommendedItemPrefab, alliances, (item, alliance) =>
             {
                 item.Set(alliance);
             });
     }

     void SearchTabClicked()
     {
     }
}
