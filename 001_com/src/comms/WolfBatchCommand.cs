/*
 * Packs a list of service requests into one batch message and sends it. Send increments a sequence
 * id shared by all instances and builds a header whose token combines that id and the clock. It
 * also builds a BatchReq with the client's four config versions, auth, language, environment,
 * registration time and notification and chat handshakes. The nested listener validates the
 * response header, decodes BatchResp, starts language and live config updates, invokes the
 * callback, and then records any online notifications along with the new poll time.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

namespace comms
{
    class WolfBatchCommand
    {
        /// <summary>
        /// Static, so every instance shares one counter; it increases on each Send and is never
        /// reset.
        /// </summary>
        private static int sequenceId;
        
        public void Send(com.torvinex.network.INetwork network, AuthTicket ticket, List<WolfServiceReq> requests, Action<BatchResp> onResponse)
        {
            sequenceId++;

            var cmdHeader = new com.torvinex.network.proto.ClientServerMessageHeader();
            var dateTime = System.DateTime.Now;
            // Parts are joined as text: sequence 7 at minute 5, second 9, millisecond 30 gives
            // "BatchReq-7-5930".
            cmdHeader.tokenid = "BatchReq-" + sequenceId + "-" + dateTime.Minute + dateTime.Second + dateTime.Millisecond;
            cmdHeader.version = "1.89.0.84";
            cmdHeader.service = "gameservice";
            cmdHeader.authentication = ticket.Hash;
            cmdHeader.supportsCompression = true;
			cmdHeader.platform = com.torvinex.network.proto.Platform.IOS;

            var batchReq = new BatchReq();
            batchReq.id = sequenceId;
            // Reports the client's current version for the game, language, news and live config
            // handles.
            CMSDownloader cmsDownloader = Session.Instance.cmsDownloader;
            batchReq.cmsVersion = cmsDownloader.GetCurrentVersion(Config.GameHandle);
            batchReq.cmsLangVersion = cmsDownloader.GetCurrentVersion(Config.LangHandle);
            batchReq.cmsNewsVersion = cmsDownloader.GetCurrentVersion(Config.NewsHandle);
            batchReq.cmsLiveConfigVersion = cmsDownloader.GetCurrentVersion(Config.LiveHandle);
            // Requests are appended to the batch's array in list order.
            ArrayUtils.AddToArray<WolfServiceReq>(ref batchReq.requests, requests);
            batchReq.authenticationTicket = ticket.Hash;
            batchReq.language = DeviceSettings.Language;
            batchReq.environmentClassifier = AppConfig.Selected().group;
            batchReq.registrationTimestamp = DeviceSettings.RegistrationTimestamp;

            ChatChannel globalChannel = null;
            // Without a session, no last notification time is sent and the global chat id is null.
            if (Session.Exists)
            {
                // Only a positive poll time is sent; it is the value stored by the listener from
                // an earlier response.
                if (Session.Instance.Profile != null && Session.Instance.Profile.Records.lastPollTime > 0)
                {
                    batchReq.lastNotificationsTime = Session.Instance.Profile.Records.lastPollTime;
                }
                globalChannel = Session.Instance.Chat.FindScopeChannel(com.torvinex.wolf.model.ChatTO.Scope.Global, false);
            }
            // Handshakes are always set, even when there is no global channel.
            batchReq.handshakes = new NotificationHandshakesTO()
            {
                lastGlobalChatId = globalChannel == null ? null : globalChannel.LastChatId
            };

            network.Send(
                cmdHeader,
                raksha.ProtoOutput.ToBytes(batchReq),
                new WolfBatchCommandResponseListener(onResponse));
        }

        private class WolfBatchCommandResponseListener : com.torvinex.network.INetworkResponseListener
        {
            /// <summary>
            /// Default timeout of 30000 ms (30 seconds), which can be changed through
            /// TimeoutMilliseconds.
            /// </summary>
            private int timeoutMilliseconds = 30000;
            public System.Action<BatchResp> OnResponse;

            public WolfBatchCommandResponseListener(System.Action<BatchResp> onResponse)
            {
                OnResponse = onResponse;
            }

            public int TimeoutMilliseconds { get { return timeoutMilliseconds; } set { timeoutMilliseconds = value; } }

            public void OnNetworkResponse(com.torvinex.network.NetworkResponse response)
            {
                // The header is validated before the payload is decoded.
                GatewayResponseValidator.Validate(response.header);
                var batchResp = raksha.ProtoInput.FromBytes<BatchResp>(response.payload, Config.Root);

                // A language config version in the response starts a CMS update for the language
                // handle.
                if (!string.IsNullOrEmpty(batchResp.cmsLangConfigVersion))
                {
                    CMSDownloader cmsDownloader = Session.Instance.cmsDownloader;
                    cmsDownloader.RequestCMSUpdate(Config.LangHandle, batchResp.cmsLangConfigVersion, batchResp.langConfigPriorMD5, batchResp.langConfigMD5, null);
                }

                // Inline live config is applied directly; only when it is absent does a version
                // string trigger a download request.
                if (batchResp.liveConfig != null)
                {
                    Config.LiveHandle.ReceiveUpdate(batchResp.liveConfig);
                }
                else if (!string.IsNullOrEmpty(batchResp.liveConfigVersion))
                {
                    CMSDownloader cmsDownloader = Session.Instance.cmsDownloader;
                    cmsDownloader.RequestCMSUpdate(Config.LiveHandle, batchResp.liveConfigVersion, 
						batchResp.liveConfigPriorMD5, batchResp.liveConfigMD5, null, true);
                }

                // The callback runs after config updates have been started but before the
                // notifications below are recorded.
                if (OnResponse != null) OnResponse(batchResp);

                // Notifications are stored only when there are some, the time is positive and a
                // session exists; the saved lastPollTime is sent as lastNotificationsTime in the
                // next batch.
                if (batchResp.onlineNotifications != null && batchResp.onlineNotifications.Length > 0 && batchResp.lastNotificationTime > 0 && Session.Exists)
                {
                    Session session = Session.Instance;

                    if (session.Profile != null)
                    {
                        session.Profile.Records.lastPollTime = batchResp.lastNotificationTime;
                    }
                    session.Notifications.Add(batchResp.onlineNotifications, NotificationPeriod.Live);
                }
            }

        }
    }
}
