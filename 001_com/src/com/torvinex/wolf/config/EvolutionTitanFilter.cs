/*
 * Base of the titan filters, which nest their own data under key 7 or 8; ReadAndCreate picks the
 * subclass from the stream, then reads the whole object into it.
 */
using System;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class EvolutionTitanFilter : RakshaItem, DerivedRakshaItem
	{
		public EvolutionTitanFilter()
			: base()
		{
		}
		
		public EvolutionTitanFilter(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 7:
						_input.ReadObject(this);
						break;
					case 8:
						_input.ReadObject(this);
						break;
					default:
						_input.Skip();
						break;
			}
		}

		public static EvolutionTitanFilter ReadAndCreate(ProtoInput _input)
		{
		    ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
		    EvolutionTitanFilter t = null;
		    // Scans headers until key 7 or 8 appears or a zero header stops the scan; fields 3
		    // then 8 skip 3 and create an EvolutionTitansFilter.
		    while (t == null)
		    {
		        int field = _input.ReadFieldHeader();
		        if (field == 0){ break; }

		        switch (field)
		        {
					case 7:
						t = new EvolutionElementTypeFilter();
						break;
					case 8:
						t = new EvolutionTitansFilter();
						break;
					default:
						_input.Skip();
						break;
		        }
		    }
		    if (t == null){ t = new EvolutionTitanFilter(); }
		    // Rewinds so that ReadObject also sees the fields passed over during the scan.
		    _input.RestoreCheckpoint(checkpoint);
		    _input.ReadObject(t);
		    return t;
		}

		public override void Write(ProtoOutput _output)
		{
		}
	}
}
