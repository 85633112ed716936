using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Inventory list message.
	/// </summary>
	public class InventoryCollectionTO : ProtoItem
	{
		public InventoryItemTO[] items = new InventoryItemTO[0];

		public InventoryCollectionTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				items = (InventoryItemTO[]) _input.ReadObjects(typeof(InventoryItemTO));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Only a null items array is left out; an empty array is still written.
			if(items != null) _output.Write(1, items);
		}
	}
}
