/*
 * Shows every configured relic as a grid of list items laid out by relic type, filled with
 * relic-war state fetched from RelicCache. Start and OnEnable both call RefreshRelics, which asks
 * the cache for all war states unless a request is already in flight; the loading root stays
 * visible until the callback arrives. The first callback builds the items and keys them by relic
 * id; later callbacks only re-run Setup on built items whose ids appear in the reply. Start also
 * sets a tutorial switch on the profile and shows the relic tutorial when it was unset.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public class RelicsDialog : BaseDialog
{
   public static RelicsDialog Show()
   {
      // Prefab from config
      UnityAsset prefab = Config.Shared.relicConfig.relicsDialog;
      return RootUI.AddDialogPrefab(
            (Object)(GameObject)ResourceLoader.Instance.Load(prefab)
         ).GetComponent<RelicsDialog>();
   }

   [SerializeField] private UIWidget _MainListWidget;
   [SerializeField] private GameObject _LoadingRoot;

   /// <summary>
   /// Set to REFRESHING before each request and back to REFRESHED in RelicsDataLoaded; if the
   /// callback never comes, later refreshes do nothing.
   /// </summary>
   private eRelicRefreshState relicRefreshState;
   /// <summary>
   /// Filled on the first load; being non-empty switches later loads from building items to
   /// updating them.
   /// </summary>
   private Dictionary<string, RelicListItem> relicListItems = new Dictionary<string, RelicListItem>();
   enum eRelicRefreshState
   {
      NOT_YET_INITIALISED,
      REFRESHED,
      REFRESHING
   }
   void Awake()
   {
      relicRefreshState = eRelicRefreshState.NOT_YET_INITIALISED;
   }

   protected override void Start()
   {
      base.Start();
      GameObjectUtils.SetActiveIfExists(_LoadingRoot, true);

      RefreshRelics();

      // Show tutorial about relic icon for all users the first time
      string keyRelicTutorial = "relic-war-instructions";
      bool hasAlreadyIntroRelicTutorial = Session.Instance.Profile.Info.HasSwitch(keyRelicTutorial);
      // The switch is set and sent before the tutorial is shown, so later opens skip it once the
      // profile has it.
      if (!hasAlreadyIntroRelicTutorial)
      {
         // Set has seen tutorial
         Session.Instance.Profile.Info.SetSwitch(keyRelicTutorial, true, sendToServer: true);

         // Show tutorial, just in the client
         TutorialSlideDialog.ShowDialog("relic-war-instruction");
      }
   }

   private void RefreshRelics()
   {
      if (relicRefreshState != eRelicRefreshState.REFRESHING) // don't accidentally refresh whilst already refreshing
      {
         relicRefreshState = eRelicRefreshState.REFRESHING;

         RelicCache.Instance.GetAllRelicWarStates(new System.Action<RelicWarStateTO[]>(RelicsDataLoaded), true);
      }
   }
   /// <summary>
   /// After two seconds, feeds RelicsDataLoaded two hand-built war states, test1_1 and test2_1,
   /// whose other fields are null.
   /// </summary>
   private IEnumerator TestLoad()
   {
      yield return new WaitForSeconds(2f);
      RelicWarStateTO[] testResponse = null;

      List<RelicWarStateTO> relicWarStateTOs = new List<RelicWarStateTO>();

      RelicWarStateTO warState = null;

      warState = new RelicWarStateTO();
      warState.relicId = "test1_1";
      warState.donationEvent = null;
      warState.league = null;
      warState.currentHolder = null;

      relicWarStateTOs.Add(warState);

      warState = new RelicWarStateTO();
      warState.relicId = "test2_1";
      warState.donationEvent = null;
      warState.league = null;
      warState.currentHolder = null;

      relicWarStateTOs.Add(warState);

      testResponse = relicWarStateTOs.ToArray();

      RelicsDataLoaded(testResponse);
   }

   protected override void OnEnable()
   {
      base.OnEnable();
      RefreshRelics();
   }

   /// <summary>
   /// Linear search returning null when the array or id is missing or nothing matches, and Setup
   /// then receives that null.
   /// </summary>
   private RelicWarStateTO FindRelicWarState(RelicWarStateTO[] relicsState, string relicId)
   {
      if (relicsState != null && !string.IsNullOrEmpty(relicId))
      {
         for (int i = 0; i < relicsState.Length; i++)
         {
            if (relicsState[i].relicId == relicId)
            {
               return relicsState[i];
            }
         }
      }
      return null;
   }

   private void RelicsDataLoaded(RelicWarStateTO[] relicsState)
   {
      if (this == null) return; // RelicsDialog has been destroyed, do nothing

      // An empty dictionary means nothing was built; if the first build adds no items, the next
      // load builds again.
      bool constructNewList = (relicListItems.Count == 0);

      relicRefreshState = eRelicRefreshState.REFRESHED;

      if (_MainListWidget == null)
      {
         Logger.WarnCh("UI", "No _MainListWidget set");
      }

      GameObjectUtils.SetActiveIfExists(_LoadingRoot, false);

      if (constructNewList)
      {
         List<List<RelicData>> allRelicsGrouped = RelicUtils.AllRelicsGroupedByType();
         UnityAsset[] relicDialogAssets = Config.Shared.relicConfig.relicListRelicUI;
         if (allRelicsGrouped != null && relicDialogAssets != null)
         {
            int totalWidth = 0;

            int currentXPos = 0;

            for (int groupNum = 0; groupNum < allRelicsGrouped.Count; groupNum++)
            {
               List<RelicData> relicsInGroup = allRelicsGrouped[groupNum];
               if (relicsInGroup.Count > 0)
               {
                  // The first relic's type sets the column height and prefab for the whole group.
                  RelicTypeData relicType = relicsInGroup[0].relicType;

                  // amountPerColumn picks the prefab by index, e.g. 3 uses relicDialogAssets[2],
                  // so it must lie between 1 and the asset count.
                  if (relicType.amountPerColumn > 0 && relicType.amountPerColumn <= relicDialogAssets.Length)
                  {
                     int itemWidth = 0;
                     int itemHeight = 0;
                     for (int i = 0; i < relicsInGroup.Count; i++)
                     {
                        RelicData relicData = relicsInGroup[i];

                        UnityAsset relicUIAsset = relicDialogAssets[relicType.amountPerColumn - 1];

                        if (relicUIAsset != null)
                        {
                           Object relicUIAssetObject = ResourceLoader.Instance.Load(relicUIAsset);

                           GameObject newRelicUIItem = NGUITools.AddChild(_MainListWidget.gameObject, relicUIAssetObject as GameObject);
                           RelicListItem newRelicUI = newRelicUIItem.GetComponent<RelicListItem>();

                           // Get size of prefab
                           UIWidget prefabWidget = newRelicUIItem.GetComponent<UIWidget>();
                           if (prefabWidget != null)
                           {
                              // Size is read from each new item and reused for placement; if no
                              // item in the group has a UIWidget, width and height stay 0 and the
                              // group's items all sit at its start.
                              itemWidth = prefabWidget.width;
                              itemHeight = prefabWidget.height;
                           }
                           else
                           {
                              Logger.WarnCh("UI", "No widget on asset " + relicUIAsset);
                           }

                           if (newRelicUI != null)
                           {
                              newRelicUI.Setup(relicData, FindRelicWarState(relicsState, relicData.id));
                              // Dictionary.Add throws on a repeated relic id.
                              relicListItems.Add(relicData.id, newRelicUI);
                           }

                           // reverse making new columns
                           int column = i / (int)relicType.amountPerColumn;
                           int x = currentXPos + column * itemWidth;
                           int y = -(i % (int)relicType.amountPerColumn * itemHeight);
                           newRelicUIItem.transform.localPosition = new Vector3(x, y);
                        }
                        else
                        {
                           Logger.WarnCh("UI", "Null UI asset for Relic with numPerColumn " + relicType.amountPerColumn);
                        }
                     }

                     // Grow list size
                     int numColumnInGroup = Mathf.CeilToInt((float)relicsInGroup.Count / (float)relicType.amountPerColumn);
                     // The next group starts after this one's columns, e.g. 7 relics at 3 per
                     // column take ceil(7/3) = 3 columns of itemWidth.
                     currentXPos += numColumnInGroup * itemWidth;
                     totalWidth += numColumnInGroup * itemWidth;
                  }
                  else
                  {
                     Logger.WarnCh("UI", "Relic wants amountPerColumn " + relicType.amountPerColumn + " but dont have this");
                  }
               }
               // Set after every group, so the final width is the sum of all groups' column
               // widths.
               _MainListWidget.width = totalWidth;
            }
         }
      }
      else
      {
         if (relicsState != null)
         {
            for (int i = 0; i < relicsState.Length; i++)
            {
               string relicId = relicsState[i].relicId;
               // Reply entries without a built item are skipped, and items missing from the reply
               // keep their earlier state.
               if (relicListItems.ContainsKey(relicId))
               {
                  // Relic data is re-read from config by id rather than from the grouped list.
                  relicListItems[relicId].Setup(Config.Shared.GetRelicById(relicId), relicsState[i]);

               }
            }
         }
      }
   }
}
