/*
 * Maps a flag colour id to a colour string, read and written under keys 1 and 2.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FlagColour : RakshaItem
	{
		public System.String id = System.String.Empty;
		
		[DefaultValue("")]
		public System.String colour = System.String.Empty;
		
		public FlagColour()
			: base()
		{
		}
		
		public FlagColour(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						id = _input.ReadString();
						break;
					case 2:
						colour = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Unlike colour, id is written even when empty, so key 1 is present in every written
			// object.
			_output.Write(1, id);
			if (!String.IsNullOrEmpty(colour)){ _output.Write(2, colour); }
		}
	}
}
