/*
 * Carries an alliance id and a role string as fields 1 and 2. ReadKey fills them from a
 * ProtoInput, and Write sends them to a ProtoOutput.
 */
using raksha;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RespSyncAllianceMembership : ProtoItem
	{
		[DefaultValue("")]
		public string allianceId = string.Empty;

		[DefaultValue("")]
		public string role = string.Empty;

		public RespSyncAllianceMembership()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					allianceId = _input.ReadString();
					break;
				}
				case 2:
				{
					role = _input.ReadString();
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
			// Empty strings are left out of the output, so a reader that gets no key keeps the
			// string.Empty initial values.
			if (!string.IsNullOrEmpty(allianceId))
			{
				_output.Write(1u, allianceId);
			}
			if (!string.IsNullOrEmpty(role))
			{
				_output.Write(2u, role);
			}
		}
	}
}
