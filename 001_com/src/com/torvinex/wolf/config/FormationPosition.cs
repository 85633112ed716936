/*
 * Holds one x/y point of a Formation, with each coordinate under its own key.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FormationPosition : RakshaItem
	{
		[DefaultValue(0f)]
		public System.Single x;
		
		[DefaultValue(0f)]
		public System.Single y;
		
		public FormationPosition()
			: base()
		{
		}
		
		public FormationPosition(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						x = _input.ReadFloat();
						break;
					case 2:
						y = _input.ReadFloat();
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Coordinates equal to 0 are omitted, so a point at (0, 2.5) writes only key 2 and x
			// reads back as its 0 default.
			if (x != 0f){ _output.Write(1, (System.Single)x); }
			if (y != 0f){ _output.Write(2, (System.Single)y); }
		}
	}
}
