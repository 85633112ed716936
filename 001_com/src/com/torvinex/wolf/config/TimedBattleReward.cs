/*
 * Holds a set of rewards with start and end times, a number, an id and optional reward text under
 * keys 1 to 6. The times, number and id are written every time, even when zero or empty.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class TimedBattleReward : RakshaItem
{
  public BaseReward[] rewards = new BaseReward[0];
  public ulong startTime = 0U;
  public ulong endTime = 0U;
  public int number = 0;
  public string id = string.Empty;
  [DefaultValue("")]
  public string rewardText = string.Empty;
  
  public TimedBattleReward()
  {
  }

  public TimedBattleReward(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        // Passing BaseReward.ReadAndCreate hands construction of each element to that method
        // instead of the default for the given type.
        rewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
        break;
      }
      
      case 2:
      {
        startTime = _input.ReadUlong();
        break;
      }
      
      case 3:
      {
        endTime = _input.ReadUlong();
        break;
      }
      
      case 4:
      {
        // Key 4 uses the plain ReadInt, matched by the int Write below, not the Z variants.
        number = _input.ReadInt();
        break;
      }
      
      case 5:
      {
        id = _input.ReadString();
        break;
      }
      
      case 6:
      {
        rewardText = _input.ReadString();
        break;
      }
      
      default:
      {
        _input.Skip();
        break;
      }
    }
  }

  public override void Write(ProtoOutput _output)
  {
    if (this.rewards != null)
    {
      _output.Write(1, this.rewards);
    }
    _output.Write(2, this.startTime);
    _output.Write(3, this.endTime);
    _output.Write(4, this.number);
    _output.Write(5, this.id);
    if (this.rewardText != string.Empty)
    {
      _output.Write(6, this.rewardText);
    }
  }
}

}
