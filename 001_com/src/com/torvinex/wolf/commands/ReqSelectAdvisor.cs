//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Advisor selection. The titan ID is always written as key 1, including when it is empty.
	/// </summary>
	public class ReqSelectAdvisor
		 : ProtoItem
	{
		public string titanId = string.Empty;
		
		public ReqSelectAdvisor()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.titanId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.titanId);
		}
	}
}
