/*
 * Base for commands that start a contest as an RPC. StartContestCoroutine shows a quick-load
 * transition, runs the request, waits for the result and then releases the transition. Subclasses
 * fill the request and override getStatus and getContest to read their part of the response. On a
 * response, the coroutine updates live contest state when a template is set. It then sends
 * analytics on Ok, logs on AlreadyStarted, and shows a failure dialog for any other status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;



namespace comms
{
    public abstract class StartContestCommand : WolfServiceCommand
    {
        const float DEFAULT_DURATION = 30.0f; // seconds - default for contests

        protected ContestTemplate contest;


        protected StartContestCommand ()
        {
            
        }


        internal override bool isRPC {
            get {
                return true;
            }
        }

        /// <summary>
        /// The defaults are an Unknown status and no contest, so a subclass that does not override
        /// these ends in the failure dialog.
        /// </summary>
        protected virtual StartStatus getStatus ( WolfServiceResp resp ) {
            return StartStatus.UnknownStartStatus;
        }

        protected virtual ContestTO getContest ( WolfServiceResp resp ) {
            return null;
        }

        protected IEnumerator StartContestCoroutine ()
        {
            Transition.Lock transition = Transition.Show (TransitionType.QuickLoad);

            WolfServiceResult result = new WolfServiceResult ();

            yield return Session.Instance.StartCoroutine (Execute (result));

            // Released before any dialog is shown, both offline and online.
            transition.Release ();

            if ( result.Offline ) {
                OfflineUtils.ShowOfflineDialog ();

            } else if ( result.Response != null ) {

                WolfServiceResp resp = result.Response;
                ContestTO contestTo = getContest ( resp );
                StartStatus status = getStatus ( resp );

                if ( contest != null ) { // LDO contests dont have contest templates
                    Session.Instance.Contests.UpdateState ( contestTo, ContestStateUpdatePeriod.Live );
                }

                if ( status == StartStatus.Ok ) {
                    // analytics
                    string eventName = "contest.declare";
                    var dict = new Dictionary<string, string> {
                        {"pv_contest", contest.id},
                        {"pv_contest_type", contest.type.ToString()},
                    };

                    Analytics.TrackEvent ( eventName, dict );

                } else if ( status == StartStatus.AlreadyStarted ) {
                    Logger.InfoCh ( LogChannel.CONTESTS, "Contest already started (by someone else?): " + contest );
                } else {
                    // The key is built from the lower-cased status name, so UnknownStartStatus
                    // gives start-contest-fail-unknownstartstatus. When that key has no
                    // translation, the generic failure text is shown.
                    string langkey = "start-contest-fail-" + status.ToString ().ToLower ();
                    Logger.WarnCh ( LogChannel.CONTESTS, "Contest start failed langkey = " + langkey );

                    BasicDialog.DialogData data = new BasicDialog.DialogData ( "title-headline-2" ) {
                        Title = Lang.Tran ( "start-contest-fail-title", "Tournament" ),
                        Headline = Lang.Tran ( "start-contest-fail-headline", "Sorry!" ),
                        Body = Lang.HasTran ( langkey ) ? Lang.Tran ( langkey ) : Lang.Tran ( "start-contest-fail", "Failed" )
                    };
                    BasicDialog.Show ( data );
                }
            }
        }
    }
}
