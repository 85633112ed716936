/*
 * Holds a charge duration and Resource costs. ReadAndCreate picks the concrete type,
 * BuildingCharge or BuildingChargeAdjacentEffect, before reading the record into it.
 */
using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
public class BuildingCharge :	RakshaItem, DerivedRakshaItem
{

	[DefaultValue(0)]
	public int durationSeconds = 0;
	public Resource[] costs = new Resource[0];
	
	public BuildingCharge()
	{
	}
	
	public BuildingCharge(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 durationSeconds zint
2 costs Resource true
5 ref BuildingChargeAdjacentEffect
		 */
		switch(_key)
		{
		/*zint*/ case 1: //durationSeconds
			durationSeconds = _input.ReadIntZ();
			break;
		/*Resource*/ case 2: //costs
			costs = (Resource[])_input.ReadObjects(typeof(Resource));
			break;
		/*ref*/ case 5:
			_input.ReadObject(this);
			break;
		default:
			_input.Skip();
			break;
		}
	}

	/// <summary>
	/// The loop reads field headers and skips their bodies until it meets key 5 or a header of 0.
	/// It then restores the checkpoint so ReadObject parses every field again into the chosen
	/// instance. For example, keys 1, 2, 5 give BuildingChargeAdjacentEffect, and keys 1, 2 give
	/// BuildingCharge.
	/// </summary>
	public static BuildingCharge ReadAndCreate(ProtoInput _input)
	{
		ProtoInput.CheckpointItem cp = _input.StartCheckPoint();
			BuildingCharge _instance = null;
			while(_instance == null)
			{
				int _wiretag = _input.ReadFieldHeader();
				if (_wiretag == 0)
				{
					break;
				}
				int _key = _wiretag;
				switch (_key)
				{
				/*ref*/ case 5:
					_instance = new BuildingChargeAdjacentEffect();
					continue;
				}
				_input.Skip();
			}
			if(_instance == null)
			{
				_instance = new BuildingCharge();
			}
			_input.RestoreCheckpoint(cp);
			_input.ReadObject(_instance);
			return _instance;
	}

	
	public override void Write(ProtoOutput _output)
	{
    /*
1 durationSeconds zint
2 costs Resource true
5 ref BuildingChargeAdjacentEffect
		*/
		if(durationSeconds != 0)
		{
			_output.WriteZ(1, durationSeconds);
		}
		if(costs != null)
		{
			_output.Write(2, costs);
		}
    }
}
}
