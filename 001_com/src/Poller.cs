using UnityEngine;

/// <summary>
/// Keeps notifications coming while the session is online: every networkPollInterval
/// milliseconds the contests get their chance to nudge the server and a poll is queued. Created
/// once per session, on the session's object, when the login has synced.
/// </summary>
public class Poller : MonoBehaviour
{
    private float nextPollTime;

    public static Poller Create(Session session)
    {
        Poller poller = session.gameObject.GetComponent<Poller>();
        if (poller == null)
        {
            poller = session.gameObject.AddComponent<Poller>();
        }
        return poller;
    }

    void Update()
    {
        if (!Session.Exists || Session.Instance.Profile == null || !Session.Instance.Network.IsOnline())
        {
            return;
        }

        if (Time.realtimeSinceStartup < nextPollTime)
        {
            return;
        }
        nextPollTime = Time.realtimeSinceStartup + Config.Shared.globals.networkPollInterval / 1000f;

        Session.Instance.Profile.OnPrePollNotification();
        Session.Instance.Network.Enqueue(new comms.PollCommand());
    }
}
