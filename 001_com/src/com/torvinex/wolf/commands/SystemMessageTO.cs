/*
 * Carries a message with a language key (1), fallback text (2), a long expiry (3) and a Scope (4).
 * ReadKey maps keys to fields and skips any others. Write emits each field only when it is
 * non-empty or non-zero.
 */
using raksha;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class SystemMessageTO : ProtoItem
	{
		[DefaultValue(0L)]
		public long expiry;

		[DefaultValue(Scope.Prompt)]
		public Scope scope = Scope.Prompt;

		[DefaultValue("")]
		public string langKey = string.Empty;

		[DefaultValue("")]
		public string fallbackText = string.Empty;

		public SystemMessageTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					langKey = _input.ReadString();
					break;
				}
				case 2:
				{
					fallbackText = _input.ReadString();
					break;
				}
				case 3:
				{
					expiry = _input.ReadLong();
					break;
				}
				case 4:
				{
					// The unsigned wire value is cast through int to Scope, so 1 yields Toast.
					scope = (Scope)(int)_input.ReadUint();
					break;
				}
				default:
				{
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(langKey))
			{
				_output.Write(1u, langKey);
			}
			if (!string.IsNullOrEmpty(fallbackText))
			{
				_output.Write(2u, fallbackText);
			}
			if (expiry != 0L)
			{
				_output.Write(3u, expiry);
			}
			// Prompt is 0, so the default scope is never written, and an absent key 4 leaves scope
			// at Prompt.
			if (scope != 0)
			{
				_output.Write(4u, (uint)scope);
			}
		}

		public enum Scope
		{
			Prompt,
			Toast,
			Unused2,
			Unused3,
			Unused4
		}
	}
}
