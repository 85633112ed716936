using UnityEngine;

/// <summary>
/// Developer login, shown at start while DeviceSettings.DevLogin is set: plays online against the
/// environment typed in, or offline with mocked comms. It can only be left through its buttons.
/// </summary>
public class DevLoginDialog : BaseDialog
{
	public const string PrefabPath = "UI/DevLoginDialog";

	public UIInput EnvironmentInput;

	public static DevLoginDialog Show()
	{
		return RootUI.AddDialogPrefab<DevLoginDialog>(Resources.Load(PrefabPath));
	}

	protected override void Start()
	{
		base.Start();
		if (EnvironmentInput)
		{
			EnvironmentInput.value = EnvironmentPrefs.environment;
		}
	}

	/// <summary>
	/// An empty environment field keeps the stored environment.
	/// </summary>
	public void OnlineClicked()
	{
		string environment = EnvironmentInput ? EnvironmentInput.value.Trim() : string.Empty;
		if (string.IsNullOrEmpty(environment))
		{
			environment = EnvironmentPrefs.environment;
		}
		Close();
		Session.Instance.StartPlayingOnline(environment);
	}

	public void OfflineClicked()
	{
		Close();
		Session.Instance.StartPlayingMocked();
	}

	public override void CloseFromBackground()
	{
	}
}
