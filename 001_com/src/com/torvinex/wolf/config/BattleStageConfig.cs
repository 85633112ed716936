/*
 * Holds four lists of Resource entries for attack and defend outcomes and moves them through a
 * keyed stream. ReadKey fills the array matching each key, and Write emits each array under the
 * same key, so keys 1 to 4 must stay paired between them.
 */
using UnityEngine;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
public class BattleStageConfig :	RakshaItem
{
	public Resource[] attackSuccessResources = new Resource[0];
	public Resource[] attackFailureResources = new Resource[0];
	public Resource[] defendSuccessfulResources = new Resource[0];
	public Resource[] defendFailureResources = new Resource[0];
	
	public BattleStageConfig()
	{
	}
	
	public BattleStageConfig(RakshaRoot root)
		: base(root)
	{
	}

	/// <summary>
	/// Keys other than 1 to 4 are skipped instead of failing, and an absent key leaves that array
	/// at its empty default.
	/// </summary>
	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 attackSuccessResources Resource true
2 attackFailureResources Resource true
3 defendSuccessfulResources Resource true
4 defendFailureResources Resource true
		 */
		switch(_key)
		{
		/*Resource*/ case 1: //attackSuccessResources
			attackSuccessResources = (Resource[])_input.ReadObjects(typeof(Resource));
			break;
		/*Resource*/ case 2: //attackFailureResources
			attackFailureResources = (Resource[])_input.ReadObjects(typeof(Resource));
			break;
		/*Resource*/ case 3: //defendSuccessfulResources
			defendSuccessfulResources = (Resource[])_input.ReadObjects(typeof(Resource));
			break;
		/*Resource*/ case 4: //defendFailureResources
			defendFailureResources = (Resource[])_input.ReadObjects(typeof(Resource));
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 attackSuccessResources Resource true
2 attackFailureResources Resource true
3 defendSuccessfulResources Resource true
4 defendFailureResources Resource true
		*/
		if(attackSuccessResources != null)
		{
			// Only null arrays are left out; the empty default arrays are not null, so they are
			// still written.
			_output.Write(1, attackSuccessResources);
		}
		if(attackFailureResources != null)
		{
			_output.Write(2, attackFailureResources);
		}
		if(defendSuccessfulResources != null)
		{
			_output.Write(3, defendSuccessfulResources);
		}
		if(defendFailureResources != null)
		{
			_output.Write(4, defendFailureResources);
		}
    }
}
}
