using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Perk list message. Only a null array is left out.
	/// </summary>
	public class PerkCollectionTO : ProtoItem
	{
		public PerkTO[] items = new PerkTO[0];

		public PerkCollectionTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				items = (PerkTO[]) _input.ReadObjects(typeof(PerkTO));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(items != null) _output.Write(1, items);
		}
	}
}
