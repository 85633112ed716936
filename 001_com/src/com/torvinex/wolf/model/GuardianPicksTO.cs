using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Guardian pick list together with its expiry.
	/// </summary>
	public class GuardianPicksTO : ProtoItem
	{
		public GuardianPickTO[] picks = new GuardianPickTO[0];
		public long expiry = 0;

		public GuardianPicksTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				picks = (GuardianPickTO[]) _input.ReadObjects(typeof(GuardianPickTO));
				return;
			case 2:
				expiry = _input.ReadLong();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// An empty array is still written; only a null array is left out. A reader that gets
			// no key 1 keeps the empty array.
			if(picks != null) _output.Write(1, picks);
			// expiry is written even when zero.
			_output.Write(2, expiry);
		}
	}
}
