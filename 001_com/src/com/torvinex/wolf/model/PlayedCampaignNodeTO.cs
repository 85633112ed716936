using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Result of one campaign node. nodeId and completed are always written; the rest only when
	/// set.
	/// </summary>
	public class PlayedCampaignNodeTO : ProtoItem
	{
		public string nodeId = string.Empty;
		[DefaultValueAttribute(0)]
		public int destruction = 0;
		public bool completed;
		[DefaultValueAttribute("")]
		public string battleId = string.Empty;
		public Resource[] raided = new Resource[0];

		public PlayedCampaignNodeTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				nodeId = _input.ReadString();
				return;
			case 2:
				destruction = _input.ReadInt();
				return;
			case 3:
				completed = _input.ReadBool();
				return;
			case 4:
				battleId = _input.ReadString();
				return;
			case 5:
				raided = (Resource[]) _input.ReadObjects(typeof(Resource));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, nodeId);
			if(destruction != 0) _output.Write(2, destruction);
			// completed is written even when false.
			_output.Write(3, completed);
			if(!string.IsNullOrEmpty(battleId)) _output.Write(4, battleId);
			if(raided != null) _output.Write(5, raided);
		}
	}
}
