/*
 * Wire contract holding two strings, cinta and username, both required and starting empty. They
 * use tags 2 and 3, and no member here has tag 1, so a tag 1 in incoming data goes into the
 * extension store.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
  [Serializable, ProtoContract(Name = @"AuthenticationSettingsTO")]
  public class AuthenticationSettingsTO : IExtensible
  {
    private string _cinta = "";
    private IExtension _extensionObject;
    private string _username = "";

    [ProtoMember(2, IsRequired = true, Name = @"cinta", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string cinta
    {
      get { return _cinta; }
      set { _cinta = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
    }
  }
}
