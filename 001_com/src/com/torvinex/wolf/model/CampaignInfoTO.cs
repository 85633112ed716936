/*
 * Wraps an array of played campaign groups under key 1. ReadKey reads only that key and skips the
 * rest, and Write leaves the array out only when it is null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class CampaignInfoTO : ProtoItem
	{
		public PlayedCampaignGroupTO[] campaignGroups = new PlayedCampaignGroupTO[0];

		public CampaignInfoTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			if (_key != 1) {
				_input.Skip ();
			} else {
				campaignGroups = (PlayedCampaignGroupTO[])_input.ReadObjects (typeof(PlayedCampaignGroupTO));
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (campaignGroups != null) {
				_output.Write (1, campaignGroups);
			}
		}
	}
}
