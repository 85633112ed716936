/*
 * Requests the village layout for a given snapshot timestamp and clide. The caller sets both
 * public fields before the command runs.
 */
using System;
using com.torvinex.wolf.commands;
using DateTime = System.DateTime;

namespace comms
{
	public class FetchVillageLayoutCommand : WolfServiceCommand
	{
		public long snapshotTimestamp;
		public string clide;

		protected override void Execute(WolfServiceReq req)
		{
			req.type = ReqRepType.FetchVillageLayout;

			req.fetchVillageLayout = new ReqFetchVillageLayout
			{
				snapshotTimestamp = this.snapshotTimestamp,
				clide = this.clide
			};
		}
	}
}
