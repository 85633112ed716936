/*
 * Pairs a PlayerSwitchTO with the shared GameConfig root and exposes only its id; its flags and
 * extensions are read through playerSwitchTO, which Populate replaces.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerSwitch
	{
		protected GameConfig root;
		
		public PlayerSwitchTO playerSwitchTO;
		
		protected PlayerSwitch(GameConfig root, PlayerSwitchTO playerSwitchTO)
		{
			this.root = root;
			this.playerSwitchTO = playerSwitchTO;
		}
		
		public string id {
			get { return playerSwitchTO.id; }
		}
		
		public static PlayerSwitch CreateStub(GameConfig root, PlayerSwitchTO playerSwitchTO)
		{ return new PlayerSwitch (root, playerSwitchTO); }
		
		public void Populate(PlayerSwitchTO playerSwitchTO)
		{
			this.playerSwitchTO = playerSwitchTO;
		}
	}
}
