/*
 * Shows a timed on-screen message, keeping at most one toast alive: creating a new toast destroys
 * the previous one, and each toast destroys itself once its wall-clock expiry time has passed.
 */
using com.torvinex.wolf.config;
using System;
using UnityEngine;

public class AlertToast : MonoBehaviour
{
    #pragma warning disable 0649
    public UILabel message;
    #pragma warning restore 0649
    private DateTime expireTime;

    /// <summary>
    /// Most recently created toast, destroyed when the next one is added.
    /// </summary>
    private static AlertToast lastToast;

    public static AlertToast AddToRootUI(string messageText, float seconds = 10)
    {
        if (lastToast)
        {
            Destroy(lastToast.gameObject);
        }

        // The shared config entry is used when it is set, otherwise the baked one.
        UnityAsset asset = Config.Shared.uiDialogMigration.AlertToast ?? Config.SharedBaked.uiDialogMigration.AlertToast;
        GameObject newObj = RootUI.AddPrefab(ResourceLoader.Instance.Load(asset) as GameObject);
        newObj.transform.localPosition = new Vector3(0, 0, -50f);

        AlertToast at = newObj.GetComponent<AlertToast>();
        at.expireTime = DateTime.Now.AddSeconds(seconds);
        at.message.text = messageText;

        Logger.InfoCh("UI", "AlertToast:" + messageText);

        lastToast = at;
        return at;
    }

    void Update()
    {
        if (hasExpired())
        {
            Destroy(gameObject);
        }
    }

    public bool hasExpired()
    {
        return DateTime.Now > expireTime;
    }
    
}
