/*
 * Base for alliance parts, keeping a back-reference to the owning Alliance; Info and Members are
 * read through it on each call, and both populate hooks default to doing nothing.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public abstract class AllianceComponent : IAllianceComponent
{
	public AllianceComponent( Alliance alliance)
	{
		Alliance = alliance;
	}

	public Alliance Alliance { get; private set; }
    public AllianceInfo Info { get { return Alliance.Info; } }
    public AllianceMembers Members { get { return Alliance.Members; } }
	public virtual void PopulateFromTO( AllianceTO to) {}
	public virtual void PopulateToTO( AllianceTO to) {}
}
