/*
 * Carries a token string under key 1 and a long expiry under key 2. Write leaves out an empty
 * token and a zero expiry.
 */
using raksha;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RespWatchAccessoryToken : ProtoItem
	{
		[DefaultValue(0L)]
		public long expiry;

		[DefaultValue("")]
		public string token = string.Empty;

		public RespWatchAccessoryToken()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					token = _input.ReadString();
					break;
				}
				case 2:
				{
					// Key order differs from declaration order: expiry is declared first but
					// travels as key 2.
					expiry = _input.ReadLong();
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
			if (!string.IsNullOrEmpty(token))
			{
				_output.Write(1u, token);
			}
			if (expiry != 0L)
			{
				_output.Write(2u, expiry);
			}
		}
	}
}
