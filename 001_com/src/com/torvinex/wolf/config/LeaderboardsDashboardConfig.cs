/*
 * Wraps the list of leaderboard panel configs under key 1, reading them as an array of
 * LeaderboardDashboardConfig objects and writing the array back whenever it isn't null.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LeaderboardsDashboardConfig : RakshaItem
{
	
    public LeaderboardDashboardConfig[] leaderboards = new LeaderboardDashboardConfig[0];
    
    
    public LeaderboardsDashboardConfig()
    {}
	
	public LeaderboardsDashboardConfig(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: leaderboards = (LeaderboardDashboardConfig[])_input.ReadObjects(typeof(LeaderboardDashboardConfig)); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		// A null array is left out, but an empty one is still passed to the writer.
		if(leaderboards != null)
		{
        	_output.Write(1, leaderboards);
		}
    }
}

}
