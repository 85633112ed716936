/*
 * Describes one node with ten optional keyed fields; ReadKey and Write both use keys 1 to 5, 7, 8
 * and 10 to 12. Write omits every string that is null or empty and every number that is 0. Only
 * defenderPerkIds is written unconditionally, so an absent key leaves the reader's initializer
 * value in place.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class WarNodeTO : ProtoItem
	{
		[DefaultValue("")]
		public string nodeId = string.Empty;
		
		[DefaultValue("")]
		public string playerName = string.Empty;
		
		[DefaultValue("")]
		public string clide = string.Empty;
		
		[DefaultValue(0L)]
		public long snapshotTimestamp = 0;
		
		[DefaultValue(0)]
		public int rewardPoints = 0;
		
		public string[] defenderPerkIds = new string[0];
		
		[DefaultValue(0)]
		public int defenderPower = 0;
		
		[DefaultValue("")]
		public string participantId = string.Empty;

		[DefaultValue("")]
		public string role = string.Empty;

		[DefaultValue(0)]
		public int castleLevel = 0;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					nodeId = _input.ReadString();
					break;
				case 2:
					playerName = _input.ReadString();
					break;
				case 3:
					clide = _input.ReadString();
					break;
				case 4:
					snapshotTimestamp = _input.ReadLong();
					break;
				case 5:
					rewardPoints = _input.ReadInt();
					break;
				case 7:
					defenderPerkIds = _input.ReadStrings();
					break;
				case 8:
					defenderPower = _input.ReadInt();
					break;
				case 10:
					participantId = _input.ReadString();
					break;
				case 11:
					role = _input.ReadString();
					break;
				case 12:
					castleLevel = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Example: a node with only nodeId "n1" and rewardPoints 30 set writes key 1, key 5
			// and key 7, which carries the empty perk array.
			if(!string.IsNullOrEmpty(nodeId)) _output.Write(1, nodeId);
			if(!string.IsNullOrEmpty(playerName)) _output.Write(2, playerName);
			if(!string.IsNullOrEmpty(clide)) _output.Write(3, clide);
			if (snapshotTimestamp != 0) _output.Write(4, snapshotTimestamp);
			if (rewardPoints != 0) _output.Write(5, rewardPoints);
			// Written even when empty; the initializer makes it a zero-length array rather than
			// null.
			_output.Write(7, defenderPerkIds);
			if (defenderPower != 0) _output.Write(8, defenderPower);
			if(!string.IsNullOrEmpty(participantId)) _output.Write(10, participantId);
			if(!string.IsNullOrEmpty(role)) _output.Write(11, role);
			if (castleLevel != 0) _output.Write(12, castleLevel);
		}
		#endregion				
	}
}
