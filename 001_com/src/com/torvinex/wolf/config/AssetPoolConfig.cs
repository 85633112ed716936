/*
 * Stores, for one asset pool id, a high-LOD and a low-LOD size as signed ints. These are
 * serialized under proto keys 1–3, with zero sizes and an empty id omitted.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AssetPoolConfig : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;
		
		[DefaultValue(0)]
		public int sizeHighLOD = 0;
		
		[DefaultValue(0)]
		public int sizeLowLOD = 0;
		
		public AssetPoolConfig()
		{
		}
		
		public AssetPoolConfig( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: id = _input.ReadString(); break;
			// Sizes use the ReadIntZ/WriteZ pair, so a reader must decode them with ReadIntZ to
			// match Write.
			case 2: sizeHighLOD = _input.ReadIntZ(); break;
			case 3: sizeLowLOD = _input.ReadIntZ(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !String.IsNullOrEmpty( id ) ) _output.Write( 1, id );
			if ( sizeHighLOD != 0 ) _output.WriteZ( 2, sizeHighLOD );
			if ( sizeLowLOD != 0 ) _output.WriteZ( 3, sizeLowLOD );
		}
	}
}
