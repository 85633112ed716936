/*
 * Pairs a building id with its health as a float under keys 1 and 2.
 */
namespace com.torvinex.wolf.model {
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::System.Text;
  using global::System.IO;
  using global::System.Reflection;
  using global::System.Threading;
  using global::System.Threading.Tasks;

  using global::raksha;

  /// <summary>
  ///   A container for transfering health of a building.
  /// </summary>
  [global::System.Serializable]
  public class SurvivingBuildingTO : global::raksha.ProtoItem {
    public string buildingId = string.Empty;
    /// <summary>
    /// 0f is set by the initializer; the attribute only records it as metadata.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(0f)]
    public float healthPercentage = 0f;
    public SurvivingBuildingTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: buildingId = _input.ReadString(); break;
      // The float read for key 2 is assigned as is, with no range check in this code.
      case 2: healthPercentage = _input.ReadFloat(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// buildingId is always sent. healthPercentage is sent only when it compares unequal to 0, and
    /// a reader restores 0 from the initializer when it is absent.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, buildingId);
      if (healthPercentage != 0) _output.Write(2, healthPercentage);
    }
    }
  }
