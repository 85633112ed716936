/*
 * Passes when the player's alliance has finished a required level of a project upgrade path,
 * judged from that path's current status, and names the project in its message through a
 * translated name.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;

public class AllianceProjectPredicate : BasePredicate
{
	public readonly com.torvinex.wolf.config.AllianceProjectRequirement template;
	public AllianceProjectPredicate(com.torvinex.wolf.config.AllianceProjectRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}

	public override bool Evaluate (RequirementContext context)
	{
		Alliance alliance = context.Profile.Alliance;
		if (alliance == null)
		{
			return false;
		}
		
		AllianceProjects alliProjects = alliance.Projects;
		if (alliProjects == null)
		{
			return false;
		}

		AllianceProjectStatus projectStatus = alliProjects.GetCurrentStatusByUpgradePath(this.template.project.upgradePath_id);
		// Any higher level on the path counts as done, while the exact required level must also be
		// marked complete, so required level 2 passes at level 3 or at a completed level 2.
		bool requiredLevelComplete = projectStatus.Template.level > this.template.project.level
			|| (projectStatus.Template.level == this.template.project.level && projectStatus.Complete);
		return requiredLevelComplete;
	}

	public override string GetShortMessage (RequirementContext context)
	{
		string tag = "alliance-project-required";
		var substitution = new Dictionary<string, string> 
			{
				{ "ProjectName", Lang.Tran(this.template.project.name)}
			};
		return Lang.Tran(tag, substitution, "You need to complete [ProjectName]");
	}
}
