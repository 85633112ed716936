/*
 * Pairs a clide string (key 1) with a nested Resource (key 2). ReadKey decodes both and skips any
 * other key.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class TarventHarvestFriendTO : ProtoItem
	{
		[DefaultValue(null)]
		public Resource resource;

		public string clide = string.Empty;

		public TarventHarvestFriendTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					clide = _input.ReadString();
					break;
				}
				case 2:
				{
					resource = (Resource)_input.ReadObject(typeof(Resource));
					break;
				}
				default:
				{
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Unlike resource, clide is written on every call with no check, so its initial
			// string.Empty value is sent as well.
			_output.Write(1u, clide);
			if (resource != null)
			{
				_output.Write(2u, resource);
			}
		}
	}
}
