/// <summary>
/// Bundles the profile, target template, client context and tile entity that predicates evaluate
/// against.
/// </summary>
public class RequirementContext
{
	// Mutable game state
	public PlayerProfile Profile;

	// Predicate-specific context
	public com.torvinex.wolf.config.EntityTemplate Target;
	public com.torvinex.wolf.config.ClientContext ClientContext;

	public TileWorld CurrentCanvas;
	public TileEntity Entity;


	public RequirementContext(PlayerProfile profile = null, com.torvinex.wolf.config.EntityTemplate target = null, com.torvinex.wolf.config.ClientContext clientContext = null, TileEntity entity = null)
	{
		// A null profile falls back to the session's profile, or stays null when there is none.
		this.Profile = ((profile == null) ? (Session.HasProfile ? Session.Instance.Profile : null) : profile);
		this.Target = target;
		// The client context falls back to the session's only when a session exists.
		this.ClientContext = ((clientContext == null && Session.Exists) ? Session.Instance.Context.Context : clientContext);
        this.Entity = entity;
	}
}
