/*
 * Stores a signed x,y pair. Both coordinates use the Z int variants for reading and writing, and a
 * coordinate of 0 is left out and reads back as 0.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;

	public class Position : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int x;
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int y;
		public Position() { }
		public Position(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PositionFields.XKey: x = _input.ReadIntZ(); break;
				case (int)PositionFields.YKey: y = _input.ReadIntZ(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(x != 0)	{ _output.WriteZ((uint)PositionFields.XKey, x); }
			if(y != 0)	{ _output.WriteZ((uint)PositionFields.YKey, y); }
		}
	}
}
