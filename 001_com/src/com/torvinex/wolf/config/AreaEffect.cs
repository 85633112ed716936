/*
 * Configures an effect applied over a range: the effect templates to apply, the range, which
 * target kinds and flags qualify, how often it updates, and two behaviour booleans. The effect ids
 * resolve lazily to EffectTemplate objects through GameConfig. ReadKey and Write map each field to
 * proto keys 1–9, converting the AbilityTargets enum array to and from uints.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AreaEffect : RakshaItem
	{
		private EffectTemplate[] _effect;
		
		public string[] effect_id = new string[0];
		
		[DefaultValue(0f)]
		public float range = 0f;
		
		public AbilityTargets[] targets = new AbilityTargets[0];
		
		public string[] targetableFlags = new string[0];
		
		public string[] notTargetableFlags = new string[0];
		
		[DefaultValue(0.25f)]
		public float updateFrequency = 0.25f;
		
		[DefaultValue(AreaEffectUpdateType.TimeFrequency)]
		public AreaEffectUpdateType updateType = AreaEffectUpdateType.TimeFrequency;
		
		[DefaultValue(false)]
		public bool canBeConfused = false;
		
		[DefaultValue(false)]
		public bool checkForBusy = false;
		
		/// <summary>
		/// Looked up once, on first access while the cache is null, with the whole effect_id array
		/// in one GetEffectsList call.
		/// </summary>
		[JsonIgnore] public EffectTemplate[] effect {
			get { if( _effect == null ) _effect = GetDb<GameConfig>().GetEffectsList( effect_id ); return _effect; }
		}

		public AreaEffect()
		{
		}
		
		public AreaEffect( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: effect_id = _input.ReadStrings(); break;
			case 2: range = _input.ReadFloat(); break;
			case 3:
				// Each uint is cast back to AbilityTargets at the same index, so element order
				// matches the stream; running the loop in reverse does not change the result.
				uint[] x1 = _input.ReadUints();
				targets = new AbilityTargets[x1.Length];
				for( int i = targets.Length - 1; i >= 0; --i )
				{
					targets[i] = (AbilityTargets)x1[i];
				}
				break;
			case 4: targetableFlags = _input.ReadStrings(); break;
			case 5: notTargetableFlags = _input.ReadStrings(); break;
			case 6: updateFrequency = _input.ReadFloat(); break;
			case 7: updateType = (AreaEffectUpdateType)_input.ReadUint(); break;
			case 8: canBeConfused = _input.ReadBool(); break;
			case 9: checkForBusy = _input.ReadBool(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			_output.Write( 1, effect_id );
			if ( range != 0 ) _output.Write( 2, range );
			if ( targets != null && targets.Length > 0 )
			{
				// Each target goes out as its own key-3 uint, one write per element; an empty or
				// null array writes nothing.
				for( int i = 0, n = targets.Length; i < n; ++i )
				{
					_output.Write( 3, (uint)targets[i] );
				}
			}
			_output.Write( 4, targetableFlags );
			_output.Write( 5, notTargetableFlags );
			// This is an exact float comparison with the 0.25 default, so any other value, even
			// one very close, is written.
			if ( updateFrequency != 0.25f ) _output.Write( 6, updateFrequency );
			if ( updateType != AreaEffectUpdateType.TimeFrequency ) _output.Write( 7, (uint)updateType );
			if ( canBeConfused ) _output.Write( 8, canBeConfused );
			if ( checkForBusy ) _output.Write( 9, checkForBusy );
		}
	}
}
