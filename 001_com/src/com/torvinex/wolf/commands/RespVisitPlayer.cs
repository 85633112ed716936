/*
 * Pairs a PlayerTO under key 1 with a flag for an existing alliance recruitment message under key
 * 2. ReadKey decodes each key, and Write emits only values that are not at their defaults.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.model;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RespVisitPlayer : ProtoItem
	{
		[DefaultValue(null)]
		public PlayerTO player;

		[DefaultValue(false)]
		public bool allianceRecruitmentMessageExists;

		public RespVisitPlayer()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					player = (PlayerTO)_input.ReadObject(typeof(PlayerTO));
					break;
				}
				case 2:
				{
					allianceRecruitmentMessageExists = _input.ReadBool();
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
			if (player != null)
			{
				_output.Write(1u, player);
			}
			// False is never written, so a reader sees the default false whenever key 2 is absent.
			if (allianceRecruitmentMessageExists)
			{
				_output.Write(2u, allianceRecruitmentMessageExists);
			}
		}
	}
}
