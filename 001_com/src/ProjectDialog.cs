using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Detail of one alliance project, opened from the workshop: its row (portrait, progress, next
/// level) with the project's name as title and its description.
/// </summary>
public class ProjectDialog : BaseDialog
{
	public WorkshopDialogProject Project;
	public UILabel DescriptionLabel;

	public void Setup(AllianceProjects.ProjectStatusPair statuses)
	{
		AllianceProjectStatus status = statuses.Next ?? statuses.Current;
		AllianceProjectTemplate template = status.Template;

		if (Dialog)
		{
			// Upgrade-path projects are named after the path, as in the completion dialog.
			string nameId = template.upgradePath != null && !string.IsNullOrEmpty(template.upgradePath.name) ? template.upgradePath.name : template.name;
			Dialog.Title = Lang.Tran(nameId);
		}
		PopulateUtil.Populate(DescriptionLabel, Lang.Tran(template.description));

		if (Project)
		{
			Project.Setup(statuses.Current, statuses.Next);
		}
	}
}
