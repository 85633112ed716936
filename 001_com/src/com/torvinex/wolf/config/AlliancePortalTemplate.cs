/*
 * Describes one alliance portal level: an id, a level number, a banner id resolved lazily from
 * GameConfig, and a list of troop donation entries. All of these are round-tripped through keyed
 * proto fields 1–4.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AlliancePortalTemplate : RakshaItem
	{
		private BannerTemplate _banner;
		
		public string id = string.Empty;
		
		[DefaultValue(0L)]
		public uint portalLevel = 0;
		
		[DefaultValue("")]
		public string banner_id = string.Empty;
		
		public TroopDonationTemplate[] troops = new TroopDonationTemplate[0];
		
		[JsonIgnore] public BannerTemplate banner {
			get { if(_IsPropertyDirty(_banner, banner_id)) _banner = GetDb<GameConfig>().GetBannerById(banner_id); return _banner; }
		}


		public AlliancePortalTemplate()
		{
		}
		
		public AlliancePortalTemplate( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: id = _input.ReadString(); break;
			case 2: portalLevel = _input.ReadUint(); break;
			case 3: banner_id = _input.ReadString(); break;
			case 4: troops = (TroopDonationTemplate[])_input.ReadObjects( typeof(TroopDonationTemplate) ); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// Unlike the other fields, id is written even when empty, while a portalLevel of 0 and
			// an empty banner_id are left out.
			_output.Write( 1, id );
			if ( portalLevel != 0 ) _output.Write( 2, portalLevel );
			if ( !String.IsNullOrEmpty( banner_id ) ) _output.Write( 3, banner_id );
			// An empty array is still passed to Write; only a null array is skipped.
			if ( troops != null ) _output.Write( 4, troops );
		}
	}
}
