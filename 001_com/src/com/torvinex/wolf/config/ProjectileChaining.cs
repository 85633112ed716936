/*
 * Holds a chain count and an optional IntRange for branching, read and written by field key.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class ProjectileChaining : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public uint chainCount;
		[System.ComponentModel.DefaultValueAttribute(null)]
		public IntRange branching;
		public ProjectileChaining() { }
		public ProjectileChaining(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)ProjectileChainingFields.ChainCountKey: chainCount = _input.ReadUint(); break;
				case (int)ProjectileChainingFields.BranchingKey: branching = (IntRange)_input.ReadObject(typeof(IntRange)); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(chainCount != 0L)	{ _output.Write((uint)ProjectileChainingFields.ChainCountKey, chainCount); }
			// branching is a nested object. When it is null it is not written, and on read it
			// stays null unless BranchingKey is present.
			if(branching != null)	{ _output.Write((uint)ProjectileChainingFields.BranchingKey, (ProtoItem)branching); }
		}
	}
}
