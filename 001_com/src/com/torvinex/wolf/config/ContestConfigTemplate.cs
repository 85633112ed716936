/*
 * Base of the contest configs: holds the id and extension pairs. ReadAndCreate picks which
 * subclass to build from the nested key, 4 to 7, that appears in the stream.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
/// <summary>
/// 赛事类型的基类
/// </summary>
public partial class ContestConfigTemplate : RakshaItem, DerivedRakshaItem
{
	public ContestConfigTemplate() : base()
	{
	}
	
	public ContestConfigTemplate(RakshaRoot root) : base(root)
	{
	}
	
	/// <summary>
	/// 赛事模版编号
	/// </summary>
	[DefaultValue("")]
	public string id = string.Empty;
	public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		switch(_key)
		{
		case 1: id = _input.ReadString(); break;
		case 2: extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)); break;
		case 4: _input.ReadObject(this); break;
		case 5: _input.ReadObject(this); break;
		case 6: _input.ReadObject(this); break;
		case 7: _input.ReadObject(this); break;
		default: _input.Skip(); break;
		}
	}
	
	public static ContestConfigTemplate ReadAndCreate(ProtoInput _input){
	// Scans ahead from a checkpoint. Keys before a subclass key are skipped, key 0 ends the scan,
	// and the stream is rewound so the chosen object reads everything, base fields included. For
	// example, keys 1, 2, 6 skip 1 and 2, build a KingdomLeagueConfig, rewind and read all three.
	var cp = _input.StartCheckPoint();
	ContestConfigTemplate ret = null;
	while(ret == null){
	int _key = _input.ReadFieldHeader();
	if(_key == 0){break;}
	switch(_key)
	{
		case 4: ret = new PersonalTournamentConfig(); break;
		case 5: ret = new AllianceWarConfig(); break;
		case 6: ret = new KingdomLeagueConfig(); break;
		case 7: ret = new EliteModeConfig(); break;
		default: _input.Skip(); break;
	}}
	if(ret == null){ret = new ContestConfigTemplate();}
	_input.RestoreCheckpoint(cp);
	_input.ReadObject(ret);
	return ret;
	}
	public override void Write(ProtoOutput _output)
	{
		if(!string.IsNullOrEmpty(id)){
		_output.Write(1, id);}
	if(extensions != null){
		_output.Write(2, extensions);}
	}
}
}
