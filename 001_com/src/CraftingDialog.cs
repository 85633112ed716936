/*
 * Unity dialog that lists the crafting folders and recipes for the building in currentEntity. On
 * Start it subscribes to folder-selection UI events, builds RecipeCollection and shows the root
 * view, a horizontal table of folders. Choosing a folder switches the table to that folder's
 * recipes. Switches go through the state in folderTransitionState: from Visible, the cells play
 * staggered disappear animations and a coroutine repopulates after 0.3 s, while from Hidden the
 * table repopulates at once. Craft, collect and skip buttons send commands, then
 * RefreshCraftingStates re-sorts and redraws the current view.
 */
using com.torvinex.wolf.config;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Wolf;
using Crafting;
using comms;
using com.torvinex.wolf.model;

public class CraftingDialog : Crafting.BaseCraftingDialog {

    [SerializeField]
    private SAPooledUITable table;

    [SerializeField]
    private RecipeEntry recipeEntryPrefab = null;

    [SerializeField]
    private RecipeFolderUI recipeFolderPrefab = null;

    [SerializeField]
    private GameObject[] resources = null;

    [SerializeField]
    private DialogSymbol Title = null;

    /// <summary>
    /// Folders and recipes for currentEntity, rebuilt by RefreshAllRecipes and re-sorted after
    /// every state refresh.
    /// </summary>
    private Collection RecipeCollection = new Collection();

    /// <summary>
    /// TransitionToFolder only acts in Hidden or Visible, so folder requests made while Appearing
    /// or Disappearing are ignored.
    /// </summary>
    private FolderTransitionState folderTransitionState = FolderTransitionState.Hidden;

    /// <summary>
    /// Null means the root folder list is shown; Close and the transition logic both rely on this.
    /// </summary>
    Folder currentFolder = null;
    /// <summary>
    /// Holds the target folder while the disappear coroutine waits, and is cleared once
    /// ActuallyTransitionToFolder applies it.
    /// </summary>
    Folder nextFolder = null;

    public override bool IsBlocking
    {
        get
        {
            return false;
        }
    }

    protected override void Start()
    {
        base.Start();
        if(Session.HasInstance)
        {
            var eventManager = Session.Instance.UiEvents;
			eventManager.AddListener<OnFolderSelected>(FolderCellClicked, gameObject);
        }

        // GenerateRootFolderContents already draws the root once through RefreshCraftingStates.
        // The state is reset to Hidden so the following call repopulates at once instead of
        // animating.
        GenerateRootFolderContents();
        folderTransitionState = FolderTransitionState.Hidden;
        ShowRecipeFolder((Folder)null);

        ShowTitle();
    }

    private void ShowTitle()
    {
        // The title is left unchanged when there is no entity or the entity has no building
        // template. Each case passes the existing title as the second argument to Lang.Tran.
        BuildingTemplate buildingTemplate = currentEntity != null ? currentEntity.TemplateAsBuilding : null;
        if(buildingTemplate == null)
        {
            return;
        }
        
        switch(buildingTemplate.type)
        {
            case BuildingType.AlchemyHut:
                Title.Title = Lang.Tran("dialog-crafting-title-alchemy", Title.Title);
                break;
            case BuildingType.AstronomyTower:
                Title.Title = Lang.Tran("dialog-crafting-title-astronomy", Title.Title);
                break;
            default:
                Title.Title = Lang.Tran("dialog-crafting-title", Title.Title);
                break;
        }
    }

    private void GenerateRootFolderContents()
    {
        RefreshAllRecipes();
        RefreshCraftingStates();
    }

    #region Internal Methods

    private void RefreshAllRecipes()
    {
        RecipeCollection.RefreshAllRecipes(currentEntity);
        RecipeCollection.Sort();
    }

    /// <summary>
    /// Inside a folder, Close returns to the root list, so only a Close at the root closes the
    /// dialog.
    /// </summary>
    public override void Close()
    {
        if ( currentFolder == null )
        {
            base.Close();
        }
        else
        {
            ShowRecipeFolder((Folder)null);
        }
    }

