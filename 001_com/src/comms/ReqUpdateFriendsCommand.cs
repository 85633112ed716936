using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
    /// <summary>
    /// Sends the player's Facebook friends who also play; the reply holds the friends collection.
    /// onResult hears false with no collection when offline or when the reply has none.
    /// </summary>
    public class ReqUpdateFriendsCommand : WolfServiceCommand
    {
        private FacebookFriendTO[] facebookFriends;

        public ReqUpdateFriendsCommand()
        {
        }

        public static void Send(FacebookFriendTO[] facebookFriends, Action<bool, FriendsCollectionTO> onResult)
        {
            ReqUpdateFriendsCommand command = new ReqUpdateFriendsCommand { facebookFriends = facebookFriends };
            command.Execute(resp =>
            {
                bool success = resp != null && resp.status == RespStatus.OK && resp.updateFriends != null && resp.updateFriends.friends != null;
                if (onResult != null)
                {
                    onResult(success, success ? resp.updateFriends.friends : null);
                }
            }, () =>
            {
                if (onResult != null)
                {
                    onResult(false, null);
                }
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.updateFriends = new ReqUpdateFriends
            {
                facebookFriends = facebookFriends
            };
        }
    }
}
