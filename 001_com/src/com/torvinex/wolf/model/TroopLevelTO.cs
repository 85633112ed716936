using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Stores information about a troop instance - independent of its variant.
	/// Created when a player purchases a barracks and is destroyed when they sell it.
	/// </summary>
	public class TroopLevelTO : ProtoItem
	{
		/// <summary>
		/// Unique id of the troop instance - just its uid from the locationKey of the village layout item.
		/// </summary>
		public string troopUpgradePathId = string.Empty;

		/// <summary>
		/// Level of the troop, always >= 1, there is no level 0.
		/// </summary>
		public int level;

		/// <summary>
		/// Id of the troop in the village config.  Used to create the variant before reading the remaining fields.
		/// </summary>
		public string troopId = string.Empty;

		/// <summary>
		/// Time the troop instance was unlocked - the barracks object placed.
		/// Integer number of server time seconds (NOT milliseconds).
		/// </summary>
		[DefaultValue(0L)]
		public long unlockedTime;

		/// <summary>
		/// If the upgradeStartTime is non-zero (meaning the troop is being upgraded), stores the id of the resulting troop variant.
		/// </summary>
		[DefaultValue("")]
		public string upgradeTargetId = string.Empty;

		/// <summary>
		/// If the upgradeStartTime is non-zero (meaning the troop is being upgraded), stores its
		/// start time (server time).
		/// Integer number of server time seconds (NOT milliseconds).
		/// </summary>
		[DefaultValue(0L)]
		public long upgradeStartTime;

		#region ProtoItem interface
		/// <summary>
		/// Each case maps one wire key to one field; the key numbers must stay the same on client
		/// and server, and unknown keys are skipped so newer data still reads.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					troopUpgradePathId = _input.ReadString();
					break;
				case 2:
					level = _input.ReadInt();
					break;
				case 3:
					troopId = _input.ReadString();
					break;
				case 4:
					unlockedTime = _input.ReadLong();
					break;
				case 5:
					upgradeTargetId = _input.ReadString();
					break;
				case 6:
					upgradeStartTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		/// <summary>
		/// Keys 1 to 3 are always written, even when empty or zero; keys 4 to 6 are written only
		/// when set, and a reader then keeps the field defaults.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, troopUpgradePathId);
			_output.Write(2, level);
			_output.Write(3, troopId);
			if (unlockedTime != 0) _output.Write(4, unlockedTime);
			// An empty target id is left off the wire, so the reader keeps string.Empty.
			if (string.IsNullOrEmpty(upgradeTargetId) == false)
			{
				_output.Write(5, upgradeTargetId);
			}
			if (upgradeStartTime != 0) _output.Write(6, upgradeStartTime);
		}
		#endregion
	}
}
