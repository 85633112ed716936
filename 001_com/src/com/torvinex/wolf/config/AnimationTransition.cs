/*
 * Lists, for one animation name, the animation names it may transition into, stored under proto
 * keys 1 and 2.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AnimationTransition : RakshaItem
	{
		[DefaultValue("")]
		public string animationName = string.Empty;
		
		public string[] validTransitions = new string[0];
		
		public AnimationTransition()
		{
		}
		
		public AnimationTransition( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: animationName = _input.ReadString(); break;
			case 2: validTransitions = _input.ReadStrings(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !String.IsNullOrEmpty( animationName ) ) _output.Write( 1, animationName );
			// validTransitions is passed to Write on every call, while an empty animationName is
			// omitted.
			_output.Write( 2, validTransitions );
		}
	}
}