    /// <summary>
    /// Does nothing when the id is unknown in config or when the collection has no folder for it,
    /// for example because the building's filter hides it.
    /// </summary>
    public void ShowRecipeFolder(string folderId)
    {
        CraftingFolderTemplate template = Config.Shared.GetCraftingFolderById(folderId);
        if(template == null)
        {
            return;
        }
        
        Folder folder = RecipeCollection.Find(template);
        if(folder != null)
        {
            ShowRecipeFolder(folder);
        }
    }

    private void ShowRecipeFolder(Folder folder = null)
    {
        TransitionToFolder(folder);
    }

    /// <summary>
    /// From Visible, choosing the folder already shown skips the animation and repopulates at once.
    /// Any other target makes each visible cell disappear with a 0.1 s stagger (cell 0 at 0 s, cell
    /// 3 at 0.3 s), then waits 0.3 s. An inactive GameObject cannot start a coroutine, so in that
    /// case the switch is applied immediately.
    /// </summary>
    private void TransitionToFolder(Folder craftingFolderContent)
    {
        if(folderTransitionState == FolderTransitionState.Hidden)
        {
            nextFolder = craftingFolderContent;
            ActuallyTransitionToFolder(nextFolder);
        }
        else if(folderTransitionState == FolderTransitionState.Visible)
        {
            nextFolder = craftingFolderContent;
            if(nextFolder != null && nextFolder == currentFolder)
            {
                folderTransitionState = FolderTransitionState.Hidden;
                table.ResetToBeginning();
                ActuallyTransitionToFolder(nextFolder);
            }
            else
            {
                if(table != null)
                {
                    for(int index = 0; index < table.VisibleCells.Count; ++index)
                    {
                        RecipeFolderUI recipeFolderUi = table.VisibleCells[index].GetComponent<RecipeFolderUI>();
                        if(recipeFolderUi != null)
                        {
                            recipeFolderUi.Disappear(index * 0.1f);
                        }
                        else
                        {
                            RecipeEntry recipeEntry = table.VisibleCells[index].GetComponent<RecipeEntry>();
                            if(recipeEntry != null)
                            {
                                recipeEntry.Disappear(index * 0.1f);
                            }
                        }
                    }
                }

                nextFolder = craftingFolderContent;
                folderTransitionState = FolderTransitionState.Disappearing;

                if(gameObject.activeSelf)
                {
                    StartCoroutine(WaitForTransitionOut(0.3f));
                }
                else
                {
                    folderTransitionState = FolderTransitionState.Hidden;
                    table.ResetToBeginning();
                    ActuallyTransitionToFolder(nextFolder);
                }
            }
        }
    }

    /// <summary>
    /// The folder is read from nextFolder after the wait. Requests arriving meanwhile are ignored
    /// because the state is Disappearing.
    /// </summary>
    IEnumerator WaitForTransitionOut(float time)
    {
        yield return new WaitForSeconds(time);
        folderTransitionState = FolderTransitionState.Hidden;
        table.ResetToBeginning();
        ActuallyTransitionToFolder(nextFolder);
    }

