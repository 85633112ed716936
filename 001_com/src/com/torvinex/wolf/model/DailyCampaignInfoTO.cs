/*
 * Holds the daily campaign state under keys 1 to 5: the current campaign id and node, the last
 * start time, a completion flag and the resources raided from the current node. Write leaves out
 * empty, zero and false values and a null resource array, so each left-out field reads back as its
 * initial value.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.model
{
	public class DailyCampaignInfoTO : ProtoItem
	{
		[DefaultValue(0)]
		public int currentNodeId;
		[DefaultValue(0L)]
		public long lastStartTime;
		[DefaultValue(false)]
		public bool completed;
		[DefaultValue("")]
		public string currentCampaignId = string.Empty;
		public Resource[] raidedFromCurrentNode = new Resource[0];

		public DailyCampaignInfoTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				currentCampaignId = _input.ReadString ();
				break;
			case 2:
				currentNodeId = _input.ReadInt ();
				break;
			case 3:
				lastStartTime = _input.ReadLong ();
				break;
			case 4:
				completed = _input.ReadBool ();
				break;
			case 5:
				raidedFromCurrentNode = (Resource[])_input.ReadObjects (typeof(Resource));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty (currentCampaignId)) {
				_output.Write (1, currentCampaignId);
			}

			if (currentNodeId != 0) {
				_output.Write (2, currentNodeId);
			}

			if (lastStartTime != 0L) {
				_output.Write (3, lastStartTime);
			}

			// Only true is written, so completed reads back as false when key 4 is absent.
			if (completed) {
				_output.Write (4, completed);
			}

			if (raidedFromCurrentNode != null) {
				_output.Write (5, raidedFromCurrentNode);
			}
		}
	}
}
