/// <summary>
/// World session whose TypedSetup casts World.Setup to SetupType, throwing InvalidCastException for
/// any other setup type.
/// </summary>
public abstract class WorldSessionTyped<SetupType> : WorldSession where SetupType : WorldSetup {

	protected WorldSessionTyped() {
	}

	public SetupType TypedSetup {
		get {
			return (SetupType)World.Setup;
		}
	}

}
