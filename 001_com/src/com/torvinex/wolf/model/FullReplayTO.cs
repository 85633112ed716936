using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Replay message bundling a battle result, a village layout and titan levels. Each part is
	/// optional and stays null when absent.
	/// </summary>
	public class FullReplayTO : ProtoItem
	{
		[DefaultValueAttribute((object)null)]
		public BattleResultTO battleResult = null;
		[DefaultValueAttribute((object)null)]
		public VillageLayout villageLayout = null;
		[DefaultValueAttribute((object)null)]
		public TitanLevelsTO titanLevels = null;

		public FullReplayTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				battleResult = (BattleResultTO) _input.ReadObject(typeof(BattleResultTO));
				return;
			case 2:
				villageLayout = (VillageLayout) _input.ReadObject(typeof(VillageLayout));
				return;
			case 3:
				titanLevels = (TitanLevelsTO) _input.ReadObject(typeof(TitanLevelsTO));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		/// <summary>
		/// A null part writes nothing, so after reading it is null again rather than an empty
		/// object.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if(battleResult != null) _output.Write(1, battleResult);
			if(villageLayout != null) _output.Write(2, villageLayout);
			if(titanLevels != null) _output.Write(3, titanLevels);
		}
	}
}
