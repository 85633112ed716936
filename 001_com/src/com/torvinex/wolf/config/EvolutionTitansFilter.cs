/*
 * Filters by an explicit list of titan ids, written as the base fields plus a nested object under
 * key 8 whose key 1 holds titans_id; _rwself tells ReadKey and Write which level they are on.
 */
using System;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class EvolutionTitansFilter : EvolutionTitanFilter
	{
		public System.String[] titans_id = new System.String[0];
		
		private TitanTemplate[] _titans;
		
		private Boolean _rwself;



		public EvolutionTitansFilter()
			: base()
		{
		}
		
		public EvolutionTitansFilter(RakshaRoot root)
			: base(root)
		{
		}
		
		[JsonIgnore]
		public TitanTemplate[] titans
		{
			get
			{
				// Only a null cache triggers GetTitansList, so after the first access later
				// changes to titans_id are not picked up.
				if (_titans == null){ this._titans = GetDb<GameConfig>().GetTitansList(titans_id); }
				return _titans;
			}
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
						case 1:
							titans_id = _input.ReadStrings();
							break;
						default:
							_input.Skip();
							break;
				}
			}
			else
			{
				 if (_key == 8)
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
			    _output.Write(8, this);
			    _rwself = false;
			}
			else
			{
				// Written even when titans_id is empty.
				_output.Write(1, titans_id);
			}
		}		
	}
}
