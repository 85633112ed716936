/*
 * Carries no data: ReadKey skips every key it receives and Write emits nothing, so this class adds
 * no fields to the stream.
 */
using JsonFx.Json;
using raksha;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class SwitchOwnerEffect : RakshaItem
{
  
  public SwitchOwnerEffect()
  {
  }

  public SwitchOwnerEffect(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    _input.Skip();
  }

  public override void Write(ProtoOutput _output)
  {
  }
}

}
