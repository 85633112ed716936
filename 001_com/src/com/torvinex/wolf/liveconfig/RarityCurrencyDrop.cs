/*
 * Pairs a rarity name with a float drop amount, read and written under keys 1 and 2; any other key
 * goes to Skip.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  using System.ComponentModel;
  
  
  public class RarityCurrencyDrop : RakshaItem {
    
    [DefaultValueAttribute(0f)]
    public float dropAmount;
    
    [DefaultValueAttribute("")]
    public string rarity = string.Empty;
    
    public RarityCurrencyDrop() {
    }
    
    public RarityCurrencyDrop(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            this.rarity = _input.ReadString();
            break;
          case 2:
            this.dropAmount = _input.ReadFloat();
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if ((this.rarity != string.Empty)) {
        _output.Write(1, this.rarity);
      }
      // An amount of 0 (or -0) is omitted and a missing key 2 reads back as 0; 1.5 is written as a
      // float under key 2.
      if ((this.dropAmount != 0)) {
        _output.Write(2, this.dropAmount);
      }
    }
  }
}
