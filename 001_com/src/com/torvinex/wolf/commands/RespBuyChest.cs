/*
 * Carries a reward id under key 1 and a BuyChestStatus under key 2, in that key order even though
 * the status field is declared first. Write leaves out an empty id and the Unknown status, which
 * sits at 0.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespBuyChest: ProtoItem {
		[DefaultValue(RespBuyChest.BuyChestStatus.Unknown)]
		public RespBuyChest.BuyChestStatus status = RespBuyChest.BuyChestStatus.Unknown;
		[DefaultValue("")]
		public string rewardId = string.Empty;
	
		public RespBuyChest():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: rewardId = _input.ReadString(); break;
				case 2: status = (RespBuyChest.BuyChestStatus)_input.ReadUint(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( !string.IsNullOrEmpty(rewardId) ) _output.Write(1, rewardId);
			if( status != RespBuyChest.BuyChestStatus.Unknown ) _output.Write(2, (uint)status);
		}
		
		public enum BuyChestStatus: int {
			Unknown = 0,
			Ok = 1,
			ChestNotAvailable = 2,
		}
	}
}
