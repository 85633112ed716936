/*
 * Describes one FAQ category for the proto stream: text fields, an image id resolved lazily to a
 * UnityAsset, a sort order, per-environment button URLs and a visibility value. ReadKey fills
 * fields by key and Write emits only non-default values, so the two must keep the same key numbers
 * and encodings.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FaqCategory : RakshaItem
	{
		public System.String id = System.String.Empty;
		
		[DefaultValue("")]
		public System.String title = System.String.Empty;
		
		[DefaultValue("")]
		public System.String desc = System.String.Empty;
		
		[DefaultValue("")]
		public System.String image_id = System.String.Empty;
		
		/// <summary>
		/// Cache for image, refilled from GetUnityAssetById when _IsPropertyDirty reports it out of
		/// step with image_id.
		/// </summary>
		private UnityAsset _image;
		
		[DefaultValue(0)]
		public System.Int32 order;
		
		[DefaultValue("")]
		public System.String body = System.String.Empty;
		
		[DefaultValue("")]
		public System.String newsFeedId = System.String.Empty;
		
		[DefaultValue("")]
		public System.String buttonText = System.String.Empty;
		
		public EnvironmentString[] buttonURL = new EnvironmentString[0];
		
		[DefaultValue(0L)]
		public System.UInt32 visibility;
		
		public FaqCategory()
			: base()
		{
		}
		
		public FaqCategory(RakshaRoot root)
			: base(root)
		{
		}
		
		[JsonIgnore]
		public UnityAsset image
		{
			get
			{
				if (_IsPropertyDirty(this._image, image_id)){ this._image = GetDb<GameConfig>().GetUnityAssetById(image_id); }
				return _image;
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
						title = _input.ReadString();
						break;
					case 3:
						desc = _input.ReadString();
						break;
					case 4:
						image_id = _input.ReadString();
						break;
					case 5:
						// Read with ReadIntZ to match the WriteZ used for key 5 in Write.
						order = _input.ReadIntZ();
						break;
					case 6:
						body = _input.ReadString();
						break;
					case 7:
						newsFeedId = _input.ReadString();
						break;
					case 8:
						buttonText = _input.ReadString();
						break;
					case 9:
						// The array read here replaces the initial empty one as a whole.
						buttonURL = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
						break;
					case 11:
						visibility = _input.ReadUint();
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// id is written every time; text fields are skipped when empty, order and visibility
			// when 0, and buttonURL only when null, so an empty buttonURL array is still written.
			_output.Write(1, id);
			if (title != System.String.Empty){ _output.Write(2, title); }
			if (desc != System.String.Empty){ _output.Write(3, desc); }
			if (!String.IsNullOrEmpty(image_id)){ _output.Write(4, image_id); }
			if (order != 0){ _output.WriteZ(5, (System.Int32)order); }
			if (body != System.String.Empty){ _output.Write(6, body); }
			if (!String.IsNullOrEmpty(newsFeedId)){ _output.Write(7, newsFeedId); }
			if (buttonText != System.String.Empty){ _output.Write(8, buttonText); }
			if (buttonURL != null){ _output.Write(9, buttonURL); }
			if (visibility != 0u){ _output.Write(11, (System.UInt32)visibility); }
		}
	}
}