    private void ShowResources()
    {
        if(resources != null)
        {
            for(int index = 0; index < resources.Length; ++index)
            {
                if(resources[index] != null)
                {
                    resources[index].SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// A folder is shown as a vertical list of the recipes that pass its requirement filter, and
    /// the state stays Appearing until a 0.3 s coroutine sets Visible. The root is shown as a
    /// horizontal list of folders and sets Hidden, so the next folder choice opens without a
    /// disappear animation.
    /// </summary>
    private void ActuallyTransitionToFolder(Folder craftingFolderContent)
    {
        currentFolder = craftingFolderContent;
        nextFolder = null;
        
        table.enabled = true;
        if(currentFolder != null)
        {
            table.Horizontal = false;
            table.CentreIfFits = false;

            table.Populate(recipeEntryPrefab, currentFolder.FilterRecipesByRequirements(), PopulateRecipeCell);

            ShowResources();

            CraftingFolderTemplate template = currentFolder.Template;

            // Falls back to the generic crafting title and subtitle keys when the folder has no
            // template.
            string title = (template == null) ? Lang.Tran("dialog-crafting-title") : Lang.Tran(template.name);
            Dialog.Title = title;

            string desc = (template == null) ? Lang.Tran("dialog-crafting-subtitle") : Lang.Tran(template.subtitle);
            Dialog.Desc = desc;

            // Uses the template id, or no content when the folder has no template.
            SetDialogContent((template == null) ? string.Empty : template.id);

            folderTransitionState = FolderTransitionState.Appearing;
            if(gameObject.activeSelf)
            {
                StartCoroutine(TransitionToStateInTime(0.3f, FolderTransitionState.Visible));
            }
            else
            {
                folderTransitionState = FolderTransitionState.Visible;
            }
        }
        else
        {
            table.Horizontal = true;
            table.CentreIfFits = false;
            
            table.Populate(recipeFolderPrefab, RecipeCollection.FilterByRequirements(), PopulateFolderCell);

            SetDialogContent(string.Empty);
            folderTransitionState = FolderTransitionState.Hidden;

            string title = Lang.Tran("dialog-crafting-title");
            Dialog.Title = title;
        }
    }

    /// <summary>
    /// Sets the state after the delay whatever happened in between, and is used to move from
    /// Appearing to Visible.
    /// </summary>
    IEnumerator TransitionToStateInTime(float time, FolderTransitionState state)
    {
        yield return new WaitForSeconds(time);
        folderTransitionState = state;
    }

    /// <summary>
    /// Stores the content id in DialogContext and reapplies the context through the base class.
    /// </summary>
    private void SetDialogContent(string content)
    {
        DialogContext.content = content;
        ApplyContext();
    }

    #endregion Internal Methods

    #region Event Listeners

	/// <summary>
	/// Handler for the OnFolderSelected events registered in Start.
	/// </summary>
	private void FolderCellClicked(OnFolderSelected msg)
    {
        ShowRecipeFolder(msg.SelectedFolder);
    }
    #endregion

    #region Initialize UI

    /// <summary>
    /// A folder is drawn locked when it is empty or its requirements are not met; a cell without a
    /// Button is left untouched.
    /// </summary>
    private void PopulateFolderCell(RecipeFolderUI folderUI, Folder folderContent)
    {
        Debug.Log("Populate folder cell for " + (folderContent.Template != null ? folderContent.Template.id : "no template"));

        if(folderUI.Button == null)
        {
            return;
        }

        CraftingFolderTemplate folder = folderContent.Template;
        bool isEmpty = folderContent.IsEmpty;
        bool requirementsMet = folderContent.MeetsRequirements();

        bool folderLocked = isEmpty || !requirementsMet;

        folderUI.Setup(folder, folderLocked, folderContent);
    }

    /// <summary>
    /// Asks for confirmation first. Yes shows a QuickLoad transition and enqueues the start
    /// command, and StartCraftResponse later refreshes the view and releases the transition whether
    /// or not the craft succeeded; No does nothing.
    /// </summary>
    void RecipeCraftClicked(RecipeEntry entryUI)
    {
        BasicDialog.DialogData data = new BasicDialog.DialogData("title-headline-1");

        data.Title = Lang.Tran("confirm-craft-start-title", "Start Crafting");
        data.Headline =  Lang.Tran("confirm-craft-start-headline", "Craft");
        data.Body =  Lang.Tran("confirm-craft-start-body",
                               new Dictionary<string, string>{{"recipe", Lang.Tran(entryUI.RecipeTemplate.name)}},
                               "Are you sure you would like to craft [recipe]") ;
        data.Buttons = new Dictionary<string, Action>{
            {Lang.Tran("yes", "yes"), () => {
                ShowTransition();
                StartCraftingCommand.CreateAndEnqueue(entryUI.RecipeTemplate, currentEntity, StartCraftResponse);
            }},
            {Lang.Tran("no", "no"), () => { }}};

        BasicDialog.Show(data);
    }

    /// <summary>
    /// The refresh runs right after the finish sequence starts, without waiting for it to complete.
    /// </summary>
    void RecipeCollectClicked(RecipeEntry entryUI)
    {
       FinishCraftingCommand.StartSequence(entryUI.RecipeTemplate, currentEntity);
       RefreshCraftingStates();
    }

    /// <summary>
    /// Does nothing when no progress record exists for this recipe and building. The end time is
    /// the start time plus craftingTimeSecs. For example, a 600 s craft started 240 s ago leaves
    /// 360 s, and TimeCost turns that into a premium cost. A cancelled payment is only logged, and
    /// other failures do nothing.
    /// </summary>
    void RecipeSkipClicked(RecipeEntry entryUI)
    {
        CraftingRecipeTO recipeState = UserProfile.Current.Crafting.GetRecipeProgressForRecipe(currentEntity, entryUI.RecipeTemplate.id);
        if(recipeState == null)
        {
            return;
        }

        DateTime recipeEndTime = DateUtils.UnixTimeStampToDateTime(recipeState.startTime).AddSeconds((float)entryUI.RecipeTemplate.craftingTimeSecs);
        TimeSpan timeLeft = recipeEndTime.Subtract(BasicServerTime.Instance.GetCurrentTime());
        
        int costForTimeCost = TimeCost.GetCostForTime(timeLeft);
        Resource cost = ConfigUtils.CreateResource(ResourceType.Premium, costForTimeCost);
        // Pay for the cost of the timeLeft 


        Requirements.Act(cost, delegate(RequirementActionResult result) {

            if(result.Success) {
                PayToSkipCraftingCommand.StartSequence(entryUI.RecipeTemplate, currentEntity);
                RefreshCraftingStates();
            } else if(result.Cancelled) {
                Logger.InfoCh("UI", "Failed requirements for " + JsonFx.Json.JsonWriter.Serialize(cost));
            }
        });
    }

    private void PopulateRecipeCell(RecipeEntry entryUI, Recipe recipe)
    {
        Debug.Log("Populate recipe cell for " + recipe.Template.id);
        entryUI.Setup(recipe.Template, recipe.RecipeState, currentEntity, RecipeCraftClicked, RecipeCollectClicked, RecipeSkipClicked);
    }

    #endregion Initialize UI

    #region Craft Triggers & Callbacks

    /// <summary>
    /// Static, so one lock is shared by every instance. ShowTransition releases any held lock
    /// before taking a new one, so at most one lock is held at a time.
    /// </summary>
    private static Transition.Lock transitionLock = null;

    private void ShowTransition()
    {
        HideTransition();
        transitionLock = Transition.Show(TransitionType.QuickLoad);
    }

    private void HideTransition()
    {
        if(transitionLock != null)
        {
            transitionLock.Release();
            transitionLock = null;
        }
    }

    void StartCraftResponse(bool success, string recipeId)
    {
        RefreshCraftingStates();
        HideTransition();
    }

    /// <summary>
    /// The redraw goes through the normal transition path. At the root or on an unchanged Visible
    /// folder it repopulates at once, and while Appearing or Disappearing it is skipped.
    /// </summary>
    void RefreshCraftingStates()
    {
        RecipeCollection.RefreshRecipeStates();

        RecipeCollection.Sort();
        ShowRecipeFolder(currentFolder);
    }

    #endregion

    /// <summary>
    /// The state is forced to Hidden so the refresh repopulates immediately without animation. Then
    /// every visible recipe entry refreshes itself.
    /// </summary>
    public override void MovedDialogToTop()
    {
        base.MovedDialogToTop();
        folderTransitionState = FolderTransitionState.Hidden;
        RefreshCraftingStates();
        if(table != null && table.VisibleCells != null)
        {
            for(int index = 0; index < table.VisibleCells.Count; ++index)
            {
                RecipeEntry recipeEntry = table.VisibleCells[index].GetComponent<RecipeEntry>();
                if(recipeEntry != null)
                {
                    recipeEntry.Refresh();
                }
            }
        }
    }
}
