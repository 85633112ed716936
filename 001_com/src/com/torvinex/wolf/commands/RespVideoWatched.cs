/*
 * Carries one reward id string under key 1. ReadKey stores it and skips any other key, and Write
 * leaves it out when it is null or empty.
 */
using raksha;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RespVideoWatched : ProtoItem
	{
		[DefaultValue("")]
		public string rewardId = string.Empty;

		public RespVideoWatched()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					rewardId = _input.ReadString();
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
			// A field that is left out reads back as string.Empty, which is the field's initial
			// value.
			if (!string.IsNullOrEmpty(rewardId))
			{
				_output.Write(1u, rewardId);
			}
		}
	}
}
