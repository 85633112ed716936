/*
 * Links one titan element to the crafting resource used for prestiging it. The resource is stored
 * as an id, and the CraftingResourceTemplate is resolved from GameConfig on first use.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PrestigeResourceForElement : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(TitanElementType.TitanElementFire)]
		public TitanElementType elementType;
		/// <summary>
		/// Cache for resourceForPrestiging. It is refreshed whenever _IsPropertyDirty reports it
		/// stale for resourceForPrestiging_id and is never serialized itself.
		/// </summary>
		private CraftingResourceTemplate _resourceForPrestiging;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string resourceForPrestiging_id = string.Empty;
		public PrestigeResourceForElement() { }
		public PrestigeResourceForElement(RakshaRoot root) : base(root) { }

		[JsonFx.Json.JsonIgnore]
		public CraftingResourceTemplate resourceForPrestiging
		{
			get
			{
				if (_IsPropertyDirty(_resourceForPrestiging, resourceForPrestiging_id))
				{
					_resourceForPrestiging = GetDb<GameConfig>().GetCraftingResourceById(resourceForPrestiging_id);
				}
				return _resourceForPrestiging;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PrestigeResourceForElementFields.ElementTypeKey: elementType = (TitanElementType)_input.ReadUint(); break;
				case (int)PrestigeResourceForElementFields.ResourceForPrestiging_idKey: resourceForPrestiging_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// A null or empty id is left out, and on read a missing key leaves the empty-string
			// initial value.
			if(elementType != TitanElementType.TitanElementFire)	{ _output.Write((uint)PrestigeResourceForElementFields.ElementTypeKey, (uint)elementType); }
			if(!string.IsNullOrEmpty(resourceForPrestiging_id))	{ _output.Write((uint)PrestigeResourceForElementFields.ResourceForPrestiging_idKey, resourceForPrestiging_id); }
		}
	}
}
