/*
 * Announces a troop donation request under keys 1 to 6: clide, player name, portal level, comment,
 * an array of TroopDonationTO and a PersonalFlag. ReadKey decodes each key into its field and
 * skips the rest. Write leaves out empty strings, a zero level and null objects.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class TroopDonationReqNotificationTO : ProtoItem
	{
		[DefaultValue("")]
		public string clide = string.Empty;

		[DefaultValue("")]
		public string playerName = string.Empty;

		[DefaultValue(0)]
		public int portalLevel;

		[DefaultValue("")]
		public string comment = string.Empty;

		/// <summary>
		/// Starts as an empty array, so an instance that receives no key 5 still has a non-null
		/// donations value, and Write passes it on.
		/// </summary>
		public TroopDonationTO[] donations = new TroopDonationTO[0];

		[DefaultValue(null)]
		public PersonalFlag playerFlag;

		public TroopDonationReqNotificationTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					clide = _input.ReadString();
					break;
				}
				case 2:
				{
					playerName = _input.ReadString();
					break;
				}
				case 3:
				{
					portalLevel = _input.ReadInt();
					break;
				}
				case 4:
				{
					comment = _input.ReadString();
					break;
				}
				case 5:
				{
					// Unlike RewardTO's array, these elements are read by type alone, with no
					// factory lambda.
					donations = (TroopDonationTO[])_input.ReadObjects(typeof(TroopDonationTO));
					break;
				}
				case 6:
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
			if (!string.IsNullOrEmpty(clide))
			{
				_output.Write(1u, clide);
			}
			if (!string.IsNullOrEmpty(playerName))
			{
				_output.Write(2u, playerName);
			}
			if (portalLevel != 0)
			{
				// A level of 0 is not sent and reads back as the default 0.
				_output.Write(3u, portalLevel);
			}
			if (!string.IsNullOrEmpty(comment))
			{
				_output.Write(4u, comment);
			}
			if (donations != null)
			{
				_output.Write(5u, donations);
			}
			if (playerFlag != null)
			{
				_output.Write(6u, playerFlag);
			}
		}
	}
}
