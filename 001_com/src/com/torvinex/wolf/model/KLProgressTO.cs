using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// League progress list plus optional fixtures.
	/// </summary>
	public class KLProgressTO : ProtoItem
	{
		public KLProgressItemTO[] klProgressItems = new KLProgressItemTO[0];
		[DefaultValueAttribute((object)null)]
		public FixturesTO fixtures = null;

		public KLProgressTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				klProgressItems = (KLProgressItemTO[]) _input.ReadObjects(typeof(KLProgressItemTO));
				return;
			case 2:
				fixtures = (FixturesTO) _input.ReadObject(typeof(FixturesTO));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Only a null list is left out; an empty list is written.
			if(klProgressItems != null) _output.Write(1, klProgressItems);
			if(fixtures != null) _output.Write(2, fixtures);
		}
	}
}
