/*
 * Stores a Vector2f minimum and size, read and written as nested objects under keys 1 and 2.
 */
using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
public class Bounds :	RakshaItem
{

	[DefaultValue(null)]
	public Vector2f min = null;
	[DefaultValue(null)]
	public Vector2f size = null;
	
	public Bounds()
	{
	}
	
	public Bounds(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 min Vector2f
2 size Vector2f
		 */
		switch(_key)
		{
		/*Vector2f*/ case 1: //min
			min = (Vector2f)_input.ReadObject(typeof(Vector2f));
			break;
		/*Vector2f*/ case 2: //size
			size = (Vector2f)_input.ReadObject(typeof(Vector2f));
			break;
		default:
			_input.Skip();
			break;
		}
	}

	/// <summary>
	/// A null vector is left out of the output, and a missing key leaves the field null on reading,
	/// so callers must allow null min or size.
	/// </summary>
	public override void Write(ProtoOutput _output)
	{
    /*
1 min Vector2f
2 size Vector2f
		*/
		if(min != null)
		{
			_output.Write(1, min);
		}
		if(size != null)
		{
			_output.Write(2, size);
		}
    }
}
}
