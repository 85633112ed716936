//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message holding an array of TimelineStatusTO entries under key 2, read with
	/// ReadObjects and written whenever the array is not null.
	/// </summary>
	public class ReqSetInAppPurchaseTimelines
		 : ProtoItem
	{
		public com.torvinex.wolf.model.TimelineStatusTO[] timers = new com.torvinex.wolf.model.TimelineStatusTO[]{};
		
		public ReqSetInAppPurchaseTimelines()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 2:
					// ReadObjects receives only the element type here, with no factory, and its
					// result is cast to TimelineStatusTO[].
					this.timers = (com.torvinex.wolf.model.TimelineStatusTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.TimelineStatusTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// An empty array still reaches Write; only null leaves key 2 out.
			if (this.timers != null)
			{
				_output.Write(2, this.timers);
			}
		}
	}
}
