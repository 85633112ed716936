/*
 * Holds a float pair, with min under key 1 and max under key 2 and no ordering enforced between
 * them.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FloatRange : RakshaItem
	{
		[DefaultValue(0f)]
		public System.Single min;
		
		[DefaultValue(0f)]
		public System.Single max;
		
		public FloatRange()
			: base()
		{
		}
		
		public FloatRange(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						min = _input.ReadFloat();
						break;
					case 2:
						max = _input.ReadFloat();
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Zero is the default, so a range of 0 to 5 writes only key 2 and reads back with min
			// left at 0.
			if (min != 0f){ _output.Write(1, (System.Single)min); }
			if (max != 0f){ _output.Write(2, (System.Single)max); }
		}
	}
}
