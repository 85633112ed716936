/*
 * Maps one Android permission string, whether it is optional, and the area it belongs to onto
 * proto keys 2–4. Key 1 is not read and falls to Skip.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AndroidPermission : RakshaItem
	{
		[DefaultValue("")]
		public string permisisonString = string.Empty;
		
		[DefaultValue(false)]
		public bool optional = false;
		
		[DefaultValue(PermissionArea.Startup)]
		public PermissionArea area = PermissionArea.Startup;
		
		public AndroidPermission()
		{
		}
		
		public AndroidPermission( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 2: permisisonString = _input.ReadString(); break;
			case 3: optional = _input.ReadBool(); break;
			case 4: area = (PermissionArea)_input.ReadUint(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !String.IsNullOrEmpty( permisisonString ) ) _output.Write( 2, permisisonString );
			if ( optional ) _output.Write( 3, optional );
			// area travels as a uint and is omitted when it equals the Startup default, so a
			// reader's initializer restores it.
			if ( area != PermissionArea.Startup ) _output.Write( 4, (uint)area );
		}
	}
}
