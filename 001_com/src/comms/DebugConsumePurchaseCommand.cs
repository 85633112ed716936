/*
 * Consumes an in-app purchase bundle through a debug admin call. With mocked comms,
 * CreateAndExecute consumes locally, adds a reward notification for each bundle item and reports
 * an accepted result. Online, it shows a quick-load transition, sends the request and, on
 * acceptance, polls for reward notifications before releasing the transition. Offline, it shows an
 * error dialog. Execute also starts the store-side consume while it builds the request.
 */
using System;
using com.torvinex.wolf.admin;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms {
    public class DebugConsumePurchaseCommand : AdminServiceCommand {
        private InAppPurchaseBundle bundle;

        /// <summary>
        /// The constructor is private, so instances come only from CreateAndExecute.
        /// </summary>
        private DebugConsumePurchaseCommand(InAppPurchaseBundle bundle) {
            this.bundle = bundle;
        }

        public static void CreateAndExecute(InAppPurchaseBundle bundle) {
            if (DeviceSettings.MockedComms) {
                DebugConsumePurchaseCommand.DoConsume(bundle);

                // Each id increments the counter after use, so the notification and reward ids
                // differ. For example, the first item gets N and N+1 and the second gets N+2 and
                // N+3.
                long offlineId = DateTime.Now.ToFileTimeUtc();
                foreach (InAppPurchaseBundleItem item in bundle.items) {
                    Session.Instance.Notifications.Add(
                    new NotificationTO {
                        type = NotificationType.Reward,
                        id = "offline" + offlineId++,
                        reward = new RewardTO {
                            id = "offline" + offlineId++,
                            rewardTemplate = item.reward
                        }
                    }, NotificationPeriod.Live);
                }
                // The mocked response is built with ACCEPTED, bug false and retry false.
                WolfIAP.OnConsumeFinished(new RespConsumePurchase {
                            bundleId = bundle.id,
                            result = PurchaseResult.ACCEPTED,
                            bug = false,
                            retry = false
                        });
            } else if (Session.Instance.Network.IsOnline()) {
                // Every branch of the response callback below releases this lock exactly once.
                Transition.Lock transitionLock = Transition.Show(TransitionType.QuickLoad);
                new DebugConsumePurchaseCommand(bundle).Execute(
                    delegate(AdminResp resp) {
                        if (resp.debugConsumePurchase != null) {
                            Logger.InfoCh("comms","Consume status=", resp.status, "bug=", resp.debugConsumePurchase.bug, 
                                                    "result=", resp.debugConsumePurchase.result, "retry=", resp.debugConsumePurchase.retry);

                            if (resp.debugConsumePurchase.result == PurchaseResult.ACCEPTED) {
                                WolfIAP.OnConsumeFinished(resp.debugConsumePurchase);

                                // Get the notifications about the rewards
                                new PollCommand().Execute(
                                    delegate(WolfServiceResp response) {
                                        transitionLock.Release();
                                    },
                                    delegate {
                                        transitionLock.Release();
                                    }
                                );
                            } else {
                                transitionLock.Release();
                            }
                        } else {
                                                // With no debugConsumePurchase in the reply, only
                                                // the status is logged before the lock is released.
                                                Logger.InfoCh("comms","Consume status=", resp.status, resp.debugConsumePurchase);
                            transitionLock.Release();
                        }
                    }
                );
            } else {
                BasicDialog.Show(new BasicDialog.DialogData("title-headline-2") {
                    Title = Lang.Tran("bundle-offline-title", "Error"),
                    Headline = Lang.Tran("bundle-offline-headline", "Sorry!"),
                    Body = Lang.Tran("bundle-offline-desc", "You are offline and we can't consume your bundle, please check your internet connection and try again.")
                });
            }
        }

        protected override AdminReqRepType Type() {
            return AdminReqRepType.DebugConsumePurchase;
        }

        protected override void Execute(AdminReq req) {
            UserProfile profile = Session.Instance.Profile;

            req.debugConsumePurchase = new ReqDebugConsumePurchase() {
                bundleId = this.bundle.id,
                storeType = WolfIAP.GetStoreType(),
                clide = profile.Clide,
            };

            // The local consume runs as the request is built, before the server replies.
            DoConsume(bundle);
        }

        /// <summary>
        /// Forwards only the bundle's sku_id, and it is shared by the mocked and server paths.
        /// </summary>
        private static void DoConsume(InAppPurchaseBundle bundle) {
            WolfIAP.OnConsume(bundle.sku_id);
        }
    }
}
