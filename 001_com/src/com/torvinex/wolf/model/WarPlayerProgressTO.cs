/*
 * Holds one player's standing as nine keyed fields, including an array of WarNodeProgressTO
 * entries under key 2 and a PersonalFlag under key 9. Key numbers do not follow field declaration
 * order: clide is key 1, while name and role are keys 7 and 8. ReadKey and Write must therefore be
 * kept in step by key, not by position.
 */
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	public class WarPlayerProgressTO : ProtoItem
	{
		[DefaultValue("")]
		public string name = string.Empty;

		[DefaultValue("")]
		public string role = string.Empty;

		[DefaultValue("")]
		public string clide = string.Empty;
		
		public WarNodeProgressTO[] progress = new WarNodeProgressTO[0];
		
		[DefaultValue(0)]
		public int wins;
		
		[DefaultValue(0)]
		public int losses;
		
		[DefaultValue(0)]
		public int points;
		
		[DefaultValue(0)]
		public int morale;
		
		[DefaultValue(null)]
		public PersonalFlag flag;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					clide = _input.ReadString();
					break;
				case 2:
					progress = (WarNodeProgressTO[])_input.ReadObjects(typeof(WarNodeProgressTO));
					break;
				case 3: 
					wins = _input.ReadInt();
					break;
				case 4: 
					losses = _input.ReadInt();
					break;
				case 5: 
					points = _input.ReadInt();
					break;
				case 6: 
					morale = _input.ReadInt();
					break;
				case 7: 
					name = _input.ReadString();
					break;
				case 8: 
					role = _input.ReadString();
					break;
				case 9:
					flag = (PersonalFlag)_input.ReadObject(typeof(PersonalFlag));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(clide)) _output.Write(1, clide);
			// A null array is skipped; an empty array is still written.
			if (progress != null) _output.Write(2, progress);
			// Counters equal to 0 are left out; a reader then keeps 0 from the field initializer,
			// so 0 survives a round trip.
			if (wins != 0) _output.Write(3, wins);
			if (losses != 0) _output.Write(4, losses);
			if (points != 0) _output.Write(5, points);
			if (morale != 0) _output.Write(6, morale);
			if(!string.IsNullOrEmpty(name)) _output.Write(7, name);
			if(!string.IsNullOrEmpty(role)) _output.Write(8, role);
			if (flag != null) _output.Write(9, flag);
		}
		#endregion				
	}
}
