using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Played nodes of one campaign group. groupId is always written, even when empty.
	/// </summary>
	public class PlayedCampaignGroupTO : ProtoItem
	{
		public string groupId = string.Empty;
		public PlayedCampaignNodeTO[] playedNodes = new PlayedCampaignNodeTO[0];

		public PlayedCampaignGroupTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				groupId = _input.ReadString();
				return;
			case 2:
				playedNodes = (PlayedCampaignNodeTO[]) _input.ReadObjects(typeof(PlayedCampaignNodeTO));
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, groupId);
			if(playedNodes != null) _output.Write(2, playedNodes);
		}
	}
}
