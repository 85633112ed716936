/*
 * Describes one player action at a given simulation tick: a Type tag, the tick number, two
 * optional seeds and up to five nested payload objects under keys 10 to 14. Type and tickNumber
 * are always written, the seeds only when non-zero, and each payload only when non-null.
 */
using System;
using raksha;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	public class PlayerInputTO : ProtoItem
	{
		/// <summary>
		/// Values are read as unsigned numbers and cast without a range check, so a number above 12
		/// yields an undefined Type rather than an error.
		/// </summary>
		public enum Type : int
		{
			Unknown = 0,
			DeploySquad = 1,
			DeployBuilding = 2,
			CastSpell = 3,
			Ended = 4,
			Camera = 5,
			CommandUnit = 6,
			Unused7 = 7,
			Unused8 = 8,
			Unused9 = 9,
			Unused10 = 10,
			Unused11 = 11,
			Unused12 = 12,
		}
		
		public Type type;
		public uint tickNumber;
		[DefaultValueAttribute(0)]
		public int seedAtTick = 0;
		[DefaultValueAttribute(0)]
		public int seed2AtTick = 0;
		[DefaultValueAttribute((object)null)]
		public PlayerInputDeploySquadTO deploySquad = null;
		[DefaultValueAttribute((object)null)]
		public PlayerInputDeployBuildingTO deployBuilding = null;
		[DefaultValueAttribute((object)null)]
		public PlayerInputCastSpellTO castSpell = null;
		[DefaultValueAttribute((object)null)]
		public PlayerInputCameraTO camera = null;
		[DefaultValueAttribute((object)null)]
		public PlayerInputCommandUnitTO commandUnit = null;

		public PlayerInputTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				type = (Type) _input.ReadUint();
				return;
			case 2:
				tickNumber = _input.ReadUint();
				return;
			case 3:
				seedAtTick = _input.ReadInt();
				return;
			case 4:
				seed2AtTick = _input.ReadInt();
				return;
			// Keys 5 to 9 have no field here, so they fall to the default branch along with any
			// other unknown key.
			case 10:
				deploySquad = (PlayerInputDeploySquadTO) _input.ReadObject(typeof(PlayerInputDeploySquadTO));
				return;
			case 11:
				deployBuilding = (PlayerInputDeployBuildingTO) _input.ReadObject(typeof(PlayerInputDeployBuildingTO));
				return;
			case 12:
				castSpell = (PlayerInputCastSpellTO) _input.ReadObject(typeof(PlayerInputCastSpellTO));
				return;
			case 13:
				camera = (PlayerInputCameraTO) _input.ReadObject(typeof(PlayerInputCameraTO));
				return;
			case 14:
				commandUnit = (PlayerInputCommandUnitTO) _input.ReadObject(typeof(PlayerInputCommandUnitTO));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint)type);
			_output.Write(2, tickNumber);
			if(seedAtTick != 0) _output.Write(3, seedAtTick);
			if(seed2AtTick != 0) _output.Write(4, seed2AtTick);
			// Write does not compare type against the payloads and emits every non-null payload.
			// The code that fills this object decides which payload goes with which type.
			if(deploySquad != null) _output.Write(10, deploySquad);
			if(deployBuilding != null) _output.Write(11, deployBuilding);
			if(castSpell != null) _output.Write(12, castSpell);
			if(camera != null) _output.Write(13, camera);
			if(commandUnit != null) _output.Write(14, commandUnit);
		}
	}
}
