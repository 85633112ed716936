/*
 * Holds a story id and serializes it under key 37 after the BaseAction fields. The shared _rwself
 * flag makes Write and ReadKey handle the outer pass and the nested field pass in turn.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class ShowNewsFeedStoryAction : BaseAction
	{
		public ShowNewsFeedStoryAction()
			: base()
		{
		}
		
		public ShowNewsFeedStoryAction(RakshaRoot root)
			: base(root)
		{
		}
	
		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string storyId = string.Empty;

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
				_output.Write(37, this);
				_rwself = false;
				return;
			}
	
		    // A null storyId and an empty one both write nothing, so either one reads back as
		    // string.Empty.
		    if (String.IsNullOrEmpty(storyId) == false)
		    {
				_output.Write(1, storyId);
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
				        storyId = _input.ReadString();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 37)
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
