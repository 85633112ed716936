/*
 * Holds one FAQ entry linked to its FaqCategory by category_id, with text, a sort order and
 * free-form key/value extensions. The category object is looked up lazily from GameConfig and
 * cached, and only the id is serialised.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FaqItem : RakshaItem
	{
		public System.String id = System.String.Empty;
		
		[DefaultValue("")]
		public System.String category_id = System.String.Empty;
		
		private FaqCategory _category;
		
		[DefaultValue("")]
		public System.String title = System.String.Empty;
		
		[DefaultValue("")]
		public System.String desc = System.String.Empty;
		
		[DefaultValue(0)]
		public System.Int32 order;
		
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
		
		public FaqItem()
			: base()
		{
		}
		
		public FaqItem(RakshaRoot root)
			: base(root)
		{
		}
		
		[JsonIgnore]
		public FaqCategory category
		{
			get
			{
				// Re-queries GetFaqCategoryById only when _IsPropertyDirty reports the cached
				// category out of step with category_id.
				if (_IsPropertyDirty(this._category, category_id)){ this._category = GetDb<GameConfig>().GetFaqCategoryById(category_id); }
				return _category;
			}
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						id = _input.ReadString();
						break;
					case 2:
						category_id = _input.ReadString();
						break;
					case 3:
						title = _input.ReadString();
						break;
					case 4:
						desc = _input.ReadString();
						break;
					case 5:
						// Must stay in step with the WriteZ call for key 5 in Write.
						order = _input.ReadIntZ();
						break;
					case 10:
						extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Keys 6 to 9 have no field here; extensions goes out under key 10 whenever the array
			// is non-null, even if it is empty.
			_output.Write(1, id);
			if (!String.IsNullOrEmpty(category_id)){ _output.Write(2, category_id); }
			if (title != System.String.Empty){ _output.Write(3, title); }
			if (desc != System.String.Empty){ _output.Write(4, desc); }
			if (order != 0){ _output.WriteZ(5, (System.Int32)order); }
			if (extensions != null){ _output.Write(10, extensions); }
		}
	}
}
