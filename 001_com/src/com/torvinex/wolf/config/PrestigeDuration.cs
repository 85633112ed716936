/*
 * Pairs a prestige count with a list of EnvironmentSeconds entries, both read and written by field
 * key.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PrestigeDuration : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public uint prestigeCount;
		public EnvironmentSeconds[] timeToPrestigeInSeconds = new EnvironmentSeconds[0];
		public PrestigeDuration() { }
		public PrestigeDuration(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PrestigeDurationFields.PrestigeCountKey: prestigeCount = _input.ReadUint(); break;
				case (int)PrestigeDurationFields.TimeToPrestigeInSecondsKey: timeToPrestigeInSeconds = (EnvironmentSeconds[])_input.ReadObjects(typeof(EnvironmentSeconds)); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(prestigeCount != 0L)	{ _output.Write((uint)PrestigeDurationFields.PrestigeCountKey, prestigeCount); }
			// Only null suppresses the list; the initial empty array is still written.
			if(timeToPrestigeInSeconds != null)	{ _output.Write((uint)PrestigeDurationFields.TimeToPrestigeInSecondsKey, (ProtoItem[])timeToPrestigeInSeconds); }
		}
	}
}
