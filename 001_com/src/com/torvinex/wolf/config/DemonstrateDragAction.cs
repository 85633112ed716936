/*
 * Describes a drag demonstration through two DragPoint ends and a sprite id, and serializes them
 * through the raksha proto stream. Write emits the base fields, then a nested object under key 40
 * holding start, finish and sprite_id. ReadKey mirrors this using the same _rwself flag. The
 * sprite property turns sprite_id into a ScalingSprite from GameConfig on demand.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class DemonstrateDragAction : BaseAction
	{
		public DemonstrateDragAction()
			: base()
		{
		}
		
		public DemonstrateDragAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private ScalingSprite _sprite = null;
	
		[JsonIgnore]
		public ScalingSprite sprite
		{
			get
			{
				// Looks the sprite up again in GameConfig only when _IsPropertyDirty reports the
				// cached object as stale for the current sprite_id. Otherwise it returns the
				// cached ScalingSprite.
				if (_IsPropertyDirty(_sprite, sprite_id))
				{
					_sprite = GetDb<GameConfig>().GetScalingSpriteById(sprite_id);
				}
				return _sprite;
			}
		}

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string sprite_id = string.Empty;

		[System.ComponentModel.DefaultValue (null)]
		public DragPoint start = null;

		[System.ComponentModel.DefaultValue (null)]
		public DragPoint finish = null;

        //##GENSTART.MEMBERS
        //##GENEND.MEMBERS

        private bool _rwself = false;

		public override void Write(ProtoOutput _output)
		{
			if (_rwself == false)
			{
				//##GENSTART.WRITEBASE
				base.Write(_output);
				//##GENEND.WRITEBASE
				_rwself = true;
				_output.Write(40, this);
				_rwself = false;
				return;
			}
	
			// A null point writes no key, so a reader keeps its null initializer. For example, a
			// drag with only finish set writes key 2, plus key 3 if a sprite id is present.
			if (start != null)
			{
			    _output.Write(1, start);
			}
			if (finish != null)
			{
			    _output.Write(2, finish);
			}
		    if (String.IsNullOrEmpty(sprite_id) == false)
		    {
				_output.Write(3, sprite_id);
		    }

	        //##GENSTART.OBJECTWRITE
	        //##GENEND.OBJECTWRITE
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself == true)
			{
				switch (_key)
				{
				    case 1:
				        // Each point is built by DragPoint.ReadAndCreate from the data under its
				        // key.
				        start = DragPoint.ReadAndCreate(_input);
				        break;
				    case 2:
				        finish = DragPoint.ReadAndCreate(_input);
				        break;
				    case 3:
				        sprite_id = _input.ReadString();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 40)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
				return;
			}

			base.ReadKey(_key, _input);
		}
	}
}
