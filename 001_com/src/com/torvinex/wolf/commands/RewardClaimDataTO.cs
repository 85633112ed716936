/*
 * Describes a claim: an unsigned building id (key 1), a nested Position (key 2) and a long start
 * time (key 3). ReadKey maps each key to its field and skips any others. Write emits each field
 * only when it differs from 0 or null.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RewardClaimDataTO : ProtoItem
	{
		[DefaultValue(0L)]
		public uint buildingId;

		[DefaultValue(null)]
		public Position buildingPosition;

		[DefaultValue(0L)]
		public long startTime;

		public RewardClaimDataTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					buildingId = _input.ReadUint();
					break;
				}
				case 2:
				{
					// Position comes in as a nested object and is cast from ReadObject's result.
					buildingPosition = (Position)_input.ReadObject(typeof(Position));
					break;
				}
				case 3:
				{
					startTime = _input.ReadLong();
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
			if (buildingId != 0u)
			{
				_output.Write(1u, buildingId);
			}
			if (buildingPosition != null)
			{
				_output.Write(2u, buildingPosition);
			}
			if (startTime != 0L)
			{
				_output.Write(3u, startTime);
			}
		}
	}
}
