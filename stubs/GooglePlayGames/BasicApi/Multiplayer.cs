// Stand-in for Google Play Games' multiplayer types (GooglePlayGames.BasicApi.Multiplayer), named by the tree's delegates; no invitation or match ever arrives.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}
