/*
 * Turns an alliance membership change into client state, dialogs, analytics and chat entries.
 * OnAdded first handles notifications about the local player, outside the historic period, by
 * status: claiming an approved membership, joining, applying a role change, or showing declined
 * and kicked dialogs. Notifications about other players mark earlier ones about the same player as
 * superseded, register themselves and go into alliance chat as request items. The member list is
 * then updated for non-historic notifications, and role changes, kicks and departures get a plain
 * chat line. The class also serves as a chat item for the alliance channel.
 */
using System;
using System.Collections.Generic;
using TorviNex;
using comms;
using UnityEngine;
using UnityEngine.Assertions;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using JsonFx.Json;

public class AllianceMembershipNotification : NotificationBase, IChatItem
{
    /// <summary>
    /// Set for other players' approved, declined and cancelled notifications, meaning the request
    /// was answered; a plain request leaves it false.
    /// </summary>
    public bool UserResponded = false;
    /// <summary>
    /// Filled from the notification's membership payload in PopulateFromTo; every other method
    /// reads it, so population must come before OnAdded.
    /// </summary>
    public AllianceMembershipRequestTO membership { get; private set; }

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        this.membership = notificationTo.membership;
        // Replaces the timestamp the base took from the notification; a membership timestamp of
        // zero or less clears TimeStampKnown even if the base one was known.
        SetTimestamp(membership.timestamp);
    }

    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
        // Own notification means the payload's clide equals the profile's; the next block applies
        // only to the local player.
        bool isOwnNotification = Profile.Clide == membership.clide;
        // Cleared when a role change has already updated the member list, so the general update
        // near the end does not run a second time.
        bool shouldParentTest = true;

        if (isOwnNotification && period != NotificationPeriod.Historic)
        {
            Profile.MembershipRequest = membership;
            if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Approved)
            {
                // Whether the player has no alliance, another one or this same one, a claim
                // command is enqueued for the approved alliance id; only the same-alliance case
                // also logs.
                if (Profile.Alliance == null)
                {
                    ClaimMembershipCommand.CreateAndEnqueue(membership.allianceId);
                }
                else if (Profile.Alliance.Id != membership.allianceId)
                {
                    ClaimMembershipCommand.CreateAndEnqueue(membership.allianceId);
                }
                else if (Profile.Alliance.Id == membership.allianceId)
                {
                    Debug.Log("Received approve notification to the alliance we are already in.");
                    ClaimMembershipCommand.CreateAndEnqueue(membership.allianceId);
                }
            }
            else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Joined)
            {
                if (Profile.Alliance == null)
                {
                    if (period == NotificationPeriod.Historic)
                    {
                        // Historic.
                    }
                    else
                    {
                        Debug.Log("Received join notification while we are not in any alliance, lets just blindly join it!.");

                        // GetOrCreate uses the payload's id and name, so the alliance exists
                        // locally before the player is added with the payload role.
                        Alliance alliance = Session.Instance.Alliances.GetOrCreate(membership.allianceId, membership.allianceName);
                        alliance.Members.Add(Profile, AllianceUtils.GetRole(membership.role));
                        QueueJoinedDialog();

                        // The sidebar page is refreshed only when a sidebar exists.
                        if (SideBar.Current)
                        {
                            SideBar.Current.Content.RefreshCurrentPage();
                        }
                    }
                }
                else if (Profile.Alliance.Id == membership.allianceId)
                {
                    // When the player is already in an alliance with this id, the joined dialog is
                    // skipped only for the creator role. When the player is in a different
                    // alliance, nothing is shown here, but the analytics below still fire.
                    if (period == NotificationPeriod.Historic || membership.role != AllianceUtils.GetCreatorRole().id)
                    {
                        Debug.Log("Received join notification to the alliance we are already in, assume first login since join, show dialog.");
                        QueueJoinedDialog();

                        if (SideBar.Current)
                        {
                            SideBar.Current.Content.RefreshCurrentPage();
                        }
                    }
                }

                // Analytics fire for every own joined notification outside the historic period,
                // whichever branch above ran.
                Dictionary<string, string> analyticsParams = new Dictionary<string, string> {
                    { "alliance_id", this.membership.allianceId }
                };

                Analytics.TrackEvent("alliance.join", analyticsParams);
                Analytics.AdjustTrackEvent("joinedkingdom");
                Analytics.TrackFBEvent("joinedkingdom", analyticsParams);
            }
            else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged)
            {

                // When GetRole gives null, the whole role change is ignored, dialog included.
                AllianceRole role = AllianceUtils.GetRole(membership.role);
                if (role != null)
                {
                    // Without a local alliance, the player is first added to the payload's
                    // alliance with the new role.
                    if (Profile.Alliance == null)
                    {
                        Alliance alliance = Session.Instance.Alliances.GetOrCreate(membership.allianceId, membership.allianceName);
                        alliance.Members.Add(Profile, role);
                    }

                    if (period != NotificationPeriod.Historic)
                    {
                        // The member list is updated here and a role sync enqueued; clearing the
                        // flag prevents the repeat update at the end.
                        shouldParentTest = false;
                        Profile.Alliance.Members.Update(membership);
                        SyncMembershipRoleCommand.CreateAndEnqueue();
                    }

                    QueueRoleChangedDialog();
                }
            }
            else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Declined ||
                     membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull)
            {
                // Declined and full rejections share one dialog, built when the queue runs, from
                // the language dictionary, so [allianceName] and [comment] come from the payload.
                Session.Instance.Queues.QueueNonBattle(delegate
                {
                    Dictionary<string, string> langDict = this.CreateLangDict();

                    var bodyText = Lang.Tran("alliance-declined-dialog", langDict, "You were declined to join [allianceName]...\n\"[comment]\"");
                    var headline = Lang.Tran("alliance-declined-headline", "Sorry!");
                    var title = Lang.Tran("alliance-declined-title", "Membership Declined");
                    var dialogData = new BasicDialog.DialogData("title-headline-2")
                    {
                        Title = title,
                        Headline = headline,
                        Body = bodyText,
                    };
                    BasicDialog.Show(dialogData);
                });
            }
            else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked)
            {
                // A kick enqueues a role sync and queues the kicked dialog; the chat line is added
                // later by TryAddToChat.
                SyncMembershipRoleCommand.CreateAndEnqueue();
                QueueKickedDialog();
            }
        }

        var status = membership.status;
        // Requested, Approved, Declined and Cancelled each supersede earlier registered
        // notifications about the same clide, register this one and add it to chat. Requested adds
        // to chat before superseding and leaves UserResponded false.
        if (isOwnNotification == false)
        {
            // Someone else's notification, possibly add to chat.
            if (status == AllianceMembershipRequestTO.AllianceMembershipStatus.Requested)
            {
                AddRequestToChat();
                Manager.SupersedPastNotificationsOf(this, SupersedableTest);

                Manager.RegisterSupersedable(this);

            }
            else if (status == AllianceMembershipRequestTO.AllianceMembershipStatus.Approved)
            {
                Manager.SupersedPastNotificationsOf(this, SupersedableTest);
                Manager.RegisterSupersedable(this);
                UserResponded = true;
                AddRequestToChat();
            }
            else if (status == AllianceMembershipRequestTO.AllianceMembershipStatus.Declined)
            {
                Manager.SupersedPastNotificationsOf(this, SupersedableTest);
                Manager.RegisterSupersedable(this);
                UserResponded = true;
                AddRequestToChat();
            }
            else if (status == AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled)
            {
                Manager.SupersedPastNotificationsOf(this, SupersedableTest);
                Manager.RegisterSupersedable(this);
                UserResponded = true;
                AddRequestToChat();
            }
            else if (status == AllianceMembershipRequestTO.AllianceMembershipStatus.Left)
            {
                // A leaving player's pending troop donation request is cancelled; the "left" chat
                // line still comes from TryAddToChat.
                Profile.DonatedTroops.CancelRequest(membership.clide);
            }
        }

        var alliancePlayer = Profile.Alliance;
        // Runs only outside the historic period, only when the profile has an alliance, and not
        // after a role change already updated the list.
        if (alliancePlayer != null && period != NotificationPeriod.Historic && shouldParentTest)
        {
            alliancePlayer.Members.Update(membership);
        }

        // Runs for every period and for own and others' notifications alike, so historic role
        // changes, kicks and departures also produce chat lines.
        TryAddToChat();
    }

    private bool SupersedableTest(NotificationBase notification)
    {
        // Matches any other membership notification about the same player clide, whatever its
        // status; for example, a new Approved for player X supersedes X's earlier Requested item.
        if (notification is AllianceMembershipNotification && notification != this)
        {
            var membership = (notification as AllianceMembershipNotification);
            return (membership.membership.clide == this.membership.clide);
        }

        return false;
    }

    /// <summary>
    /// Each of these dialogs is queued for a non-battle moment and receives this notification,
    /// which carries the payload.
    /// </summary>
    public void QueueKickedDialog()
    {
        Session.Instance.Queues.QueueNonBattle(delegate
        {
            AllianceRoleChangeDialog.ShowKicked(this);
        });
    }

    public void QueueJoinedDialog()
    {
        Session.Instance.Queues.QueueNonBattle(delegate
        {
            AllianceRoleChangeDialog.ShowJoined(this);
        });
    }

    public void QueueRoleChangedDialog()
    {
        Session.Instance.Queues.QueueNonBattle(delegate
        {
            AllianceRoleChangeDialog.ShowRoleChanged(this);
        });
    }


    /// <summary>
    /// Only RoleChanged, Kicked and Left produce a line; every other status leaves chatLine null
    /// and adds nothing.
    /// </summary>
    private void TryAddToChat()
    {
        string chatLine = null;
        var langDict = CreateLangDict();

        switch (membership.status)
        {
            case AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged:
                chatLine = Lang.Tran("chat-role-change", langDict, "[playerName] is now a [role]");
                break;
            case AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked:
            {
                // The text key depends on whether the payload comment is non-empty; both keys
                // share one fallback text.
                bool hasComment = false;
                string commentStr;
                if (langDict.TryGetValue("comment", out commentStr))
                {
                    hasComment = !string.IsNullOrEmpty(commentStr);
                }
                string textKey = hasComment ? "chat-alliance-kicked" : "chat-alliance-kicked-no-comment";
                chatLine = Lang.Tran(textKey, langDict, "[playerName] was removed by [alliancePlayerName]. \n\"[comment]\"");
                break;
            }
            case AllianceMembershipRequestTO.AllianceMembershipStatus.Left:
                chatLine = Lang.Tran("chat-alliance-left", langDict, "[playerName] left");
                break;
            default:
                break;
        }
        
        if (string.IsNullOrEmpty(chatLine) == false)
        {
            AddToAllianceChat(chatLine);
        }
    }

    private void AddRequestToChat()
    {
        var allianceChannel = Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, true);
        // The second argument is true for historic notifications and for the player's own
        // requests.
        allianceChannel.Add(this, Period == NotificationPeriod.Historic || this.membership.clide == Profile.Clide);
    }

    public Dictionary<string, string> CreateLangDict()
    {
        // Gender comes from the sender's entry in the current alliance's members. It is false when
        // there is no alliance, member list or matching member, and it selects the localised form
        // of both role names.
        var alliance = Session.Instance.MyAlliance;
        var fromMember = (alliance != null && alliance.Members != null) ? alliance.Members.Find(this.membership.clide) : null;
        var gender = (fromMember != null) ? fromMember.IsFemale : false;

        // Every key is added even when its payload value is null or empty, so a lookup of
        // "comment" always finds the key.
        var langDict = new Dictionary<string, string>();
        langDict.Add("playerName", this.membership.playerName);
        langDict.Add("role", AllianceUtils.GetLocalisedRoleSingular(this.membership.role, gender));
        langDict.Add("alliancePlayerName", this.membership.alliancePlayerName);
        langDict.Add("alliancePlayerRole", AllianceUtils.GetLocalisedRoleSingular(this.membership.alliancePlayerRole, gender));
        langDict.Add("comment", this.membership.comment);
        langDict.Add("allianceName", this.membership.allianceName);
        return langDict;
    }

    #region IChatItem Methods
    DateTime IChatItem.Timestamp
    {
        get { return Timestamp; }
    }

    String IChatItem.Id
    {
        get { return Id; }
    }

    public GameObject PopulateChatUi(SAPooledUITable table, int cellIndex)
    {
        // If we've been superseded by another notification, exit!
        if (SupersededBy != null)
            return new GameObject();

        // A superseded item returns an empty GameObject above, and a missing prefab returns null.
        // Otherwise a pooled ChatAllianceRequestItem is taken from the table and filled from this
        // notification.
        var promptPrefab = ResourceLoader.Instance.Load(Config.UIConfig.chatRequestJoinUI) as GameObject;
        if (promptPrefab == null)
        {
            return null;
        }

        ChatAllianceRequestItem item = table.GetPooledInstance<ChatAllianceRequestItem>(promptPrefab);
        item.Set(this);
        return item.gameObject;
    }

    public string GetBasicText()
    {
        return this.GetDisplayString();
    }

    public string GetDisplayString()
    {
        string displayString;

        Dictionary<string, string> langDict = CreateLangDict();


        // A request uses the comment variant only when a comment exists. An approval names the
        // approver only when alliancePlayerName has non-whitespace text; for example, "  " falls
        // back to the joined text.
        if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Requested)
        {
            if (string.IsNullOrEmpty(membership.comment))
            {
                displayString = Lang.Tran("chat-alliance-requested", langDict, "[playerName] requested to join.");
            }
            else
            {
                displayString = Lang.Tran("chat-alliance-requested-wcomment", langDict, "[playerName] requested to join.\n\"[comment]\"");
            }
        }
        else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Approved)
        {
            if (langDict.ContainsKey("alliancePlayerName") && !string.IsNullOrEmpty(langDict["alliancePlayerName"]) && langDict["alliancePlayerName"].Trim().Length > 0)
            {
                displayString = Lang.Tran("chat-alliance-approved", langDict, "[playerName] was approved to join by [alliancePlayerName].");
            }
            else
            {
                displayString = Lang.Tran("chat-alliance-joined", langDict, "[playerName] joined the Kingdom.");
            }
        }
        else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Declined)
        {
            displayString = Lang.Tran("chat-alliance-declined", langDict, "[playerName] was declined to join by [alliancePlayerName]. \"[comment]\"");
        }
        else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull)
        {
            displayString = Lang.Tran("chat-alliance-declined-full", langDict, "[playerName] was declined to join as it was full.");
        }
        else if (membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled)
        {
            displayString = Lang.Tran("chat-alliance-cancelled-join", langDict, "[playerName] cancelled join request");
        }
        else
        {
            displayString = Lang.Tran("chat-alliance-cancelled", langDict, "[playerName] requested to join.");
        }
        return displayString;
    }

    public bool CanUseBbCode()
    {
        // Bb code is allowed only when the configured list contains the Alliance scope's name; a
        // null list means no.
        if (Config.Globals.chatBBCodeChannels != null)
        {
            foreach (var channel in Config.Globals.chatBBCodeChannels)
            {
                if (channel == ChatTO.Scope.Alliance.ToString())
                {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion
}
