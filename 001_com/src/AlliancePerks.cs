/*
 * Alliance perk set that adds the perk ids from each AllianceTO and writes nothing back when a TO
 * is built.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class AlliancePerks : PerksCollection,
                             IAllianceComponent
{
    public AlliancePerks() :
        base((string[])null)
    {
    }

    public void PopulateFromTO( AllianceTO to)
    {
        Add(to.perkIds);
    }

    public void PopulateToTO(AllianceTO to)
    {
    }
}
