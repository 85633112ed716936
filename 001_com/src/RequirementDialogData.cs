/*
 * Inputs for RequirementDialog.Show. Dialog defaults to the config's requirement prefab, and a
 * false FreeTopup shows the paid top-up.
 */
using com.torvinex.wolf.config;
using System;

public class RequirementDialogData {
	public String Title;
	public String Desc;
	public String CTA;
	public Action<bool> Callback;
	public BuildingTemplate buildingTemplate;
	public UnityAsset imageAsset;
	public UnityAsset Dialog = Config.Shared.uiConfig.defaultResourceRequirementDialog;
	public bool FreeTopup = false;
	public Resource ResourceCost;
}
