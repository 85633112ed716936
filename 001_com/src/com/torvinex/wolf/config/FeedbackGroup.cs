/*
 * Groups FeedbackItem entries under an id: ReadKey reads key 1 as the id and key 2 as the item
 * array, and Write emits the id only when it is non-empty.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FeedbackGroup : RakshaItem
	{
		[DefaultValue("")]
		public System.String id = System.String.Empty;
		
		public FeedbackItem[] feedbacks = new FeedbackItem[0];
		
		public FeedbackGroup()
			: base()
		{
		}
		
		public FeedbackGroup(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						id = _input.ReadString();
						break;
					case 2:
						feedbacks = (FeedbackItem[])_input.ReadObjects(typeof(FeedbackItem));
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!String.IsNullOrEmpty(id)){ _output.Write(1, id); }
			// A non-null but empty feedbacks array is still written.
			if (feedbacks != null){ _output.Write(2, feedbacks); }
		}
	}
}
