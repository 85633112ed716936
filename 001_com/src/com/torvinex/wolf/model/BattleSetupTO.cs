/*
 * Holds a battle's setup: a titan id, a dragon id, a temporary titan unique id and an array of
 * squad setups, stored under keys 1 to 4. Write leaves out empty strings and a null squad array,
 * so reading that output back leaves those fields at their initial empty values.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class BattleSetupTO : ProtoItem
	{
		[DefaultValue("")]
		public string titanId = string.Empty;
		/// <summary>
		/// Starts as an empty array rather than null, so Write still passes it to the output when
		/// no squads are set, since only null is skipped.
		/// </summary>
		public BattleBannerSetupTO[] squads = new BattleBannerSetupTO[0];
		[DefaultValue("")]
		public string dragonId = string.Empty;
		[DefaultValue("")]
		public string tempTitanUniqueId = string.Empty;

		public BattleSetupTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				titanId = _input.ReadString ();
				break;
			case 2:
				squads = (BattleBannerSetupTO[])_input.ReadObjects (typeof(BattleBannerSetupTO));
				break;
			case 3:
				dragonId = _input.ReadString ();
				break;
			case 4:
				tempTitanUniqueId = _input.ReadString ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty (titanId)) {
				_output.Write (1, titanId);
			}

			if (squads != null) {
				_output.Write (2, squads);
			}

			if (!string.IsNullOrEmpty (dragonId)) {
				_output.Write (3, dragonId);
			}

			if (!string.IsNullOrEmpty (tempTitanUniqueId)) {
				_output.Write (4, tempTitanUniqueId);
			}
		}
	}
}
