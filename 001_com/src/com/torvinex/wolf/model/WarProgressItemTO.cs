/*
 * Groups an alliance, its WarNodeTO nodes, per-player WarPlayerProgressTO entries and score fields
 * under keys 2 to 7. Write emits nodes, player progress and alliance before points, so output key
 * order is 2 to 7, matching ReadKey's case order.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class WarProgressItemTO : ProtoItem
	{
		[DefaultValue(null)]
		public AllianceTO alliance;

		public WarNodeTO[] nodes = new WarNodeTO[0];
		
		public WarPlayerProgressTO[] playerProgress = new WarPlayerProgressTO[0];

		public int points;
		
		[DefaultValue(0L)]
		public long lastScoreChangeTS = 0;
		
		[DefaultValue(false)]
		public bool forfeited = false;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 2:
					nodes = (WarNodeTO[])_input.ReadObjects(typeof(WarNodeTO));
					break;
				case 3:
					playerProgress = (WarPlayerProgressTO[])_input.ReadObjects(typeof(WarPlayerProgressTO));
					break;
				case 4: 
					alliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO));
					break;
				case 5:
					points = _input.ReadInt();
					break;
				case 6:
					lastScoreChangeTS = _input.ReadLong();
					break;
				case 7:
					forfeited = _input.ReadBool();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (nodes != null) _output.Write(2, nodes);
			if (playerProgress != null) _output.Write(3, playerProgress);
			if (alliance != null) _output.Write(4, alliance);
			// Points are always written, even at 0. For example, an item with points 0,
			// lastScoreChangeTS 0 and forfeited false writes key 5 and neither key 6 nor key 7.
			_output.Write(5, points);
			if (lastScoreChangeTS != 0) _output.Write(6, lastScoreChangeTS);
			if (forfeited) _output.Write(7, forfeited);
		}
		#endregion				
	}
}
