/*
 * Request that says which config set to fetch, with a version string and a flag for compressed
 * bytes. ReadKey decodes it key by key and Write encodes it.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands
{
public class ReqGetCMS : raksha.ProtoItem
{
	[DefaultValueAttribute(false)]
	public bool supportCompressedBytes;
	public ReqGetCMS() {
		configType = CMSType.GameConfig;
	}
	
	[DefaultValueAttribute(ReqGetCMS.CMSType.GameConfig)]
	public ReqGetCMS.CMSType configType = CMSType.GameConfig;
	[DefaultValueAttribute("")]
	public string version = string.Empty;
	
	/// <summary>
	/// CMSType values are sent as a uint under key 1. ReadKey casts whatever number arrives, so a
	/// value outside this list is kept as it is.
	/// </summary>
	public enum CMSType {
		Unknown = 0,
		GameConfig = 1,
		LangConfig = 2,
		LiveConfig = 3,
		NewsConfig = 4,
	}
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.configType = (ReqGetCMS.CMSType)_input.ReadUint();
				break;
			case 2:
				this.version = _input.ReadString();
				break;
			case 3:
				this.supportCompressedBytes = _input.ReadBool();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// Fields at their defaults are left out, and the reader keeps its own initial values. For
		// example, GameConfig, an empty version and false all encode to nothing and still come
		// back unchanged.
		if (this.configType != CMSType.GameConfig) {
			_output.Write(1, (uint)this.configType);
		}
		if (!string.IsNullOrEmpty(this.version)) {
			_output.Write(2, this.version);
		}
		if (this.supportCompressedBytes != false) {
			_output.Write(3, this.supportCompressedBytes);
		}
	}
}
}
