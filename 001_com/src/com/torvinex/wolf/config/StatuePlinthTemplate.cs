/*
 * Holds a single list of sprite suffix strings, read from and written to key 1; any other key is
 * skipped on read.
 */
using JsonFx.Json;
using raksha;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class StatuePlinthTemplate : RakshaItem
{
  public string[] spriteSuffix = new string[0];
  
  public StatuePlinthTemplate()
  {
  }

  public StatuePlinthTemplate(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        spriteSuffix = _input.ReadStrings();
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
    // Written unconditionally, even when the list is empty.
    _output.Write(1, this.spriteSuffix);
  }
}

}
