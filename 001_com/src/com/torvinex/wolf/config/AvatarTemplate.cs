/*
 * Describes a selectable avatar: an id, an image asset id resolved lazily through GameConfig, and
 * hidden and female flags. All four are round-tripped through proto keys 1–4.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AvatarTemplate : RakshaItem
	{
		private UnityAsset _image;
		
		public string id = string.Empty;
		
		[DefaultValue("")]
		public string image_id = string.Empty;
		
		[DefaultValue(false)]
		public bool hidden = false;
		
		[DefaultValue(false)]
		public bool female = false;
		
		[JsonIgnore] public UnityAsset image {
			// Re-resolves the asset only when _IsPropertyDirty reports the cache stale against
			// image_id; otherwise it returns the cached object.
			get { if(_IsPropertyDirty(_image, image_id)) _image = GetDb<GameConfig>().GetUnityAssetById(image_id); return _image; }
		}

		public AvatarTemplate()
		{
		}
		
		public AvatarTemplate( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: id = _input.ReadString(); break;
			case 2: image_id = _input.ReadString(); break;
			case 3: hidden = _input.ReadBool(); break;
			case 4: female = _input.ReadBool(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// id is written even when empty; the two flags are written only when true.
			_output.Write( 1, id );
			if ( !String.IsNullOrEmpty( image_id ) ) _output.Write( 2, image_id );
			if ( hidden ) _output.Write( 3, hidden );
			if ( female ) _output.Write( 4, female );
		}
	}
}
