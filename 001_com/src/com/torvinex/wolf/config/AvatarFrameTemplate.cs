/*
 * Describes an avatar frame: an id, a minimum honor value, and four image and marker assets
 * (normal and large) referenced by id and resolved lazily from GameConfig's UnityAsset lookup.
 * ReadKey and Write map these to proto keys 1–6. Write always emits the id and skips empty asset
 * ids and a zero honor value.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AvatarFrameTemplate : RakshaItem
	{
		/// <summary>
		/// Caches for the four asset properties. They are not serialized, and each is refilled
		/// through GetUnityAssetById when _IsPropertyDirty reports it stale against its id field.
		/// </summary>
		private UnityAsset _image;
		private UnityAsset _marker;
		private UnityAsset _imageLarge;
		private UnityAsset _markerLarge;
		
		public string id = string.Empty;
		
		[DefaultValue("")]
		public string image_id = string.Empty;
		
		/// <summary>
		/// Signed and zero by default; ReadIntZ and WriteZ must stay paired for key 3.
		/// </summary>
		[DefaultValue(0)]
		public int minimumHonor = 0;
		
		[DefaultValue("")]
		public string marker_id = string.Empty;
		
		[DefaultValue("")]
		public string imageLarge_id = string.Empty;
		
		[DefaultValue("")]
		public string markerLarge_id = string.Empty;
		
		[JsonIgnore] public UnityAsset image {
			get { if(_IsPropertyDirty(_image, image_id)) _image = GetDb<GameConfig>().GetUnityAssetById(image_id); return _image; }
		}

		[JsonIgnore] public UnityAsset marker {
			get { if(_IsPropertyDirty(_marker, marker_id)) _marker = GetDb<GameConfig>().GetUnityAssetById(marker_id); return _marker; }
		}

		/// <summary>
		/// The large variants use their own ids and caches, so changing image_id does not affect
		/// imageLarge.
		/// </summary>
		[JsonIgnore] public UnityAsset imageLarge {
			get { if(_IsPropertyDirty(_imageLarge, imageLarge_id)) _imageLarge = GetDb<GameConfig>().GetUnityAssetById(imageLarge_id); return _imageLarge; }
		}

		[JsonIgnore] public UnityAsset markerLarge {
			get { if(_IsPropertyDirty(_markerLarge, markerLarge_id)) _markerLarge = GetDb<GameConfig>().GetUnityAssetById(markerLarge_id); return _markerLarge; }
		}
		
		public AvatarFrameTemplate()
		{
		}
		
		public AvatarFrameTemplate( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: id = _input.ReadString(); break;
			case 2: image_id = _input.ReadString(); break;
			case 3: minimumHonor = _input.ReadIntZ(); break;
			case 4: marker_id = _input.ReadString(); break;
			case 5: imageLarge_id = _input.ReadString(); break;
			case 6: markerLarge_id = _input.ReadString(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// id is written even when empty, unlike the asset ids below it.
			_output.Write( 1, id );
			if ( !String.IsNullOrEmpty( image_id ) ) _output.Write( 2, image_id );
			if ( minimumHonor != 0 ) _output.WriteZ( 3, minimumHonor );
			if ( !String.IsNullOrEmpty( marker_id ) ) _output.Write( 4, marker_id );
			if ( !String.IsNullOrEmpty( imageLarge_id ) ) _output.Write( 5, imageLarge_id );
			if ( !String.IsNullOrEmpty( markerLarge_id ) ) _output.Write( 6, markerLarge_id );
		}
	}
}
