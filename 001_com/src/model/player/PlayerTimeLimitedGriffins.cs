/*
 * Tracks griffins granted for a limited time and retires them as they expire. The list is loaded
 * from and saved to the profile-extra data. Add grants or extends a griffin and restarts a session
 * coroutine that sleeps until the soonest expiry. On expiry the coroutine moves the roost off the
 * griffin if it is in use, then RemoveExpired drops every expired entry and fires expiry events.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.eventbus;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;

namespace model.player
{
    public class PlayerTimeLimitedGriffins : PlayerComponent
    {
        public const string DebugChannel = "griffins";
        
        /// <summary>
        /// The running expiry poll; each restart stops the previous one, so only one runs at a
        /// time.
        /// </summary>
        Coroutine pollingCoroutine;
        SessionCallbackQueues callbackQueues;
        IEventBus eventBus;

        List<TemporaryGriffinTO> griffins = new List<TemporaryGriffinTO>();

        public PlayerTimeLimitedGriffins(IEventBus eventBus, SessionCallbackQueues callbackQueues)
        {
            this.callbackQueues = callbackQueues;
            this.eventBus = eventBus;
        }
        
        public int Count { get { return griffins.Count; } }

        /// <summary>
        /// to.profileExtra must be set; PlayerProfile.PopulateFromTO creates it before any
        /// component loads. A missing griffin array leaves the list empty.
        /// </summary>
        public override void PopulateFromTO(PlayerTO to)
        {
            griffins.Clear();
            if (to.profileExtra.temporaryGriffins != null && to.profileExtra.temporaryGriffins.griffins != null)
            {
                griffins.AddRange(to.profileExtra.temporaryGriffins.griffins);
            }
        }

        /// <summary>
        /// Stops any running poll first; a new one starts only while griffins remain.
        /// </summary>
        public void RestartGriffinExpiryPoll(UserProfile profile)
        {
            if (pollingCoroutine != null)
            {
                Session.Instance.StopCoroutine(pollingCoroutine);
            }
            
            if (griffins.Count > 0)
            {
                pollingCoroutine = ((MonoBehaviour)Session.Instance).StartCoroutine(NotifyGriffinExpiry(profile));
            }
        }

        /// <summary>
        /// Negative once the expiry has passed; measured against ServerTime.Now.
        /// </summary>
        TimeSpan TimeToExpiry(TemporaryGriffinTO griffin)
        {
            var endTime = DateUtils.UnixMsToDateTime(griffin.expiryTime);
            var remainingTime = endTime - ServerTime.Now;
            return remainingTime;
        }

        /// <summary>
        /// Example: griffins expiring in 30 s, 10 s and 50 s select the 10 s one. The first griffin
        /// is always the starting candidate, so the zero initial timeToExpiry never wins; an empty
        /// list returns null.
        /// </summary>
        TemporaryGriffinTO GetNextGriffinToExpire()
        {
            TemporaryGriffinTO selectedGriffin = null;
            TimeSpan timeToExpiry = new TimeSpan();
            for (int i = 0; i < griffins.Count; i++)
            {
                var g = griffins[i];
                var time = TimeToExpiry(g);

                var selected = selectedGriffin == null;
                var shorterExpiryTime = time.TotalSeconds < timeToExpiry.TotalSeconds; 
                if(selected || shorterExpiryTime) {
                    selectedGriffin= g;
                    timeToExpiry = time;
                }
            }
            return selectedGriffin;
        }

        /// <summary>
        /// Sleeps until the soonest expiry, then checks the time again, since Add may have extended
        /// that griffin or changed the list meanwhile. Ends once the list is empty and clears
        /// pollingCoroutine.
        /// </summary>
        System.Collections.IEnumerator NotifyGriffinExpiry(UserProfile profile)
        {
            while (griffins.Count > 0)
            {
                var nextGriffin = GetNextGriffinToExpire();
                var expiry = TimeToExpiry(nextGriffin);
                var seconds = (float)expiry.TotalSeconds;
                yield return new WaitForSeconds(seconds);

                expiry = TimeToExpiry(nextGriffin);
                // Acts only if the griffin has really expired and is still listed; otherwise the
                // loop just picks its next target.
                if ((expiry.TotalSeconds <= 0) && griffins.Contains(nextGriffin))
                {
                    // The griffin has expired, force to abstain from using it
                    var roost = profile.EntitiesOwner.TitanBattleRoost;
                    if (roost != null)
                    {
                        var troop = roost.TroopJunction.Troop;
                        // The roost is swapped off the griffin only if it currently holds this
                        // griffin or another griffin that has expired by now.
                        var griffinIsInUse = troop != null && (troop.id == nextGriffin.griffinId
                            || griffins.Exists(gri => gri.griffinId == troop.id && gri.expiryTime < ServerTime.NowMs));
                        if (griffinIsInUse)
                        {
                            // The replacement is the first available titan with a permanent battle
                            // troop; with none, the roost's troop is changed to null.
                            var availableDragons = profile.Titans.FindTitansAvailable((TitanTemplate t) =>
                            {
                                return !t.isTemporaryBattleTroop && t.battleTroop != null;
                            }, false);

                            TroopTemplate dragon = (availableDragons.Count > 0) ? availableDragons[0].battleTroop : null;
                            ChangeBuildingCommand.ChangeTroop(roost.Building, dragon);
                        }
                    }

                    // Drops every griffin past the current time, not only the one waited for,
                    // which shrinks the list so the loop can end.
                    RemoveExpired(ServerTime.NowMs);
                }
            }

            pollingCoroutine = null;
        }


        /// <summary>
        /// Saves a copy of the list as a new array, creating the container when absent.
        /// </summary>
        public override void PopulateToTO(PlayerTO to)
        {
            if(to.profileExtra.temporaryGriffins == null) {
                to.profileExtra.temporaryGriffins = new TemporaryGriffinsTO();
            }
            
            to.profileExtra.temporaryGriffins.griffins = griffins.ToArray();
        }

        /// <summary>
        /// Expired means strictly earlier than serverTime. FindAll gathers the entries first, so
        /// removing them does not disturb the search.
        /// </summary>
        public void RemoveExpired(long serverTime) {
            var expired = griffins.FindAll(g => g.expiryTime < serverTime);
            expired.ForEach(Remove);
        }
        
        /// <summary>
        /// OnGriffinExpired fires at once; the expired dialog is queued only when both the event
        /// bus and callback queues are set.
        /// </summary>
        void Remove(TemporaryGriffinTO griffin)
        {
            griffins.Remove(griffin);

            if (eventBus != null)
            {
                eventBus.Fire(new OnGriffinExpired(griffin));
                if (callbackQueues != null)
                {
                    callbackQueues.QueueNonBattle(() => eventBus.Fire(new OnShowBeastExpiredDialog(griffin)), false, 0);
                }
            }
        }

        /// <summary>
        /// For a griffin already held, the duration is added to its current expiry, not to
        /// serverTime: an entry ending at noon plus 3600 seconds ends at one o'clock even if noon
        /// has passed. A new griffin expires at serverTime plus the duration and fires the
        /// received-dialog event. With a profile, the poll restarts to follow the new soonest
        /// expiry.
        /// </summary>
        public void Add(TimeLimitedGriffinReward timeLimitedGriffinReward, UserProfile profile, DateTime serverTime)
        {
            TemporaryGriffinTO g;
            var griffinExistsInList = griffins.Exists(gri => gri.griffinId == timeLimitedGriffinReward.griffin_id);
            if (griffinExistsInList)
            {

                g = griffins.Find(gri => gri.griffinId == timeLimitedGriffinReward.griffin_id);
                var time = DateUtils.UnixMsToDateTime(g.expiryTime);
                var expiryDate = time.AddSeconds(timeLimitedGriffinReward.durationSeconds);
                g.expiryTime = DateUtils.DateTimeToUnixMSTimestamp(expiryDate);
            }
            else
            {
                var griffinExpiryDateTime = serverTime.AddSeconds(timeLimitedGriffinReward.durationSeconds);
                var durationSinceEpoch = griffinExpiryDateTime;
                var durationSinceEpochMilliseconds = DateUtils.DateTimeToUnixMSTimestamp(durationSinceEpoch);

                g = new TemporaryGriffinTO()
                {
                    griffinId = timeLimitedGriffinReward.griffin_id,
                    expiryTime = durationSinceEpochMilliseconds
                };

                griffins.Add(g);

                if (eventBus != null)
                {
                    eventBus.Fire(new OnShowBeastRecievedDialog(g));
                }
            }

            if (profile != null)
            {
                RestartGriffinExpiryPoll(profile);
            }
        }





        public List<TroopTemplate> GetAvailable(long timeStamp, IEnumerable<TroopTemplate> allTroopsInConfig, System.Predicate<TroopTemplate> filter = null)
        {
            var allTroops = new List<TroopTemplate>();
            GetAvailable(timeStamp, allTroopsInConfig, allTroops, filter);
            return allTroops;
        }
        /// <summary>
        /// Appends to troopsOut without clearing it. Each griffin whose expiryTime is strictly
        /// after timeStamp is matched to the first config troop with its id, then filtered.
        /// </summary>
        public void GetAvailable(long timeStamp, IEnumerable<TroopTemplate> allTroopsInConfig, List<TroopTemplate> troopsOut, System.Predicate<TroopTemplate> filter = null)
        {

            foreach (var g in griffins)
            {
                var tempGriffin = g as TemporaryGriffinTO;
                if (tempGriffin != null && tempGriffin.expiryTime > timeStamp)
                {
                    var matchingTroop = allTroopsInConfig.FirstOrDefault(t => t.id == tempGriffin.griffinId);
                    if (matchingTroop != null)
                    {
                        var troopPassesFilter = filter == null || filter(matchingTroop);
                        if (troopPassesFilter)
                        {
                            troopsOut.Add(matchingTroop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first entry with the troop's id; gives zero once it has expired or when no
        /// entry matches.
        /// </summary>
        public TimeSpan GetRemainingTime(Int64 currenttime, TroopTemplate troop)
        {
            for (int i = 0; i < griffins.Count; i++)
            {
                var isThisGriffin = griffins[i].griffinId == troop.id;
                if (isThisGriffin)
                {
                    var serverCurrentTime = DateUtils.UnixMsToDateTime(currenttime);
                    var expiryTime = DateUtils.UnixMsToDateTime(griffins[i].expiryTime);
                    if (serverCurrentTime >= expiryTime)
                    {
                        return new TimeSpan(0);
                    }
                    else
                    {
                        return expiryTime - serverCurrentTime;
                    }
                }
            }
            return new TimeSpan(0);
        }

        /// <summary>
        /// Search the given titans for the one whose battle troop matches the given id
        /// </summary>
        public static TitanTemplate GetCompanion(string griffinTroopId, IEnumerable<TitanTemplate> titans)
        {
            // Returns the first match in enumeration order, or null when none matches.
            foreach (var titan in titans)
            {
                var battleTroop = titan.battleTroop;
                if (battleTroop != null && battleTroop.id == griffinTroopId)
                {
                    return titan;
                }
            }
            return null;
        }
    }
}
