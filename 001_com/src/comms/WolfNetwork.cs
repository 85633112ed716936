/*
 * Manages the server connection as a state machine driven by the Loop coroutine. Disconnected
 * tries to connect on a timer, Queueing flushes queued commands in batches, Sending waits for a
 * batch reply, and Shutdown ends the loop. Commands enter a CommandQueue through Enqueue or
 * Execute. Flush takes up to batchSize of them, sends one WolfBatchCommand, and routes each reply
 * back to its command by id. Callbacks from the INetwork move the status between states. Any error
 * reply or empty response clears the queue and disposes the network, which sets Shutdown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.torvinex.network;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using JsonFx.Json;
using static Config;
using Wolf;

namespace comms
{
    public class WolfNetwork : ISessionManaged, NetworkListener
    {
        private INetwork network;
        /// <summary>
        /// Set by the first Auth call; after that, every successful connect runs auth again.
        /// </summary>
        private bool authOnConnect;

        public enum WolfNetworkStatus
        {
            Disconnected = 0,
            Connecting = 1,
            Authenticating = 2,
            Queueing = 3,
            Sending = 4,
            Shutdown = 5,
        };

        /// <summary>
        /// Starts in Shutdown, so Loop would exit at once until Create sets Disconnected.
        /// </summary>
        WolfNetworkStatus status = WolfNetworkStatus.Shutdown;
        CommandQueue queue = new CommandQueue();

        /// <summary>
        /// MinValue makes the first flush check pass at once; FlushASAP resets it to the same
        /// value.
        /// </summary>
        DateTime nextFlushTime = DateTime.MinValue;
        DateTime nextConnectTime = DateTime.MinValue;
        /// <summary>
        /// Left at DateTime's default until the first successful batch, so the minimum send delay
        /// after a response never holds back the first flush.
        /// </summary>
        DateTime lastResponseTime;

        public WolfNetwork()
        {
            authenticator = new Authenticator();

            // LatencyReporter stays null when the flag is off, and every use below checks for
            // that.
            if (FeatureFlags.CheckFlag("networkLatencyReporter", false))
            {
                LatencyReporter = new NetworkLatencyReporter();
            }
        }

        Authenticator authenticator { get; set; }
        public NetworkLatencyReporter LatencyReporter { get; private set; }

        /// <summary>
        /// These read Config.Shared on every access, so config changes apply at the next check.
        /// </summary>
        int batchSize { get { return Config.Shared.globals.networkBatchSize; } }
        int flushInterval { get { return Config.Shared.globals.networkFlushInterval; } }
        int connectInterval { get { return Config.Shared.globals.networkConnectInterval; } }
        int minSendDelayAfterResponseMs { get { return Config.Shared.globals.minSendDelayAfterResponseMs; } }


        public WolfNetworkStatus Status
        {
            get { return status; }
            private set
            {
                if (status == value)
                    return;

                status = value;
            }
        }

        public bool IsNewVillage()
        {
            // No stored AuthCinta in DeviceSettings counts as a new village.
            return DeviceSettings.AuthCinta == null;
        }

        public void GoOnline()
        {
            Logger.InfoCh("comms", GetHashCode(), "Going online",
                "Cinta:", DeviceSettings.AuthCinta,
                "Clide:", DeviceSettings.AuthClide,
                "LoginBy:", DeviceSettings.AuthLoginBy,
                "GooglePlay:", WolfSocial.GetGooglePlayId(),
                "GameCenter:", WolfSocial.GetGameCenterId(),
                "Facebook:", WolfSocial.GetFacebookId());
            // With mocked comms no network is created; Execute answers commands offline instead.
            if (DeviceSettings.MockedComms)
            {
                Logger.InfoCh("comms", GetHashCode(), "Device Mode is Offline");
                return;
            }

            // Dispose nulls the authenticator, so a disposed instance refuses to come back online.
            if (authenticator == null)
            {
                // This can occur if we were released/disposed and then someone tried to execute via queue
                Logger.ErrorCh("comms", 9, "Authenticator has been nulled out. Was this network already disposed? why are we trying to reconnect?");
                return;
            }

            // Only a shut-down instance builds a new network; otherwise GoOnline just brings the
            // next connect attempt forward.
            if (Status == WolfNetworkStatus.Shutdown)
            {
                Create();
            }

            // Setting the connect time to now lets Loop try to connect on its next frame while
            // Disconnected.
            nextConnectTime = DateTime.Now;
        }

        internal void Enqueue(WolfServiceCommand request)
        {
            queue.Enqueue(request);
        }

        internal void Execute(UserServiceCommand request, Action<com.torvinex.rpc.userservice.BaseResp> onResponse)
        {
            // User and admin service commands skip the queue and are sent at once with the current
            // auth ticket.
            request.Send(network, authenticator.AuthTicket, onResponse);
        }

        internal void Execute(AdminServiceCommand request, Action<com.torvinex.wolf.admin.AdminResp> onResponse)
        {
            request.Send(network, authenticator.AuthTicket, onResponse);
        }

        internal void Execute(WolfServiceCommand request)
        {
            // Offline no answer comes, so the built request ends in its offline callback.
            if (DeviceSettings.MockedComms)
            {
                request.HandleOffline();
                return;
            }

            // A shut-down network is brought online first; the command is queued either way.
            if (status == WolfNetworkStatus.Shutdown)
            {
                GoOnline();
            }

            Enqueue(request);
        }

        public bool IsOnline()
        {
            // Connecting and Authenticating do not count as online.
            return status == WolfNetworkStatus.Queueing || status == WolfNetworkStatus.Sending;
        }

        public ConnectionInfo ConnectionInfo()
        {
            if (network == null)
                return null;

            return network.ConnectionInfo;
        }

        /// <summary>
        /// Runs once per frame on the Session. Connecting, Authenticating and Sending do nothing
        /// here and wait for callbacks.
        /// </summary>
        public IEnumerator Loop()
        {
            while (Status != WolfNetworkStatus.Shutdown)
            {
                switch (Status)
                {
                    case WolfNetworkStatus.Disconnected:
                        if (ShouldTryConnect())
                        {
                            TryConnect();
                        }
                        break;
                    case WolfNetworkStatus.Queueing:
                        if (ShouldFlush())
                            Flush();
                        break;
                }

                yield return null;
            }
        }

        public void FlushASAP()
        {
            nextFlushTime = DateTime.MinValue;
        }

        protected bool ShouldTryConnect()
        {
            // Any queued RPC makes the next connect attempt immediate, ignoring connectInterval.
            return queue.ContainsRPC() || DateTime.Now >= nextConnectTime;
        }

        private void TryConnect()
        {
            Logger.InfoCh("comms", GetHashCode(), "Connecting to ..." + network);
            // The next attempt time is set before the reachability check, so an unreachable
            // network is retried only on the timer unless an RPC is waiting. Example: with
            // connectInterval 5000, an attempt at t=10 s allows the next at t=15 s.
            nextConnectTime = DateTime.Now.AddMilliseconds(connectInterval);

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Logger.InfoCh("comms", GetHashCode(), "network is not reachable");
                OnNetworkDisconnected();
                return;
            }

            Status = WolfNetworkStatus.Connecting;
            // Status stays Connecting until OnNetworkConnected or OnNetworkDisconnected is called.
            network.Connect();
        }

        private void HandleError()
        {
            // Pending commands are dropped before disposal, so nothing is resent if the network is
            // created again.
            queue.Clear();
            Dispose();
        }

        protected bool ShouldFlush()
        {
            // A flush needs a trigger: a queued RPC, more than batchSize commands, or the flush
            // timer. It also needs the minimum gap since the last response, a live network and an
            // auth ticket. Example: with minSendDelayAfterResponseMs 200, an RPC queued 150 ms
            // after a reply waits until 200 ms have passed.
            return (queue.ContainsRPC() || queue.Count > batchSize || DateTime.Now >= nextFlushTime) && 
                MillisecondsSinceLastResponse() >= minSendDelayAfterResponseMs && 
                network != null &&
                authenticator.AuthTicket != null;
        }


        protected void Flush()
        {
            if (status != WolfNetworkStatus.Queueing)
            {
                Logger.WarnCh("comms", GetHashCode(), "Unexpected flush during ", status);
            }

            // An empty batch returns before the status changes, leaving it at Queueing.
            List<WolfServiceReq> requests = queue.CreateBatch(batchSize);

            if (requests.Count == 0)
                return;

            Status = WolfNetworkStatus.Sending;

            // A batch holding only a Poll is not logged on send or receive, so routine polling
            // stays out of the log.
            bool shouldLog = requests.Count > 1 || requests[0].type != ReqRepType.Poll;
            if (shouldLog)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Sending: ");
                foreach (WolfServiceReq req in requests)
                {
                    sb.Append(req.type.ToString());
                    sb.Append("; ");
                }

                Logger.InfoCh("comms", sb.ToString());
            }

            WolfBatchCommand batchCommand = new WolfBatchCommand();
            var AuthTicket = authenticator.AuthTicket;

            // Captured before sending, so the callback measures the full round trip from this
            // moment.
            DateTime sendTime = DateTime.Now;

            batchCommand.Send(network, AuthTicket, requests, (BatchResp response) =>
            {
                if (response == null)
                {
                    // An empty reply is handled like an error: the queue is cleared and the
                    // network disposed.
                    App.Instance.Errors.Throw(new WolfErrorIncident(11, null, "BLANK RPC RESPONSE"));
                    HandleError();
                    return;
                }

                int millisecondsTaken = (int)(DateTime.Now - sendTime).TotalMilliseconds;

                if (response.serverTime != 0)
                    BasicServerTime.Instance.SetCurrentTime(response.serverTime);

                // A reply to several requests is recorded as BatchRpc; a single reply is recorded
                // under its own type.
                if (response.responses.Length > 1)
                {
                    if (LatencyReporter != null)
                        LatencyReporter.Record("BatchRpc", millisecondsTaken);
                }
                else if (response.responses.Length > 0 && LatencyReporter != null)
                {
                    LatencyReporter.Record(response.responses[0].type.ToString(), millisecondsTaken);
                }

                if (response.responses.Length > 0 && shouldLog)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Received: ");
                    sb.Append(response.status.ToString());
                    foreach (WolfServiceResp oneResponse in response.responses)
                    {
                        sb.Append("; ");
                        sb.Append(oneResponse.type.ToString());
                    }

                    if (response.onlineNotifications.Length > 0)
                    {
                        sb.Append("; notifications: ");
                        foreach (var notification in response.onlineNotifications)
                        {
                            sb.Append(notification.type.ToString());
                            sb.Append("; ");
                        }
                    }

                    sb.AppendFormat("; {0}ms", millisecondsTaken);

                    Logger.InfoCh("comms", sb.ToString());
                }

                // This may mean stale connection, clear queue and disconect.
                if (response.status != RespStatus.OK)
                {
                    // Error code 1033 gets the same other-device message as
                    // PLAYING_ON_ANOTHER_DEVICE.
                    if (response.status == RespStatus.PLAYING_ON_ANOTHER_DEVICE || response.errorCode == 1033)
                    {
                        App.Instance.Errors.ThrowNonCritical(Lang.Tran("logged-in-another", "You have logged in on another device. Please reload."), Lang.Tran("logged-in-another-reload", "Reload"));
                    }
                    else if (response.status == RespStatus.RELOAD)
                    {
                        App.Instance.Errors.ThrowNonCritical(Lang.Tran("server-reload", "We have improved the game please reload."), Lang.Tran("server-reload", "Reload"));
                    }
                    else
                    {
                        // A zero error code falls back to 11.
                        var errCode = response.errorCode != 0 ? response.errorCode : 11;
                        App.Instance.Errors.Throw(new WolfErrorIncident(errCode, null, "RPC ERROR: " + response.errorMessage));
                    }
                    // Every non-OK status ends here, after its message has been raised.
                    HandleError();
                    return;
                }

                // The flush timer and response time are updated only on success, so flushInterval
                // and minSendDelayAfterResponseMs count from the last good reply.
                nextFlushTime = DateTime.Now.AddMilliseconds(flushInterval);
                lastResponseTime = DateTime.UtcNow;

                foreach (WolfServiceResp oneResponse in response.responses)
                {
                    // Confirmed looks up the queued command by reply id; a reply with no matching
                    // command is logged and skipped.
                    WolfServiceCommand result = queue.Confirmed(oneResponse.id);
                    if (result == null)
                    {
                        Logger.ErrorCh("comms", 9, "Could not find command mapped to " + oneResponse.id);
                        continue;
                    }
                    result.HandleResponse(oneResponse);
                }

                // The command handlers above run first and may have changed the status, so only an
                // instance still in Sending returns to Queueing.
                if (Status == WolfNetworkStatus.Sending)
                {
                    Status = WolfNetworkStatus.Queueing;
                }
            });
        }

        public double MillisecondsSinceLastResponse()
        {
            // Uses UtcNow to match lastResponseTime; before any reply the result is very large.
            return (DateTime.UtcNow - lastResponseTime).TotalMilliseconds;
        }

        public void Create()
        {
            // Set before the network exists and before Loop starts, so Loop's first frame finds
            // Disconnected and connects once ShouldTryConnect allows.
            status = WolfNetworkStatus.Disconnected;

            network = SANetwork.Create(AppConfig.Selected().networkConfig);
            network.NetworkListener = this;

            network.OnPushMessageReceived += NetworkOnOnPushMessageReceived;

            Logger.InfoCh("comms", GetHashCode(), "Network created " + JsonWriter.Serialize(AppConfig.Selected().networkConfig));

            Session.Instance.StartCoroutine(Loop());
        }

        private void NetworkOnOnPushMessageReceived(NetworkResponse networkResponse)
        {

            // Only push messages with token id ERROR raise an incident; others are logged as
            // unexpected.
            if (networkResponse.header.tokenid == "ERROR")
            {
                App.Instance.Errors.Throw(new WolfErrorIncident(10, Lang.Tran("gateway-response-error", "Gateway response error."), networkResponse.header.status.ToString()));
                return;
            }
            Logger.WarnCh("comms", "Unexpected push notification received", networkResponse.header.tokenid);
        }

        public void Update()
        {
            if (LatencyReporter != null)
                LatencyReporter.Update();
        }

        ////////////////////////
        // ISessionManaged
        ////////////////////////

        public void Dispose()
        {
            if (network != null)
            {
                INetwork disposingNetwork = network;
                // Nulled before teardown, so a disconnect callback during teardown finds no
                // network in OnNetworkDisconnected and does nothing.
                network = null;
                try
                {
                    disposingNetwork.OnPushMessageReceived -= NetworkOnOnPushMessageReceived;
                    // Pending calls are flushed with a limit of 5 before disconnecting; any
                    // exception during teardown is logged and disposal continues.
                    disposingNetwork.FlushCallsBlocking(5);
                    disposingNetwork.Disconnect();
                    disposingNetwork.Dispose();
                    Logger.InfoCh("comms", GetHashCode(), "Network stopped");
                }
                catch (Exception ex)
                {
                    Logger.WarnCh("comms", GetHashCode(), "Network not cleanly stopped", ex);
                }
            }

            // Dropping the authenticator makes GoOnline refuse later restarts of this instance.
            authenticator = null;
            Status = WolfNetworkStatus.Shutdown;
        }

        public void Resume()
        {
            if (network != null)
                network.Resume();
        }

        public void Pause()
        {
            if (network != null)
            {
                // A Queueing network sends what is queued before pausing, even if no flush trigger
                // has fired.
                if (status == WolfNetworkStatus.Queueing && queue.Count > 0)
                    Flush();
                network.FlushCallsBlocking(5);
                network.Pause();
            }
        }

        public void StopForDestroy()
        {
            if (network != null)
            {
                // Unlike Pause, this sends no queued commands before pausing.
                network.Pause();
            }
        }

        public void Purge()
        {
            // Only the queue is cleared; the connection and status are unchanged.
            queue.Clear();
        }

        ////////////////////////
        // NetworkListener
        ////////////////////////

        public void OnNetworkConnected()
        {
            // A connect callback in any other state leaves the status as it is.
            if (status == WolfNetworkStatus.Connecting)
            {
                Status = WolfNetworkStatus.Queueing;
            }

            // After the first Auth, each reconnect moves from Queueing straight to Authenticating.
            if (authOnConnect)
            {
                Auth();
            }
        }

        /// <summary>
        /// Call the auth RPC to register the player for receiving protocol buffers.
        /// </summary>
        public void Auth()
        {
            authOnConnect = true;

            Status = WolfNetworkStatus.Authenticating;
            // On OK the network returns to Queueing; any other status sets Shutdown and
            // disconnects.
            authenticator.DoAuth(network, authStatus =>
            {
                Logger.InfoCh("comms", GetHashCode(), "Auth Response", authStatus);
                if (authStatus == AuthResponseStatus.OK)
                {
                    Status = WolfNetworkStatus.Queueing;
                    return;
                }
                Status = WolfNetworkStatus.Shutdown;
                network.Disconnect();
            });
        }

        public void OnNetworkDisconnected()
        {
            // Can be null as a result of application termination
            if (network != null)
            {
                Debug.Log("OnNetworkDisconnected");
                // Loop then retries the connection on the connectInterval timer, or at once if an
                // RPC is queued.
                Status = WolfNetworkStatus.Disconnected;
                queue.HandleDisconnect();

                Analytics.TrackEvent("comms.disconnect", new Dictionary<string, string> { { "app_funnel_page", Application.internetReachability.ToString() } });

                App.Instance.Errors.ThrowNonCritical(Lang.Tran("dialog-disconnected", "Could not connect to server. Please check your internet connection."));
            }
        }

        public void AddLogFields(IDictionary<string, string> fields)
        {
            // Queue details are added only while commands are waiting.
            if (queue.Count > 0)
            {
                fields.Add("networkQueueLength", queue.Count.ToString());
                fields.Add("networkQueueCommands", queue.GetForLog());
            }
            if (DeviceSettings.AuthUsername != null)
            {
                fields.Add("networkUsername", DeviceSettings.AuthUsername);
            }
        }

        public void OnApplicationPause(bool pauseStatus)
        {

        }
    }
}
