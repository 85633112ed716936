/*
 * Carries a float value and an additive flag under keys 1 and 2, writing each only when it differs
 * from 0 or false.
 */
using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
public class BonusHealthEffect :	RakshaItem
{
	[DefaultValue(0.0f)]
	public float value = 0f;
	[DefaultValue(false)]
	public bool additive = false;
	
	public BonusHealthEffect()
	{
	}
	
	public BonusHealthEffect(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 value float
2 additive bool
		 */
		switch(_key)
		{
		/*float*/ case 1: //value
			value = _input.ReadFloat();
			break;
		/*bool*/ case 2: //additive
			additive = _input.ReadBool();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 value float
2 additive bool
		*/
		if(value != 0)
		{
			_output.Write(1, value);
		}
		// A false flag is not written, so a reader keeps the field's default of false.
		if(additive)
		{
			_output.Write(2, additive);
		}
    }
}
}
