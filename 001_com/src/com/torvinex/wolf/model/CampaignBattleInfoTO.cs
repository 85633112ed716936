/*
 * Carries a campaign group id and a node id under keys 1 and 2. Write emits both every time, even
 * when empty, and ReadKey sends every other key to Skip.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class CampaignBattleInfoTO : ProtoItem
	{
		public string campaignGroupId = string.Empty;
		public string campaignNodeId = string.Empty;

		public CampaignBattleInfoTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				campaignGroupId = _input.ReadString ();
				break;
			case 2:
				campaignNodeId = _input.ReadString ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, campaignGroupId);
			_output.Write (2, campaignNodeId);
		}
	}
}
