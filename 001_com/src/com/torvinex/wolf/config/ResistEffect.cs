/*
 * Holds the settings of a resist effect: lists of resist types and effect stack keys, a float
 * modifier, a multiplicative flag and two dispel flags. All six are flat keys 1 to 6; ReadKey
 * fills them by key and skips unknown keys, and Write emits them in key order.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class ResistEffect : RakshaItem {
    public String[] resistTypes = new String[0];
    [System.ComponentModel.DefaultValueAttribute(0f)]
    public Single modifier = 0;
    [System.ComponentModel.DefaultValueAttribute(false)]
    public Boolean multiplicative = false;
    public String[] effectStackKeys = new String[0];
    [System.ComponentModel.DefaultValueAttribute(false)]
    public Boolean dispelBuffs = false;
    [System.ComponentModel.DefaultValueAttribute(false)]
    public Boolean dispelDebuffs = false;
    //=======================================================
    // Public Members
    //=======================================================
    public ResistEffect(): base() {}
    public ResistEffect(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1: resistTypes = _input.ReadStrings(); break;
        case 2: modifier = _input.ReadFloat(); break;
        case 3: multiplicative = _input.ReadBool(); break;
        case 4: effectStackKeys = _input.ReadStrings(); break;
        case 5: dispelBuffs = _input.ReadBool(); break;
        case 6: dispelDebuffs = _input.ReadBool(); break;
        default: _input.Skip(); break;
      }
    }
    public override void Write(ProtoOutput _output) {
      // The two string arrays are handed to Write every time, even when empty, while the scalar
      // fields are skipped at their defaults.
      _output.Write(1, resistTypes);
      // This is an exact float comparison: only a modifier of precisely 0 is omitted, so 0.0001 is
      // still written.
      if (modifier != 0) {
        _output.Write(2, modifier);
      }
      // Each flag is written only when true, and a missing key reads back as false.
      if (multiplicative) {
        _output.Write(3, multiplicative);
      }
      _output.Write(4, effectStackKeys);
      if (dispelBuffs) {
        _output.Write(5, dispelBuffs);
      }
      if (dispelDebuffs) {
        _output.Write(6, dispelDebuffs);
      }
    }
  }
}
