/*
 * Request that identifies a contest by contestId, with an optional template id and stage id.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqNudgeContest : raksha.ProtoItem
{
	[DefaultValueAttribute("")]
	public string contestTemplateId = string.Empty;
	[DefaultValueAttribute("")]
	public string stageId = string.Empty;
	public string contestId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.contestTemplateId = _input.ReadString();
				break;
			case 2:
				this.stageId = _input.ReadString();
				break;
			case 3:
				this.contestId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// The template and stage ids, under keys 1 and 2, are written only when non-empty.
		// contestId under key 3 is written on every call, so it is the one field always present.
		if (!string.IsNullOrEmpty(this.contestTemplateId)) {
			_output.Write(1, this.contestTemplateId);
		}
		if (!string.IsNullOrEmpty(this.stageId)) {
			_output.Write(2, this.stageId);
		}
		_output.Write(3, this.contestId);
	}
}
}
