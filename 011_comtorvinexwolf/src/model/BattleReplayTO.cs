/*
 * Wire contract for the data of one recorded battle: player inputs, squads, a titan id and level,
 * a random seed, the boosts used, a roost level, surviving buildings, and the config and engine
 * version numbers. The fields are declared in alphabetical order at the top, but tags 1 to 10
 * alone fix the wire layout. Only survivingBuildings (tag 8) is optional.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
  [Serializable, ProtoContract(Name = @"BattleReplayTO")]
  public class BattleReplayTO : IExtensible
  {
    /// <summary>
    /// The readonly lists are created with the object, so none of the array getters can return
    /// null; each read copies the list into a new array.
    /// </summary>
    private readonly List<string> _boostsUsed = new List<string>();

    /// <summary>
    /// inputs keeps the order in which entries were added or read, since both List and repeated
    /// fields preserve order.
    /// </summary>
    private readonly List<PlayerInputTO> _inputs = new List<PlayerInputTO>();
    private readonly List<BattleSquadTO> _squads = new List<BattleSquadTO>();
    private readonly List<SurvivingBuildingTO> _survivingBuildings = new List<SurvivingBuildingTO>();
    private int _configVersion = 0;
    private int _engineVersion = 0;
    private IExtension _extensionObject;
    /// <summary>
    /// A plain int written as a varint; a negative seed takes 10 bytes on the wire.
    /// </summary>
    private int _randomSeed = 0;
    private int _roostLevel = 0;
    private string _titanConfigId = "";
    private int _titanLevel = 0;

    [ProtoMember(1, IsRequired = true, Name = @"inputs", DataFormat = DataFormat.Default)]
    public PlayerInputTO[] inputs
    {
      get { return _inputs == null ? null : _inputs.ToArray(); }
      set
      {
        _inputs.Clear();

        if (value != null)
          _inputs.AddRange(value);
      }
    }

    [ProtoMember(2, IsRequired = true, Name = @"squads", DataFormat = DataFormat.Default)]
    public BattleSquadTO[] squads
    {
      get { return _squads == null ? null : _squads.ToArray(); }
      set
      {
        _squads.Clear();

        if (value != null)
          _squads.AddRange(value);
      }
    }

    [ProtoMember(3, IsRequired = true, Name = @"titanConfigId", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string titanConfigId
    {
      get { return _titanConfigId; }
      set { _titanConfigId = value; }
    }

    [ProtoMember(4, IsRequired = true, Name = @"titanLevel", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int titanLevel
    {
      get { return _titanLevel; }
      set { _titanLevel = value; }
    }

    [ProtoMember(5, IsRequired = true, Name = @"randomSeed", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int randomSeed
    {
      get { return _randomSeed; }
      set { _randomSeed = value; }
    }

    [ProtoMember(6, IsRequired = true, Name = @"boostsUsed", DataFormat = DataFormat.Default)]
    public string[] boostsUsed
    {
      get { return _boostsUsed == null ? null : _boostsUsed.ToArray(); }
      set
      {
        _boostsUsed.Clear();

        if (value != null)
          _boostsUsed.AddRange(value);
      }
    }

    [ProtoMember(7, IsRequired = true, Name = @"roostLevel", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int roostLevel
    {
      get { return _roostLevel; }
      set { _roostLevel = value; }
    }

    /// <summary>
    /// The only optional field. An empty list writes nothing and reads back as an empty array, just
    /// as a required empty repeated field does.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name = @"survivingBuildings", DataFormat = DataFormat.Default)]
    public SurvivingBuildingTO[] survivingBuildings
    {
      get { return _survivingBuildings == null ? null : _survivingBuildings.ToArray(); }
      set
      {
        _survivingBuildings.Clear();

        if (value != null)
          _survivingBuildings.AddRange(value);
      }
    }

    /// <summary>
    /// configVersion and engineVersion are plain ints with no check here; both start at 0.
    /// </summary>
    [ProtoMember(9, IsRequired = true, Name = @"configVersion", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int configVersion
    {
      get { return _configVersion; }
      set { _configVersion = value; }
    }

    [ProtoMember(10, IsRequired = true, Name = @"engineVersion", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int engineVersion
    {
      get { return _engineVersion; }
      set { _engineVersion = value; }
    }

    /// <summary>
    /// Returns the store for fields not declared here, and creates it only when createIfMissing is
    /// true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
    }
  }
}
