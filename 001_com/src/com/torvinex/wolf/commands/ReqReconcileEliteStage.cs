/*
 * Request that names a contest and a stage, under keys 1 and 2.
 */
namespace com.torvinex.wolf.commands
{
public class ReqReconcileEliteStage : raksha.ProtoItem
{
	public string contestId = string.Empty;
	public string stageId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.contestId = _input.ReadString();
				break;
			case 2:
				this.stageId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// Both ids are written on every call, including when they are empty strings.
		_output.Write(1, this.contestId);
		_output.Write(2, this.stageId);
	}
}
}
