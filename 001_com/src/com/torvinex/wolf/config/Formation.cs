/*
 * Stores a named formation as an array of FormationPosition points, with the id under key 1 and
 * the positions under key 2.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class Formation : RakshaItem
	{
		[DefaultValue("")]
		public System.String id = System.String.Empty;
		
		public FormationPosition[] positions = new FormationPosition[0];
		
		public Formation()
			: base()
		{
		}
		
		public Formation(RakshaRoot root)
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
						positions = (FormationPosition[])_input.ReadObjects(typeof(FormationPosition));
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!String.IsNullOrEmpty(id)){ _output.Write(1, id); }
			// An empty id is omitted, but a non-null positions array is written even when it has
			// no entries.
			if (positions != null){ _output.Write(2, positions); }
		}
	}
}
