/*
 * Names one feedback layer by id, the type GetFeedbackLayerById returns for FeedbackItem; the id
 * is read from key 1 and written only when non-empty, so an empty id produces an empty object.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FeedbackLayer : RakshaItem
	{
		[DefaultValue("")]
		public System.String id = System.String.Empty;
		
		public FeedbackLayer()
			: base()
		{
		}
		
		public FeedbackLayer(RakshaRoot root)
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
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!String.IsNullOrEmpty(id)){ _output.Write(1, id); }
		}
	}
}
