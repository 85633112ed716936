/*
 * Holds a resource type and an amount as flat keys 1 and 2. Zero values are left out on write and
 * come back as the 0 initializers on read.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class Resource : RakshaItem {
    [System.ComponentModel.DefaultValueAttribute(ResourceType.NA)]
    public ResourceType type = 0;
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 amount = 0;
    //=======================================================
    // Public Members
    //=======================================================
    public Resource(): base() {}
    public Resource(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1: type = (ResourceType) _input.ReadUint(); break;
        // Read with ReadIntZ to pair with the WriteZ call in Write; the two sides must stay
        // matched.
        case 2: amount = _input.ReadIntZ(); break;
        default: _input.Skip(); break;
      }
    }
    public override void Write(ProtoOutput _output) {
      if (type != 0) {
        _output.Write(1, (UInt32) type);
      }
      if (amount != 0) {
        _output.WriteZ(2, amount);
      }
    }
  }
}
