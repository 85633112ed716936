/*
 * Reports a troop donation: a nested TroopDonationTO (key 1), a targetClide string (key 2) and a
 * PersonalFlag (key 3). ReadKey casts each nested object from ReadObject and skips unknown keys.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class TroopDonationNotificationTO : ProtoItem
	{
		[DefaultValue(null)]
		public TroopDonationTO donation;

		public string targetClide = string.Empty;

		[DefaultValue(null)]
		public PersonalFlag playerFlag;

		public TroopDonationNotificationTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					donation = (TroopDonationTO)_input.ReadObject(typeof(TroopDonationTO));
					break;
				}
				case 2:
				{
					targetClide = _input.ReadString();
					break;
				}
				case 3:
				{
					playerFlag = (PersonalFlag)_input.ReadObject(typeof(PersonalFlag));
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
			if (donation != null)
			{
				_output.Write(1u, donation);
			}
			// targetClide is written on every call with no empty check, while the two object
			// fields are written only when they are not null.
			_output.Write(2u, targetClide);
			if (playerFlag != null)
			{
				_output.Write(3u, playerFlag);
			}
		}
	}
}
