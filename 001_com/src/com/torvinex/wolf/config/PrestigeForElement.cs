/*
 * Describes whether one titan element can prestige and which rewards result, read and written by
 * field key.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PrestigeForElement : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(TitanElementType.TitanElementFire)]
		public TitanElementType elementType;
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool canPrestige;
		public BaseReward[] resultRewards = new BaseReward[0];
		public PrestigeForElement() { }
		public PrestigeForElement(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PrestigeForElementFields.ElementTypeKey: elementType = (TitanElementType)_input.ReadUint(); break;
				case (int)PrestigeForElementFields.CanPrestigeKey: canPrestige = _input.ReadBool(); break;
				// Passes BaseReward.ReadAndCreate as the factory for each entry instead of
				// constructing plain BaseReward objects.
				case (int)PrestigeForElementFields.ResultRewardsKey: resultRewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// elementType is left out when it is Fire, and on read a missing key leaves the field
			// untouched.
			if(elementType != TitanElementType.TitanElementFire)	{ _output.Write((uint)PrestigeForElementFields.ElementTypeKey, (uint)elementType); }
			if(canPrestige)	{ _output.Write((uint)PrestigeForElementFields.CanPrestigeKey, canPrestige); }
			if(resultRewards != null)	{ _output.Write((uint)PrestigeForElementFields.ResultRewardsKey, (ProtoItem[])resultRewards); }
		}
	}
}
