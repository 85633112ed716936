/*
 * Pairs a PlayerStatTO with the shared GameConfig root and exposes only its id; other fields such
 * as daysToLive are reached through playerStatTO, which Populate replaces.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerStat
	{
		protected GameConfig root;
		
		public PlayerStatTO playerStatTO;
		
		protected PlayerStat(GameConfig root, PlayerStatTO playerStatTO)
		{
			this.root = root;
			this.playerStatTO = playerStatTO;
		}
		
		public string id {
			get { return playerStatTO.id; }
		}
		
		public static PlayerStat CreateStub(GameConfig root, PlayerStatTO playerStatTO)
		{ return new PlayerStat (root, playerStatTO); }
		
		public void Populate(PlayerStatTO playerStatTO)
		{
			this.playerStatTO = playerStatTO;
		}
	}
}
