using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Building placement input. All three fields are always written.
	/// </summary>
	public class PlayerInputDeployBuildingTO : ProtoItem
	{
		public int x;
		public int y;
		public string buildingConfigId = string.Empty;

		public PlayerInputDeployBuildingTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				x = _input.ReadInt();
				return;
			case 2:
				y = _input.ReadInt();
				return;
			case 3:
				buildingConfigId = _input.ReadString();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, x);
			_output.Write(2, y);
			_output.Write(3, buildingConfigId);
		}
	}
}
