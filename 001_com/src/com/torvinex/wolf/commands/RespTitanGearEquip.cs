/*
 * Response with no fields: ReadKey skips every incoming key, and Write emits nothing.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
	public class RespTitanGearEquip : ProtoItem
	{
		public RespTitanGearEquip()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			_input.Skip();
		}

		public override void Write(ProtoOutput _output)
		{
		}
	}
}
