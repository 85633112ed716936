/*
 * Records one node's progress as five keyed fields, read by ReadKey and emitted in key order by
 * Write. Keys 1, 2 and 5 are written every time. Write leaves out attempts when it is 0 and
 * lastBattleId when it is empty, so a freshly built reader keeps its initializer values for them.
 */
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	public class WarNodeProgressTO : ProtoItem
	{
		public string nodeId = string.Empty;
		public WarNodeState state;
		
		[DefaultValue(0)]
		public int attempts;
		
		[DefaultValue("")]
		public string lastBattleId = string.Empty;
		
		public string[] usedTitanIds = new string[0];
		
		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					nodeId = _input.ReadString();
					break;
				case 2:
					// The enum travels as its underlying value cast to uint and is cast back here
					// without a range check.
					state = (WarNodeState)_input.ReadUint();
					break;
				case 3:
					attempts = _input.ReadInt();
					break;
				case 4:
					lastBattleId = _input.ReadString();
					break;
				case 5:
					usedTitanIds = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, nodeId);
			_output.Write(2, (uint)state);
			if (attempts != 0) _output.Write(3, attempts);
			if (!string.IsNullOrEmpty(lastBattleId)) _output.Write(4, lastBattleId);
			_output.Write(5, usedTitanIds);
		}
		#endregion				
	}
}
