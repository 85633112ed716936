/*
 * Maps a pattern layer id to an image asset id. The UnityAsset is resolved lazily from GameConfig
 * and cached until _IsPropertyDirty flags it as stale for image_id.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PatternLayer : RakshaItem
	{
		private UnityAsset _image;
		public string id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string image_id = string.Empty;
		public PatternLayer() { }
		public PatternLayer(RakshaRoot root) : base(root) { }

		[JsonFx.Json.JsonIgnore]
		public UnityAsset image
		{
			get
			{
				if (_IsPropertyDirty(_image, image_id))
				{
					_image = GetDb<GameConfig>().GetUnityAssetById(image_id);
				}
				return _image;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PatternLayerFields.IdKey: id = _input.ReadString(); break;
				case (int)PatternLayerFields.Image_idKey: image_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// id is written even when empty, whereas image_id is left out when it is null or
			// empty.
			_output.Write((uint)PatternLayerFields.IdKey, id);
			if(!string.IsNullOrEmpty(image_id))	{ _output.Write((uint)PatternLayerFields.Image_idKey, image_id); }
		}
	}
}
