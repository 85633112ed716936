/*
 * Wraps a Resource as a requirement. The Resource is stored as a nested object at key 1 inside
 * this class's own message under key 5, which follows the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class ResourceRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(null)]
    public Resource resource = null;
    /// <summary>
    /// Set during the key-5 message so that key 1 there is read as the Resource rather than passed
    /// to the base reader.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public ResourceRequirement(): base() {}
    public ResourceRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // Builds a new Resource object from the nested data at key 1.
          case 1: resource = (Resource) _input.ReadObject(typeof(Resource)); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 5) {
        _rwself = true;
        _input.ReadObject(this);
        _rwself = false;
      } else {
        base.ReadKey(_key, _input);
      }
    }
    public override void Write(ProtoOutput _output) {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(5, this);
        _rwself = false;
      } else {
        // A null resource writes nothing, and a read without key 1 leaves resource null.
        if (resource != null) {
          _output.Write(1, resource);
        }
      }
    }
  }
}
