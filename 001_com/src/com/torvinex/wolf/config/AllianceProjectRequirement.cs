/*
 * Holds a project id that is read from and written to a nested block under key 8, and resolves it
 * lazily to an AllianceProjectTemplate from the GameConfig database.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class AllianceProjectRequirement: RequirementTemplate {
	private AllianceProjectTemplate _project;
	[System.ComponentModel.DefaultValue("")]
	public string project_id = string.Empty;
	private bool _rwself;
	
	public AllianceProjectRequirement() {
	}
	public AllianceProjectRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public AllianceProjectTemplate project {
		get {
			// Looks the template up again only when _IsPropertyDirty reports the cached value
			// stale for project_id; otherwise it returns the cached template.
			if(_IsPropertyDirty(_project, this.project_id)) {
				this._project = GetDb<GameConfig>().GetAllianceProjectById(project_id);
			}
			return this._project;
		}
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					project_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 8) {
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			} else {
				base.ReadKey(_key, _input);
			}
		}
	}
	public override void Write(raksha.ProtoOutput _output) {
		if(!_rwself) {
			base.Write(_output);
			_rwself = true;
			_output.Write(8, this);
			_rwself = false;
		} else {
			// An empty id is left out, so a reader keeps the string.Empty default.
			if(!string.IsNullOrEmpty(project_id)) {
				_output.Write(1, project_id);
			}
		}
	}
}
}
