/*
 * Lists the alliance's workshop projects in a grid. Show loads the prefab once into a static cache
 * and calls Setup, which subscribes to project updates and either requests the projects from the
 * server or marks the list dirty straight away. Each update only sets invalidated, and Update
 * rebuilds the list on the next frame: it drops projects tagged hidden, sorts, tries
 * auto-completion and fills grid rows whose clicks open a context menu or a project sub-dialog.
 * OnDestroy removes the subscription.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using UnityEngine;

public class WorkshopDialog : BaseDialog
{
	// Prefab resource paths
	private const string MAIN_PREFAB_RESOURCE = "UI/dialogs/WorkshopDialog";

	// Loaded prefab pieces
	private static GameObject dialogPrefab;

	public WorkshopDialogProject ItemPrefab;
	public ProjectDialog ProjectDialogPrefab;
	public BooleanSwitcher LoadingSwitcher;
	public SAUIGrid Grid;

	private List<WorkshopDialogProject> items = new List<WorkshopDialogProject>();
	/// <summary>
	/// Set by update events and cleared by UpdateProjectStatuses; rebuilding from Update turns
	/// several events into one rebuild.
	/// </summary>
	private bool invalidated = false;

	public static WorkshopDialog Show()
	{
		Logger.LogCh("UI", "WorkshopDialog.Show");
		if (!dialogPrefab)
		{
			dialogPrefab = (GameObject)ResourceLoader.Instance.Load(MAIN_PREFAB_RESOURCE);
		}

		WorkshopDialog dialog = RootUI.AddDialogPrefab<WorkshopDialog>(dialogPrefab);
		dialog.Setup();
		return dialog;
	}
		
	protected override string GetTrackingAppFunnelPage() { return "workshop"; }

	public void Setup()
	{
		if (Dialog)
		{
			Dialog.BackClicked = this.Back;
			Dialog.CloseClicked = this.Close;
		}

		Alliance alliance = Session.Instance.Profile.Alliance;

		if (LoadingSwitcher)
		{
			LoadingSwitcher.SetSwitch(alliance.Projects.Loaded);
		}

		alliance.Projects.ProjectsUpdated += OnProjectStatusChanged;

		if (!alliance.Projects.Loaded)
		{
			// The response callback does nothing; the rebuild is triggered through
			// OnProjectStatusChanged.
			comms.GetAllianceProjectsCommand.Request(alliance, (WolfServiceResp resp) => { }, OnProjectStatusChanged);
		}
		else
		{
			OnProjectStatusChanged();
		}
	}

	private void OnProjectStatusChanged()
	{
		Logger.LogCh("UI", "WorkshopDialog.OnProjectStatusChanged");
		invalidated = true;
	}

	protected override void Update()
	{
		base.Update();

		if (invalidated)
		{
			UpdateProjectStatuses();
		}
	}

	private void OnDestroy()
	{
		if (Session.Exists)
		{
			Alliance alliance = Session.Instance.MyAlliance;
			if (alliance != null)
			{
				alliance.Projects.ProjectsUpdated -= OnProjectStatusChanged;
			}
		}
	}

	private void UpdateProjectStatuses()
	{
		// Stops if this dialog has been destroyed, since Unity object checks treat a destroyed
		// component as false.
		if (!this)
		{
			return;
		}

		invalidated = false;
		Logger.LogCh("UI", "WorkshopDialog.UpdateProjectStatuses");
		Alliance alliance = Session.Instance.Profile.Alliance;

		if (LoadingSwitcher)
		{
			LoadingSwitcher.SetSwitch(alliance.Projects.Loaded);
		}

		List<AllianceProjects.ProjectStatusPair> statusPairs = alliance.Projects.GetProjectStatusPairs();
		// The hidden check reads the current level's template, falling back to the next level when
		// there is no current one.
		List<AllianceProjects.ProjectStatusPair> projects = statusPairs.FindAll(p => !(p.Current ?? p.Next).Template.extensions.Any(e => e.key == "hidden" && e.value == "true"));
		// Sorts incomplete before complete, then those whose predicate passes before those that
		// fail, then higher progress first; e.g. two incomplete, unlocked projects at 0.8 and 0.3
		// list as 0.8 then 0.3. Unlike the filter, the sort reads the next level first.
		projects.Sort((AllianceProjects.ProjectStatusPair pairA, AllianceProjects.ProjectStatusPair pairB) =>
		{
			AllianceProjectStatus a = pairA.Next ?? pairA.Current;
			AllianceProjectStatus b = pairB.Next ?? pairB.Current;

			int comp = a.Complete.CompareTo(b.Complete);
			if (comp != 0)
			{
				return comp;
			}

			comp = b.EvaluatePredicate().CompareTo(a.EvaluatePredicate());
			if (comp != 0)
			{
				return comp;
			}

			comp = -a.Progress.CompareTo(b.Progress);
			return comp;
		});

		// Auto-completion is tried on every visible project on each rebuild, after sorting and
		// before the grid is filled.
		projects.ForEach( (statuses) => (statuses.Next ?? statuses.Current).TryAutoComplete());

		// Each row is set up from its status pair and given a click handler bound to that pair.
		ContentFiller.ContentFill<WorkshopDialogProject, AllianceProjects.ProjectStatusPair>(Grid, ItemPrefab, items, projects, (ui, statuses) =>
		{
			ui.Setup(statuses.Current, statuses.Next);
			ui.Button.ResetOnClick((sym) =>
			{
				System.Action openDialog = () =>
				{
					// If the context menu opens for this pair, the dialog closes; otherwise the
					// project sub-dialog opens.
					if (AllianceProjectContextMenu.Show(statuses))
					{
						Close();
					}
					else
					{
						ProjectDialog dialog = OpenSubDialog<ProjectDialog>(ProjectDialogPrefab);
						dialog.Setup(statuses);
					}
				};
				// When the next level's predicate fails, its Act runs first and the dialog opens
				// only if it reports success; with no next level or no predicate it opens
				// directly.
				if (statuses.Next != null && statuses.Next.Predicate != null && !statuses.Next.EvaluatePredicate())
				{
					// The requirement context is built with all four values null.
					statuses.Next.Predicate.Act(new RequirementContext(null, null, null, null), (reqRes) =>
					{
						if (reqRes.Success)
						{
							openDialog();
						}
					});
				}
				else
				{
					openDialog();
				}
			});
		});
	}

	public virtual void Back()
	{
		base.Close();
	}

	public override bool IsBlocking
	{
		get { return false; }
	}
}
