/*
 * Holds one timeline's status: its id, a Status enum, an optional current step id and the step
 * start time, under keys 1 to 4. The enum travels as an unsigned integer, so its numeric values
 * are part of the encoding.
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
  ///   A generic container to transfer timeline status.
  /// </summary>
  [global::System.Serializable]
  public class TimelineStatusTO : global::raksha.ProtoItem {
    /// <summary>
    /// The numbers are what is written. Cooldown goes out as 3, so changing an assigned number
    /// changes how existing data is read.
    /// </summary>
    public enum Status : int {
      Inactive = 0, Countdown = 1, InProgress = 2, Cooldown = 3, Finished = 4 
    }
    public string timelineId = string.Empty;
    /// <summary>
    /// status has no initializer, so a new object starts at 0, which is Inactive.
    /// </summary>
    public global::com.torvinex.wolf.model.TimelineStatusTO.Status status; 
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string timelineStepId = string.Empty;
    public long stepStartTime = 0;
    public TimelineStatusTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: timelineId = _input.ReadString(); break;
      // The cast does not check the number, so a value such as 7 is kept as an unnamed Status
      // value rather than rejected.
      case 2: status = (global::com.torvinex.wolf.model.TimelineStatusTO.Status)_input.ReadUint(); break;
      case 3: timelineStepId = _input.ReadString(); break;
      case 4: stepStartTime = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// timelineStepId is the only conditional field and is left out when null or empty. The other
    /// three fields are always written.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, timelineId);
      _output.Write(2, (uint)status);
      if (!String.IsNullOrEmpty(timelineStepId)) _output.Write(3, timelineStepId);
      _output.Write(4, stepStartTime);
    }
    }
  }
