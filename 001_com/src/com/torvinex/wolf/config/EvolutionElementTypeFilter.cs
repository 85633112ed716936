/*
 * Stores a titan element filter as a subclass of EvolutionTitanFilter, written as the base fields
 * followed by a nested object under key 7 whose key 1 holds the element. The _rwself flag lets
 * ReadKey and Write tell the outer level apart from that nested level.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class EvolutionElementTypeFilter : EvolutionTitanFilter
	{
		[DefaultValue(TitanElementType.TitanElementFire)]
		public TitanElementType titanElement;

	    /// <summary>
	    /// True only while the nested key 7 object is being read or written; ReadKey and Write
	    /// reset it right after, so the next outer key is handled normally.
	    /// </summary>
	    private Boolean _rwself;



	    public EvolutionElementTypeFilter()
			: base()
		{
		}
		
		public EvolutionElementTypeFilter(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
						case 1:
							titanElement = (TitanElementType)_input.ReadUint();
							break;
						default:
							_input.Skip();
							break;
				}
			}
			else
			{
				 if (_key == 7)
				 {
				     _rwself = true;
				     _input.ReadObject(this);
				     _rwself = false;
				 }
				 else
				 {
				     base.ReadKey(_key, _input);
				 }
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
			    base.Write(_output);
			    _rwself = true;
			    _output.Write(7, this);
			    _rwself = false;
			}
			else
			{
				if (titanElement != TitanElementType.TitanElementFire){ _output.Write(1, (System.UInt32)titanElement); }
			}
		}		
	}
}
