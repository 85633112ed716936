/*
 * Holds a range, a set of AbilityTargets and two flag lists, serialized under proto keys 1–4. The
 * layout matches the one AreaEffect uses for these same fields at keys 2–5.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AverageHealthEffect : RakshaItem
	{
		[DefaultValue(0f)]
		public float range = 0f;
		
		public AbilityTargets[] targets = new AbilityTargets[0];
		
		public string[] targetableFlags = new string[0];
		
		public string[] notTargetableFlags = new string[0];
		
		public AverageHealthEffect()
		{
		}
		
		public AverageHealthEffect( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: range = _input.ReadFloat(); break;
			case 2:
				// Each uint read for key 2 is cast back to AbilityTargets at the same index.
				uint[] x1 = _input.ReadUints();
				targets = new AbilityTargets[x1.Length];
				for( int i = targets.Length - 1; i >= 0; --i )
				{
					targets[i] = (AbilityTargets)x1[i];
				}
				break;
			case 3: targetableFlags = _input.ReadStrings(); break;
			case 4: notTargetableFlags = _input.ReadStrings(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			if ( range != 0 ) _output.Write( 1, range );
			// One key-2 uint is written per target; a null or empty targets array writes no key 2
			// at all.
			if ( targets != null && targets.Length > 0 )
			{
				for( int i = 0, n = targets.Length; i < n; ++i )
				{
					_output.Write( 2, (uint)targets[i] );
				}
			}
			_output.Write( 3, targetableFlags );
			_output.Write( 4, notTargetableFlags );
		}
	}
}
