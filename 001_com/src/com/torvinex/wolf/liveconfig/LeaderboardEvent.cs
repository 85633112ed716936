/*
 * Defines a leaderboard event: its id, the stat it ranks on, its type and live status, an event
 * window and a visible window, rewards, display text and images, and string extension pairs.
 * ReadKey maps keys 1 to 15 and 100 onto these fields and passes any other key to Skip. Write
 * emits the same keys in ascending order, whatever order the fields are declared in. Each optional
 * field is left out when it equals its initializer, so reading the output back gives that same
 * initializer for every omitted key.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  using System.ComponentModel;
  
  
  public class LeaderboardEvent : RakshaItem {
    
    /// <summary>
    /// liveStatus has no initializer, so it starts at the enum's zero value, while Write skips it
    /// only when it equals UnknownLiveStatus.
    /// </summary>
    [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
    public LiveStatus liveStatus;
    
    public string id = string.Empty;
    
    [DefaultValueAttribute("")]
    public string eventName = string.Empty;
    
    [DefaultValueAttribute("")]
    public string statId = string.Empty;
    
    [DefaultValueAttribute(LeaderboardEventType.Personal)]
    public LeaderboardEventType eventType = LeaderboardEventType.Personal;
    
    /// <summary>
    /// The four times are unsigned 64-bit values; 0 stands for unset and is never written.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong eventStartTime;
    
    [DefaultValueAttribute(0f)]
    public ulong eventEndTime;
    
    [DefaultValueAttribute(0f)]
    public ulong visibleStartTime;
    
    [DefaultValueAttribute(0f)]
    public ulong visibleEndTime;
    
    public com.torvinex.wolf.config.LeaderboardEventReward[] rewards = new com.torvinex.wolf.config.LeaderboardEventReward[0];
    
    [DefaultValueAttribute("")]
    public string eventDescription = string.Empty;
    
    [DefaultValueAttribute("")]
    public string eventImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string scoreIcon = string.Empty;
    
    [DefaultValueAttribute("")]
    public string preEventBGImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string preEventFGImage = string.Empty;
    
    public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
    
    public LeaderboardEvent() {
    }
    
    public LeaderboardEvent(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            this.id = _input.ReadString();
            break;
          case 2:
            this.eventName = _input.ReadString();
            break;
          case 3:
            this.statId = _input.ReadString();
            break;
          case 4:
            // Enums travel as unsigned integers: Write casts to uint, and this reads a uint, casts
            // it to int and then to the enum, so a value of 2 goes out as 2 and comes back as 2.
            this.eventType = ((LeaderboardEventType)(((int)(_input.ReadUint()))));
            break;
          case 5:
            this.liveStatus = ((LiveStatus)(((int)(_input.ReadUint()))));
            break;
          case 6:
            this.eventStartTime = _input.ReadUlong();
            break;
          case 7:
            this.eventEndTime = _input.ReadUlong();
            break;
          case 8:
            this.visibleStartTime = _input.ReadUlong();
            break;
          case 9:
            this.visibleEndTime = _input.ReadUlong();
            break;
          case 10:
            this.rewards = ((com.torvinex.wolf.config.LeaderboardEventReward[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.LeaderboardEventReward))));
            break;
          case 11:
            this.eventDescription = _input.ReadString();
            break;
          case 12:
            this.eventImage = _input.ReadString();
            break;
          case 13:
            this.scoreIcon = _input.ReadString();
            break;
          case 14:
            this.preEventBGImage = _input.ReadString();
            break;
          case 15:
            this.preEventFGImage = _input.ReadString();
            break;
          case 100:
            this.extensions = ((raksha.StringKeyStringValuePair[])(_input.ReadObjects(typeof(raksha.StringKeyStringValuePair))));
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      // id is the only field written with no check, so every Write call passes key 1 to the
      // output.
      _output.Write(1, this.id);
      // This check and the similar ones below compare with string.Empty, so a null string still
      // reaches Write, while statId uses IsNullOrEmpty and drops null as well.
      if ((this.eventName != string.Empty)) {
        _output.Write(2, this.eventName);
      }
      if (!string.IsNullOrEmpty(this.statId)) {
        _output.Write(3, this.statId);
      }
      if ((this.eventType != LeaderboardEventType.Personal)) {
        _output.Write(4, ((uint)(this.eventType)));
      }
      if ((this.liveStatus != LiveStatus.UnknownLiveStatus)) {
        _output.Write(5, ((uint)(this.liveStatus)));
      }
      if ((this.eventStartTime != 0)) {
        _output.Write(6, this.eventStartTime);
      }
      if ((this.eventEndTime != 0)) {
        _output.Write(7, this.eventEndTime);
      }
      if ((this.visibleStartTime != 0)) {
        _output.Write(8, this.visibleStartTime);
      }
      if ((this.visibleEndTime != 0)) {
        _output.Write(9, this.visibleEndTime);
      }
      // Arrays are skipped only when null; an empty array is still passed to Write under its key.
      if ((this.rewards != null)) {
        _output.Write(10, this.rewards);
      }
      if ((this.eventDescription != string.Empty)) {
        _output.Write(11, this.eventDescription);
      }
      if ((this.eventImage != string.Empty)) {
        _output.Write(12, this.eventImage);
      }
      if ((this.scoreIcon != string.Empty)) {
        _output.Write(13, this.scoreIcon);
      }
      if ((this.preEventBGImage != string.Empty)) {
        _output.Write(14, this.preEventBGImage);
      }
      if ((this.preEventFGImage != string.Empty)) {
        _output.Write(15, this.preEventFGImage);
      }
      // Key 100 holds the extension pairs, set well apart from the event fields numbered 1 to 15.
      if ((this.extensions != null)) {
        _output.Write(100, this.extensions);
      }
    }
  }
}
