/*
 * Holds one reward bracket of a leaderboard event: the reward ids it grants plus a rank range and
 * a points range, all read and written under keys 3, 4, 6, 7 and 8.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LeaderboardEventReward : RakshaItem
{
	
    public string[] eventRewardIds = new string[0];
    
    [DefaultValue(0)]
    public int minRank;
    
    
    [DefaultValue(0)]
    public int maxRank;
    
    
    [DefaultValue(0)]
    public int minPoints;
    
    
    [DefaultValue(0)]
    public int maxPoints;
    
    
    public LeaderboardEventReward()
    {}
	
	public LeaderboardEventReward(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            // The signed ints use the Z read and write variants, so both sides must use the same
            // variants for the values to round-trip.
            case 3: minRank = _input.ReadIntZ(); break;
            case 4: maxRank = _input.ReadIntZ(); break;
            case 6: eventRewardIds = _input.ReadStrings(); break;
            case 7: minPoints = _input.ReadIntZ(); break;
            case 8: maxPoints = _input.ReadIntZ(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(minRank != 0)
		{
        	_output.WriteZ(3, minRank);
		}
        
        
		if(maxRank != 0)
		{
        	_output.WriteZ(4, maxRank);
		}
        
        // The id array is written on every call, with no null or empty check.
        _output.Write(6, eventRewardIds);
        
        
		if(minPoints != 0)
		{
        	_output.WriteZ(7, minPoints);
		}
        
        
		if(maxPoints != 0)
		{
        	_output.WriteZ(8, maxPoints);
		}
    }
}

}
