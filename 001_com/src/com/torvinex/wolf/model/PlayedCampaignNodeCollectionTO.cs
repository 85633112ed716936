using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Collection of played nodes. Its only key is 2, not 1, and Write uses the same 2.
	/// </summary>
	public class PlayedCampaignNodeCollectionTO : ProtoItem
	{
		public PlayedCampaignNodeTO[] playedNodes = new PlayedCampaignNodeTO[0];

		public PlayedCampaignNodeCollectionTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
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
			if(playedNodes != null) _output.Write(2, playedNodes);
		}
	}
}
