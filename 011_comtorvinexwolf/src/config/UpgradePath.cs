/*
 * Wraps an UpgradePathTO and passes its plain values through. Its one nested value,
 * baseDamageStat, is kept as a FloatRange built during Populate rather than on read. CreateStub
 * only stores the transfer object, so baseDamageStat reads null until Populate has run with a
 * range present.
 */
namespace com.torvinex.wolf.config
{
	public class UpgradePath
	{
		protected GameConfig root;
		public UpgradePathTO upgradePathTO;
		private FloatRange _baseDamageStat;
		
		protected UpgradePath( GameConfig root, UpgradePathTO upgradePathTO )
		{
			this.root = root;
			this.upgradePathTO = upgradePathTO;
		}
		
		public string id
		{
			get { return upgradePathTO.id; }
		}

		public int[] maximumPerCastleLevel
		{
			get { return upgradePathTO.maximumPerCastleLevel; }
		}

		public int sortOrder
		{
			get { return upgradePathTO.sortOrder; }
		}

		public string name
		{
			get { return upgradePathTO.name; }
		}

		public string description
		{
			get { return upgradePathTO.description; }
		}

		public FloatRange baseDamageStat
		{
			get { return _baseDamageStat; }
		}

		public string specialityText
		{
			get { return upgradePathTO.specialityText; }
		}

		public static UpgradePath CreateStub( GameConfig root, UpgradePathTO upgradePathTO )
		{
			return new UpgradePath( root, upgradePathTO );
		}
		
		public void Populate( UpgradePathTO upgradePathTO )
		{
			this.upgradePathTO = upgradePathTO;
			// A new FloatRange is created only when the transfer object carries a range. With
			// none, _baseDamageStat keeps whatever an earlier Populate set. The stub created here
			// is filled by the following line.
			if ( upgradePathTO.baseDamageStat != null ) _baseDamageStat = FloatRange.CreateStub( root, upgradePathTO.baseDamageStat );
			if ( _baseDamageStat != null ) _baseDamageStat.Populate( upgradePathTO.baseDamageStat );
		}
	}
	
}
