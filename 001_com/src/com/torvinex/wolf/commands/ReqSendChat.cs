//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message for sending a chat: a message text and a scope that are always written, an
	/// optional contest id and target clide, and an array of BaseAction entries, on keys 1 to 5.
	/// </summary>
	public class ReqSendChat
		 : ProtoItem
	{
		/// <summary>
		/// The scope starts as the enum's zero value; Write sends it as UInt32 on key 2 even when
		/// it is zero.
		/// </summary>
		public com.torvinex.wolf.model.ChatTO.Scope scope = (com.torvinex.wolf.model.ChatTO.Scope) 0;
		public string message = string.Empty;
		[System.ComponentModel.DefaultValue("")] 
		public string contestId = string.Empty;
		[System.ComponentModel.DefaultValue("")] 
		public string targetClide = string.Empty;
		public com.torvinex.wolf.config.BaseAction[] actions = new com.torvinex.wolf.config.BaseAction[]{};
		
		public ReqSendChat()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.message = _input.ReadString();
					break;
				case 2:
					this.scope = (com.torvinex.wolf.model.ChatTO.Scope)(int)_input.ReadUint();
					break;
				case 3:
					this.contestId = _input.ReadString();
					break;
				case 4:
					this.targetClide = _input.ReadString();
					break;
				case 5:
					// The actions array is read with ReadObjects, which is given
					// BaseAction.ReadAndCreate as the factory for each element, and the result is
					// cast to BaseAction[].
					this.actions = (com.torvinex.wolf.config.BaseAction[])_input.ReadObjects(typeof(com.torvinex.wolf.config.BaseAction), com.torvinex.wolf.config.BaseAction.ReadAndCreate);
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.message);
			_output.Write(2, (UInt32)this.scope);
			if (!string.IsNullOrEmpty(this.contestId))
			{
				_output.Write(3, this.contestId);
			}
			if (!string.IsNullOrEmpty(this.targetClide))
			{
				_output.Write(4, this.targetClide);
			}
			// Only null skips key 5; an empty array, which is the field's initial value, is still
			// handed to Write.
			if (this.actions != null)
			{
				_output.Write(5, this.actions);
			}
		}
	}
}
