/*
 * Names a building and a requirement by id and serializes them under key 50 after the BaseAction
 * fields. The building and requirement properties resolve each id to its template from GameConfig,
 * and keep the result until the helper reports it stale. Write and ReadKey share the _rwself flag
 * to move between the outer pass and the nested field pass.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class StoreDirectionAction : BaseAction
	{
		public StoreDirectionAction()
			: base()
		{
		}
		
		public StoreDirectionAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private BuildingTemplate _building = null;
	
		[JsonIgnore]
		public BuildingTemplate building
		{
			get
			{
				// Re-resolves the building when _IsPropertyDirty reports the cached template as
				// stale for building_id. Otherwise it returns the cached template.
				if (_IsPropertyDirty(_building, building_id))
				{
					_building = GetDb<GameConfig>().GetBuildingById(building_id);
				}
				return _building;
			}
		}
	
	    private RequirementTemplate _requirement = null;
	
		[JsonIgnore]
		public RequirementTemplate requirement
		{
			get
			{
				// The requirement follows the same caching rule, keyed by requirement_id.
				if (_IsPropertyDirty(_requirement, requirement_id))
				{
					_requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
				}
				return _requirement;
			}
		}

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string building_id = string.Empty;

		[System.ComponentModel.DefaultValue ("")]
		public string requirement_id = string.Empty;

        //##GENSTART.MEMBERS
        //##GENEND.MEMBERS

        private bool _rwself = false;

		public override void Write(ProtoOutput _output)
		{
			if (_rwself == false)
			{
				//##GENSTART.WRITEBASE
				base.Write(_output);
				//##GENEND.WRITEBASE
				_rwself = true;
				_output.Write(50, this);
				_rwself = false;
				return;
			}
	
		    // Each id is written only when it is non-empty. For example, with building_id set and
		    // requirement_id empty, only key 1 is written and a reader leaves requirement_id as
		    // string.Empty.
		    if (String.IsNullOrEmpty(building_id) == false)
		    {
				_output.Write(1, building_id);
		    }
		    if (String.IsNullOrEmpty(requirement_id) == false)
		    {
				_output.Write(2, requirement_id);
		    }

	        //##GENSTART.OBJECTWRITE
	        //##GENEND.OBJECTWRITE
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself == true)
			{
				switch (_key)
				{
				    case 1:
				        building_id = _input.ReadString();
				        break;
				    case 2:
				        requirement_id = _input.ReadString();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 50)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
				return;
			}

			base.ReadKey(_key, _input);
		}
	}
}
