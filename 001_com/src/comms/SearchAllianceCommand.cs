/*
 * Sends an alliance search for a term. Request builds the command and calls Execute with the
 * response and offline callbacks instead of enqueueing it.
 */
using System;
using com.torvinex.wolf.commands;

namespace comms
{
public class SearchAllianceCommand : WolfServiceCommand
{
    private string searchTerm;
    private int offset;
    private int count;

	public SearchAllianceCommand()
	{
	}

    public static void Request(string searchTerm, int offset, int count, Action<WolfServiceResp> onResponse, Action onOffline)
    {
        SearchAllianceCommand command = new SearchAllianceCommand ();
        command.searchTerm = searchTerm;
        command.offset = offset;
        command.count = count;

        command.Execute (onResponse, onOffline);
    }

    protected override void Execute(WolfServiceReq req)
    {
        req.findAlliance = new ReqFindAlliance () { searchTerm = searchTerm };
        // Offset and count go into the request only when the paginateFindAlliance flag is on,
        // which defaults to false; otherwise they are ignored.
        if (FeatureFlags.CheckFlag("paginateFindAlliance", false))
        {
            req.findAlliance.offset = this.offset;
            req.findAlliance.count = this.count;
        }
    }
}
}
