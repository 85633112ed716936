/*
 * Dialog for naming and paying for a new alliance. Start shows the cost and applies the name
 * length limit and validator; Submit trims the name, rejects one shorter than the minimum, and
 * starts CreateAllianceCommand only if Requirements.Act reports success for the cost.
 */
using UnityEngine;

public class CreateAllianceDialog : BaseDialog
{
    public UIInput NameInput;
    public ResourceAmountSymbol CreateCost;

    protected override void Start()
	{
		if (CreateCost)
		{
		    CreateCost.SetCost(Config.Shared.globals.allianceCreateCost);
		}
		
		if (NameInput)
		{
		    NameInput.characterLimit = (int)Config.Shared.globals.maxAllianceName;
		    NameInput.onValidate = CharUtils.ValidateNameInput;
			WolfUIInput.Register(NameInput);
		}

		base.Start();
	}
	
	public void Submit()
	{
        if (NameInput.value == null)
            return;
		// Whitespace is trimmed before the minimum-length check, so a name made only of spaces
		// fails it.
		var name = NameInput.value.Trim();
		if(name.Length < Config.Globals.minAllianceName)
		{
			return;
		}

        Requirements.Act(Config.Shared.globals.allianceCreateCost, result =>
        {
            if(result.Success)
                comms.CreateAllianceCommand.StartCoroutine(name);
        });

		// The dialog is destroyed right after Act is called, so the callback only uses the
		// captured name and never the dialog.
		Destroy(gameObject);
	}

	public static CreateAllianceDialog Show()
    {
        // Falls back to the baked config's prefab when the shared config has none.
        var prefab = Config.Shared.uiDialogMigration.CreateAllianceDialog ?? Config.SharedBaked.uiDialogMigration.CreateAllianceDialog;
        var prefabGo = ResourceLoader.Instance.Load(prefab);
        return RootUI.AddDialogPrefab<CreateAllianceDialog>(prefabGo);
    }
}
