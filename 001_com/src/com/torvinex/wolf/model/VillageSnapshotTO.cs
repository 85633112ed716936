/*
 * Carries a village snapshot as three keyed fields: timestamp under key 1, VillageLayout under key
 * 2 and TitanLevelsTO under key 3. ReadKey fills one field per key and Write emits them in key
 * order.
 */
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Interchange class holding snapshots of the village - including titans.
	/// </summary>
	public class VillageSnapshotTO : ProtoItem
	{
		/// <summary>
		/// Written on every Write call, even when it is 0, unlike the two object fields, which are
		/// skipped when null.
		/// </summary>
		public long timestamp;
		
		[DefaultValue(null)]
		public VillageLayout layout;
		
		[DefaultValue(null)]
		public TitanLevelsTO titanLevels;
		
		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					timestamp = _input.ReadLong();
					break;
				case 2:
					layout = (VillageLayout)_input.ReadObject(typeof(VillageLayout));
					break;
				case 3:
					titanLevels = (TitanLevelsTO)_input.ReadObject(typeof(TitanLevelsTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, timestamp);
			if (layout != null) _output.Write(2, layout);
			if (titanLevels != null) _output.Write(3, titanLevels);
		}
		#endregion		
	}
}
