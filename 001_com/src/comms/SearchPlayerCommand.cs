/*
 * Builds a player-search request from a search term, adding an offset and count only when the
 * paginateFindPlayer flag is on. Request fills a new command and runs it directly with the
 * caller's response and offline callbacks instead of enqueueing it.
 */
using System;
using com.torvinex.wolf.commands;

namespace comms
{
	public class SearchPlayerCommand : WolfServiceCommand
	{
		string searchTerm;
		int offset;
		int count;

		public SearchPlayerCommand()
		{
		}

		public static void Request(string searchTerm, int offset, int count, Action<WolfServiceResp> onResponse, Action onOffline)
		{
			SearchPlayerCommand command = new SearchPlayerCommand ();
			command.searchTerm = searchTerm;
			command.offset = offset;
			command.count = count;

			command.Execute (onResponse, onOffline);
		}

		protected override void Execute (WolfServiceReq req)
		{
			req.findPlayer = new ReqFindPlayer ();
			req.findPlayer.searchTerm = searchTerm;

			// Only respond to requests if server could implement paginate finding.
			if (FeatureFlags.CheckFlag ("paginateFindPlayer", false)) {
				// With the flag off, offset and count are dropped and the request carries only the
				// term.
				req.findPlayer.offset = offset;
				req.findPlayer.count = count;
			}
		}
	}
}
