/*
 * Carries a list of preference strings, read and written under one key.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PreferenceEffect : RakshaItem
	{
		public string[] preferences = new string[0];
		public PreferenceEffect() { }
		public PreferenceEffect(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PreferenceEffectFields.PreferencesKey: preferences = _input.ReadStrings(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Written with no guard, so even an empty list is emitted.
			_output.Write((uint)PreferenceEffectFields.PreferencesKey, preferences);
		}
	}
}
