/*
 * Reports a purchase result, three flags, a bundle id, the consumed purchases and a time-limited
 * bundle id under keys 1 to 7. Key order differs from field order: showError is key 6, after
 * bundleId and consumedPurchases. Write omits each value still at its initial state, so an absent
 * key reads back as ACCEPTED, false or empty.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespConsumePurchase: ProtoItem {
		[DefaultValue(PurchaseResult.ACCEPTED)]
		public PurchaseResult result = PurchaseResult.ACCEPTED;
		[DefaultValue(false)]
		public bool retry = false;
		[DefaultValue(false)]
		public bool bug = false;
		[DefaultValue(false)]
		public bool showError = false;
		[DefaultValue("")]
		public string bundleId = string.Empty;
		public ConsumePurchaseResult[] consumedPurchases = new ConsumePurchaseResult[]{};
		[DefaultValue("")]
		public string timeLimitedBundleId = string.Empty;
	
		public RespConsumePurchase():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				// The uint is cast to PurchaseResult without a check, so a number with no enum
				// name is stored unchanged.
				case 1: result = (PurchaseResult)_input.ReadUint(); break;
				case 2: retry = _input.ReadBool(); break;
				case 3: bug = _input.ReadBool(); break;
				case 4: bundleId = _input.ReadString(); break;
				case 5: consumedPurchases = (ConsumePurchaseResult[])_input.ReadObjects(typeof(ConsumePurchaseResult)); break;
				case 6: showError = _input.ReadBool(); break;
				case 7: timeLimitedBundleId = _input.ReadString(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( result != PurchaseResult.ACCEPTED ) _output.Write(1, (uint)result);
			if( retry ) _output.Write(2, retry);
			if( bug ) _output.Write(3, bug);
			if( !string.IsNullOrEmpty(bundleId) ) _output.Write(4, bundleId);
			// An empty array is still written; only null is skipped.
			if( consumedPurchases != null ) _output.Write(5, consumedPurchases);
			if( showError ) _output.Write(6, showError);
			if( !string.IsNullOrEmpty(timeLimitedBundleId) ) _output.Write(7, timeLimitedBundleId);
		}
		
	}
}
