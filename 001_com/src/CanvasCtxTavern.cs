/*
 * Handles the tavern's collect and invite buttons. Both do nothing unless the tavernCollection
 * feature flag is on, and a player not logged in to Facebook gets the connect dialog instead.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxTavern : CanvasContextBase
{
    public void OnClickCollect()
    {
        if (!FeatureFlags.CheckFlag("tavernCollection"))
            return;

        if (Facebook.Unity.FB.IsLoggedIn)
        {
            TavernCollectDialog.Show();
        }
        else
        {
            TavernConnectDialog.ShowConnect();
        }
    }

    public void OnClickInvite()
    {
        if (!FeatureFlags.CheckFlag("tavernCollection"))
            return;

        if (Facebook.Unity.FB.IsLoggedIn)
        {
            TavernConnectDialog.ShowInvite();
        }
        else
        {
            TavernConnectDialog.ShowConnect();
        }
    }
}
