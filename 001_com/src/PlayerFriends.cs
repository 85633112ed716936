/*
 * Holds the player's friends collection, which Update replaces wholesale and the populate methods
 * copy in and out of the PlayerTO.
 */
using com.torvinex.wolf.model;
using Wolf;

public class PlayerFriends : PlayerComponent 
{
    public PlayerFriends() {
    }

    #region Friends Metadata
    

    public FriendsCollectionTO friendsTO { get; set; }

    public void Update(FriendsCollectionTO friends)
    {
        friendsTO = friends;
    }


    #endregion

    public override void PopulateFromTO(PlayerTO to) {
        friendsTO = to.friends;
    }

    public override void PopulateToTO(PlayerTO to) {
        to.friends = friendsTO;
    }
}
