/*
 * Wraps a UIDialogMigrationTO and turns each of its 18 string fields into a UnityAsset by asking
 * the shared GameConfig root to look the id up. The lookup runs on every property read, not once.
 * CreateStub keeps both references. Populate later swaps in another transfer object, and after
 * that every property reads from the new one. Nothing is cached, so a property's result is
 * whatever root returns for the id at the time of the read.
 */
namespace com.torvinex.wolf.config
{
	public class UIDialogMigration
	{
		/// <summary>
		/// The shared config that ids are resolved against. It is set only in the constructor and
		/// is kept across Populate calls.
		/// </summary>
		protected GameConfig root;
		public UIDialogMigrationTO uIDialogMigrationTO;
		
		/// <summary>
		/// Protected, so instances come from CreateStub or a subclass. The transfer object may be
		/// replaced later by Populate.
		/// </summary>
		protected UIDialogMigration( GameConfig root, UIDialogMigrationTO uIDialogMigrationTO )
		{
			this.root = root;
			this.uIDialogMigrationTO = uIDialogMigrationTO;
		}
		
		public UnityAsset AlertToast
		{
			// Each property follows this pattern: only a null id yields null without a lookup. The
			// empty string, which is the transfer object's default, is not null, so it is passed
			// to GetUnityAssetById, and the result then depends on how root handles that id.
			get { return uIDialogMigrationTO.AlertToast == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.AlertToast );  }
		}

		public UnityAsset AllianceLeaderboardDialog
		{
			get { return uIDialogMigrationTO.AllianceLeaderboardDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.AllianceLeaderboardDialog );  }
		}

		public UnityAsset AllianceRoleChangeDialog
		{
			get { return uIDialogMigrationTO.AllianceRoleChangeDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.AllianceRoleChangeDialog );  }
		}

		public UnityAsset BattleLogDialog
		{
			get { return uIDialogMigrationTO.BattleLogDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.BattleLogDialog );  }
		}

		public UnityAsset BattleResult
		{
			get { return uIDialogMigrationTO.BattleResult == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.BattleResult );  }
		}

		public UnityAsset BattleSequenceResult
		{
			get { return uIDialogMigrationTO.BattleSequenceResult == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.BattleSequenceResult );  }
		}

		public UnityAsset CreateAllianceDialog
		{
			get { return uIDialogMigrationTO.CreateAllianceDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.CreateAllianceDialog );  }
		}

		public UnityAsset EmailAccessEntryDialog
		{
			get { return uIDialogMigrationTO.EmailAccessEntryDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.EmailAccessEntryDialog );  }
		}

		public UnityAsset EnterAccessCodeDialog
		{
			get { return uIDialogMigrationTO.EnterAccessCodeDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.EnterAccessCodeDialog );  }
		}

		public UnityAsset JoinAllianceDialog
		{
			get { return uIDialogMigrationTO.JoinAllianceDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.JoinAllianceDialog );  }
		}

		public UnityAsset KingDefeatedDialog
		{
			get { return uIDialogMigrationTO.KingDefeatedDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.KingDefeatedDialog );  }
		}

		public UnityAsset LeagueLevelsDialog
		{
			get { return uIDialogMigrationTO.LeagueLevelsDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.LeagueLevelsDialog );  }
		}

		public UnityAsset MessageEntryDialog
		{
			get { return uIDialogMigrationTO.MessageEntryDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.MessageEntryDialog );  }
		}

		public UnityAsset NameYourVillageDialog
		{
			get { return uIDialogMigrationTO.NameYourVillageDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.NameYourVillageDialog );  }
		}

		public UnityAsset RecoveryCodeDialog
		{
			get { return uIDialogMigrationTO.RecoveryCodeDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.RecoveryCodeDialog );  }
		}

		public UnityAsset ShopDialog
		{
			get { return uIDialogMigrationTO.ShopDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.ShopDialog );  }
		}

		public UnityAsset WaitingJoinAllianceDialog
		{
			get { return uIDialogMigrationTO.WaitingJoinAllianceDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.WaitingJoinAllianceDialog );  }
		}

		public UnityAsset WarResultDialog
		{
			get { return uIDialogMigrationTO.WarResultDialog == null ? null : root.GetUnityAssetById( uIDialogMigrationTO.WarResultDialog );  }
		}

		/// <summary>
		/// Factory used in place of the protected constructor. It stores the transfer object as
		/// given and resolves nothing, since every lookup happens later in the property getters.
		/// </summary>
		public static UIDialogMigration CreateStub( GameConfig root, UIDialogMigrationTO uIDialogMigrationTO )
		{
			return new UIDialogMigration( root, uIDialogMigrationTO );
		}
		
		/// <summary>
		/// Replaces the transfer object only, and root stays the same. Passing null leaves every
		/// getter reading through a null reference on its next call.
		/// </summary>
		public void Populate( UIDialogMigrationTO uIDialogMigrationTO )
		{
			this.uIDialogMigrationTO = uIDialogMigrationTO;
		}
	}
	
}
