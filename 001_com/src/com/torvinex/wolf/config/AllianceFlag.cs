/*
 * Holds an alliance flag as three string ids (background colour, foreground colour and emblem)
 * that are read from and written to a keyed proto stream. Each id is resolved to its GameConfig
 * entry lazily, when its property is read.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AllianceFlag : RakshaItem
	{
		private FlagColour _background;
		private FlagColour _foreground;
		private EmblemLayer _emblem;
		
		[DefaultValue("")]
		public string background_id = string.Empty;
		
		[DefaultValue("")]
		public string foreground_id = string.Empty;
		
		[DefaultValue("")]
		public string emblem_id = string.Empty;
		
		/// <summary>
		/// Re-resolves through GameConfig only when _IsPropertyDirty reports the cached value out
		/// of step with background_id, so repeated reads reuse the cached object. The foreground
		/// and emblem properties follow the same pattern.
		/// </summary>
		[JsonIgnore] public FlagColour background {
			get { if(_IsPropertyDirty(_background, background_id)) _background = GetDb<GameConfig>().GetFlagColourById(background_id); return _background; }
		}
		
		[JsonIgnore] public FlagColour foreground {
			get { if(_IsPropertyDirty(_foreground, foreground_id)) _foreground = GetDb<GameConfig>().GetFlagColourById(foreground_id); return _foreground; }
		}

		[JsonIgnore] public EmblemLayer emblem {
			get { if(_IsPropertyDirty(_emblem, emblem_id)) _emblem = GetDb<GameConfig>().GetEmblemById(emblem_id); return _emblem; }
		}


		public AllianceFlag()
		{
		}
		
		public AllianceFlag( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: background_id = _input.ReadString(); break;
			case 2: foreground_id = _input.ReadString(); break;
			case 3: emblem_id = _input.ReadString(); break;
			default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Empty ids are left out, so a reader keeps its string.Empty initializer for them.
		/// </summary>
		public override void Write( ProtoOutput _output )
		{
			if ( !String.IsNullOrEmpty( background_id ) ) _output.Write( 1, background_id );
			if ( !String.IsNullOrEmpty( foreground_id ) ) _output.Write( 2, foreground_id );
			if ( !String.IsNullOrEmpty( emblem_id ) ) _output.Write( 3, emblem_id );
		}
	}
}
