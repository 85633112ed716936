/*
 * Wraps a single FriendsCollectionTO under key 1. It is read as a nested object and written only
 * when it is not null.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.model;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RespUpdateFriends : ProtoItem
	{
		[DefaultValue(null)]
		public FriendsCollectionTO friends;

		public RespUpdateFriends()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					// ReadObject returns an object, so the result is cast to FriendsCollectionTO;
					// any other key goes to Skip.
					friends = (FriendsCollectionTO)_input.ReadObject(typeof(FriendsCollectionTO));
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
			if (friends != null)
			{
				_output.Write(1u, friends);
			}
		}
	}
}
