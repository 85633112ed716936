/*
 * Player profile parts receive their parent profile and copy their state to and from a PlayerTO.
 */
using com.torvinex.wolf.model;
public interface IPlayerComponent
{
    void SetParent(PlayerProfile profile);

    void PopulateToTO(PlayerTO to);
    void PopulateFromTO(PlayerTO to);
}
