/*
 * Carries a single long shield expiry under key 1. Write leaves it out when it is zero, and
 * ReadKey skips any other key.
 */
using raksha;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class ShieldChangeTO : ProtoItem
	{
		[DefaultValue(0L)]
		public long shieldExpiry;

		public ShieldChangeTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					shieldExpiry = _input.ReadLong();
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
			// A zero expiry is therefore not sent and reads back as the field's default of 0.
			if (shieldExpiry != 0L)
			{
				_output.Write(1u, shieldExpiry);
			}
		}
	}
}
