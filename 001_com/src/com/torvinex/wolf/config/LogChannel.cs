/*
 * Holds the per-channel logging switches: a channel name and five level flags, read and written
 * under keys 1 to 6, with each false flag and an empty name left out on write. The constants
 * placed among the fields are plain compile-time values; they take no part in ReadKey or Write and
 * so never go through the binary format.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LogChannel : RakshaItem
{
    /// <summary>
    /// Error codes of missing art and graphics assets, as logged by the resource loader.
    /// </summary>
    public const int Art = 9121;
    public const int GFX = 9122;

    /// <summary>
    /// Channel names the world and titan code logs under.
    /// </summary>
    public const string GENERAL = "general";
    public const string SquadsFromUser = "squads";
    public const string TileWorld = "tileworld";
    public const string Actions = "actions";
	
    /// <summary>
    /// Names the channel this entry switches; an entry read without key 1 keeps the empty string.
    /// </summary>
    [DefaultValue("")]
    public string channel = String.Empty; 
    
    
    /// <summary>
    /// Each level flag is written only when true, so a flag absent from the input reads as false.
    /// </summary>
    [DefaultValue(false)]
    public bool Debug;
    
    
    [DefaultValue(false)]
    public bool Info;
    
    
    [DefaultValue(false)]
    public bool Log;
    
    
    [DefaultValue(false)]
    public bool Warn;
    
    
    [DefaultValue(false)]
    public bool Error;

    /// <summary>
    /// Channel names the comms commands log under.
    /// </summary>
    public const string COMMS = "comms";
    public const string CONTESTS = "contests";
    
    
    
    public LogChannel()
    {}
	
	public LogChannel(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: channel = _input.ReadString(); break;
            case 2: Debug = _input.ReadBool(); break;
            case 3: Info = _input.ReadBool(); break;
            case 4: Log = _input.ReadBool(); break;
            case 5: Warn = _input.ReadBool(); break;
            case 6: Error = _input.ReadBool(); break;
            // Keys outside 1 to 6 are skipped rather than failing the read.
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(!string.IsNullOrEmpty(channel))
		{
        	_output.Write(1, channel);
		}
        
        
		if(Debug)
		{
        	_output.Write(2, Debug);
		}
        
        
		if(Info)
		{
        	_output.Write(3, Info);
		}
        
        
		if(Log)
		{
        	_output.Write(4, Log);
		}
        
        
		if(Warn)
		{
        	_output.Write(5, Warn);
		}
        
        
		if(Error)
		{
        	_output.Write(6, Error);
		}
    }
}

}
