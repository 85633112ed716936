/*
 * Describes one squad placed in a battle, under keys 1 to 11: its config ids, titan troop details,
 * donated troops, boost, perk, deploy type and charge time. ReadKey assigns each field by key and
 * sends unmatched keys to Skip. Write emits every field except bannerConfigId only when it differs
 * from its initial value. Write emits keys in number order, not in field declaration order.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class BattleSquadTO : ProtoItem
	{
		[DefaultValue(0)]
		public int squardId;
		[DefaultValue(0)]
		public int titanTroopLevel;
		[DefaultValue(BattleSquadTO.DeployType.Unknown)]
		public BattleSquadTO.DeployType deployType;
		[DefaultValue(0f)]
		public float titanBattleTroopChargeTime;
		[DefaultValue("")]
		public string troopConfigId = string.Empty;
		/// <summary>
		/// Unlike the other strings here, it has no DefaultValue attribute, and Write emits key 2
		/// for it every time, even when it is empty.
		/// </summary>
		public string bannerConfigId = string.Empty;
		[DefaultValue("")]
		public string titanTroop = string.Empty;
		public TroopDonationTO[] donatedTroops = new TroopDonationTO[0];
		[DefaultValue("")]
		public string boostId = string.Empty;
		[DefaultValue("")]
		public string perkId = string.Empty;
		[DefaultValue("")]
		public string titanTroopRarity = string.Empty;

		public BattleSquadTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				troopConfigId = _input.ReadString ();
				break;
			case 2:
				bannerConfigId = _input.ReadString ();
				break;
			case 3:
				squardId = _input.ReadInt ();
				break;
			case 4:
				titanTroop = _input.ReadString ();
				break;
			case 5:
				titanTroopLevel = _input.ReadInt ();
				break;
			case 6:
				donatedTroops = (TroopDonationTO[])_input.ReadObjects (typeof(TroopDonationTO));
				break;
			case 7:
				boostId = _input.ReadString ();
				break;
			case 8:
				// The unsigned wire value is cast straight to the enum, so a number outside 0 to
				// 10 still becomes a DeployType value with no named member.
				deployType = (BattleSquadTO.DeployType)_input.ReadUint ();
				break;
			case 9:
				titanBattleTroopChargeTime = _input.ReadFloat ();
				break;
			case 10:
				perkId = _input.ReadString ();
				break;
			case 11:
				titanTroopRarity = _input.ReadString ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty (troopConfigId)) {
				_output.Write (1, troopConfigId);
			}

			_output.Write (2, bannerConfigId);
			if (squardId != 0) {
				_output.Write (3, squardId);
			}

			if (!string.IsNullOrEmpty (titanTroop)) {
				_output.Write (4, titanTroop);
			}

			if (titanTroopLevel != 0) {
				_output.Write (5, titanTroopLevel);
			}

			if (donatedTroops != null) {
				_output.Write (6, donatedTroops);
			}

			if (!string.IsNullOrEmpty (boostId)) {
				_output.Write (7, boostId);
			}

			// Unknown is 0, so a squad with no deploy type writes no key 8 and reads back as
			// Unknown.
			if (deployType != BattleSquadTO.DeployType.Unknown) {
				_output.Write (8, (uint)deployType);
			}

			if (titanBattleTroopChargeTime != 0f) {
				_output.Write (9, titanBattleTroopChargeTime);
			}

			if (!string.IsNullOrEmpty (perkId)) {
				_output.Write (10, perkId);
			}

			if (!string.IsNullOrEmpty (titanTroopRarity)) {
				_output.Write (11, titanTroopRarity);
			}
		}

		/// <summary>
		/// Members take the values 0 to 10 in declaration order, and Write casts them to uint for
		/// key 8.
		/// </summary>
		public enum DeployType
		{
			Unknown,
			TroopPortal,
			Boost,
			TitanTroop,
			KingdomPortal,
			Perk,
			Unused6,
			Unused7,
			Unused8,
			Unused9,
			Unused10
		}
	}
}
