/*
 * Describes one host for network tests: a hostname, TCP and UDP ports, the isoSimCodeTarget string
 * and a result URL, read and written under keys 1 to 5. Write leaves out empty strings and zero
 * ports.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class NetworkHost : RakshaItem
{
	
    [DefaultValue((uint)0)]
    public uint tcpPort;
    
    
    [DefaultValue((uint)0)]
    public uint udpPort;
    
    [DefaultValue("")]
    public string hostname = String.Empty; 
    
    
    [DefaultValue("")]
    public string isoSimCodeTarget = String.Empty;
    
    
    [DefaultValue("")]
    public string resultUrl = String.Empty;
    
    
    
    public NetworkHost()
    {}
	
	public NetworkHost(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: hostname = _input.ReadString(); break;
            case 2: tcpPort = _input.ReadUint(); break;
            case 3: udpPort = _input.ReadUint(); break;
            case 4: isoSimCodeTarget = _input.ReadString(); break;
            case 5: resultUrl = _input.ReadString(); break;
            // Unknown keys are skipped rather than failing the read.
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(!string.IsNullOrEmpty(hostname))
		{
        	_output.Write(1, hostname);
		}
        
        
		// A port of 0 is left out, so a host read without key 2 or 3 has port 0 for that protocol.
		if(tcpPort != 0)
		{
        	_output.Write(2, tcpPort);
		}
        
        
		if(udpPort != 0)
		{
        	_output.Write(3, udpPort);
		}
        
        
		if(!string.IsNullOrEmpty(isoSimCodeTarget))
		{
        	_output.Write(4, isoSimCodeTarget);
		}
        
        
		if(!string.IsNullOrEmpty(resultUrl))
		{
        	_output.Write(5, resultUrl);
		}
    }
}

}
