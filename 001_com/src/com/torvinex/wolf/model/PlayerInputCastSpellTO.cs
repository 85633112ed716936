using raksha;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Spell cast input. Every field except rarityId is always written; an empty rarityId is left
	/// out.
	/// </summary>
	public class PlayerInputCastSpellTO : ProtoItem
	{
		public int x;
		public int y;
		public string spellConfigId = string.Empty;
		public int spellLevel;
		[DefaultValueAttribute("")]
		public string rarityId = string.Empty;

		public PlayerInputCastSpellTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				x = _input.ReadInt();
				return;
			case 2:
				y = _input.ReadInt();
				return;
			case 3:
				spellConfigId = _input.ReadString();
				return;
			case 4:
				spellLevel = _input.ReadInt();
				return;
			case 5:
				rarityId = _input.ReadString();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, x);
			_output.Write(2, y);
			_output.Write(3, spellConfigId);
			_output.Write(4, spellLevel);
			if(!string.IsNullOrEmpty(rarityId)) _output.Write(5, rarityId);
		}
	}
}
