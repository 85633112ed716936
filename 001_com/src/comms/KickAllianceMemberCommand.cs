/*
 * KickWithConfirmation shows a two-button dialog. No reports false to onDone at once, and Yes
 * builds a command for the member and runs KickCoroutine on the session. The Execute override
 * sends only the member's clide. KickCoroutine reads the reply, removes the member from the local
 * list on Ok, shows a not-allowed dialog for any other status, and always ends by calling onDone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Removes a member from the player's alliance after the player confirms. The member leaves
    /// the local alliance once the server accepts; onDone hears whether the kick went through.
    /// </summary>
    public class KickAllianceMemberCommand : WolfServiceCommand
    {
        private AllianceMember member;

        public KickAllianceMemberCommand()
        {
        }

        public static void KickWithConfirmation(AllianceMember member, Action<bool> onDone)
        {
            var dialogData = new BasicDialog.DialogData("title-headline-2");
            dialogData.Title = Lang.Tran("kick-member-confirm-title", "Kick");
            dialogData.Headline = Lang.Tran("kick-member-confirm-headline", "Are you sure?");
            // The "player" key and member.Name fill the [player] placeholder of the fallback text.
            dialogData.Body = Lang.Tran("kick-member-confirm", "player", member.Name, "Remove [player] from the kingdom?");
            dialogData.Buttons = new Dictionary<string, Action>();
            dialogData.Buttons.Add(Lang.Tran("button-no", "No"), () => { if (onDone != null) onDone(false); });
            dialogData.Buttons.Add(Lang.Tran("button-yes", "Yes"), () =>
            {
                KickAllianceMemberCommand command = new KickAllianceMemberCommand { member = member };
                Session.Instance.StartCoroutine(command.KickCoroutine(onDone));
            });
            BasicDialog.Show(dialogData);
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.kickMember = new ReqKickMember
            {
                clide = member.Clide
            };
        }

        private IEnumerator KickCoroutine(Action<bool> onDone)
        {
            WolfServiceResult result = new WolfServiceResult();
            yield return Session.Instance.StartCoroutine(Execute(result));

            // kicked stays false when offline, when the response or its kickMember part is null,
            // and for any status but Ok.
            bool kicked = false;
            if (result.Offline)
            {
                OfflineUtils.ShowOfflineDialog();
            }
            else if (result.Response != null && result.Response.kickMember != null)
            {
                if (result.Response.kickMember.status == RespKickMember.KickStatus.Ok)
                {
                    // The local list changes only while the member still has an alliance and is
                    // not already flagged removed; either way, an Ok status sets kicked to true.
                    if (member.Alliance != null && !member.WasRemoved)
                    {
                        member.Alliance.Members.Remove(member);
                    }
                    kicked = true;
                }
                else
                {
                    var data = new BasicDialog.DialogData("title-headline-2");
                    data.Title = Lang.Tran("kick-member-confirm-title", "Kick");
                    // The refusal borrows the change-role strings and is shown for every non-Ok
                    // status.
                    data.Headline = Lang.Tran("alliance-changerole-notallowed-healine", "Sorry!");
                    data.Body = Lang.Tran("alliance-changerole-notallowed", "You are not allowed to make this change.");
                    BasicDialog.Show(data);
                }
            }

            if (onDone != null)
            {
                onDone(kicked);
            }
        }
    }
}
