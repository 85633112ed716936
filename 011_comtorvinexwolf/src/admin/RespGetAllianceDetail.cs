/*
 * Gathers a view of one alliance into a single protobuf-net reply: an optional AllianceTO under
 * tag 1, then five repeated lists for members, project statuses, contests, alliance offences and
 * past contests under tags 2 to 6. Each list is created with the object and has no setter, so it
 * is filled in place, and an empty list adds nothing to the encoded reply. The properties share no
 * state beyond living on the same instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespGetAllianceDetail")]
  public class RespGetAllianceDetail : global::ProtoBuf.IExtensible
  {
    public RespGetAllianceDetail() {}
    
    /// <summary>
    /// Optional with DefaultValue(null): when it is unset, tag 1 is skipped on write, and the
    /// property stays null after reading a reply that lacks it.
    /// </summary>
    private com.torvinex.wolf.model.AllianceTO _alliance = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.model.AllianceTO alliance
    {
      get { return _alliance; }
      set { _alliance = value; }
    }
    /// <summary>
    /// Decoded members are appended here, and merging a second message into an existing instance
    /// adds to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceMemberTO> _members = new global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceMemberTO>();
    [global::ProtoBuf.ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceMemberTO> members
    {
      get { return _members; }
    }
  
    private readonly global::System.Collections.Generic.List<AllianceProjectStatusDetailTO> _projects = new global::System.Collections.Generic.List<AllianceProjectStatusDetailTO>();
    [global::ProtoBuf.ProtoMember(3, Name=@"projects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceProjectStatusDetailTO> projects
    {
      get { return _projects; }
    }
  
    /// <summary>
    /// Contests and pastContests share the ContestTO type but sit under separate tags, 4 and 6, so
    /// each entry stays in the list it was placed in across serialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> _contests = new global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO>();
    [global::ProtoBuf.ProtoMember(4, Name=@"contests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> contests
    {
      get { return _contests; }
    }
  
    private readonly global::System.Collections.Generic.List<AllianceOffenceTO> _allianceOffences = new global::System.Collections.Generic.List<AllianceOffenceTO>();
    [global::ProtoBuf.ProtoMember(5, Name=@"allianceOffences", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceOffenceTO> allianceOffences
    {
      get { return _allianceOffences; }
    }
  
    private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> _pastContests = new global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO>();
    [global::ProtoBuf.ProtoMember(6, Name=@"pastContests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> pastContests
    {
      get { return _pastContests; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
