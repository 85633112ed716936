/*
 * Changes an alliance member's role. Execute records the old role, applies the new one to the
 * member locally and builds the request. ChangeRoleTask waits for the reply, demotes the local
 * player when the creator role was handed over, and reports the result through analytics, a
 * not-allowed dialog or an error incident.
 */
namespace comms
{
	using System.Collections;
	using com.torvinex.wolf.config;
	using com.torvinex.wolf.commands;

	public class ChangeAllianceRoleCommand : WolfServiceCommand
	{
		private AllianceMember member;
		private AllianceRole newRole;
		private AllianceRole oldRole;

		public ChangeAllianceRoleCommand ()
		{
		}

    public static UnityEngine.Coroutine StartCoroutine(
      AllianceMember member, AllianceRole newRole)
    {
			// Only member and newRole are set here; oldRole is filled in later by Execute.
			var cmd = new ChangeAllianceRoleCommand () {
				member = member,
				newRole = newRole
			};

			UnityEngine.Debug.Log("Change role of " + member.Name + " (" + member.Clide + ") to " + newRole);
			return Session.Instance.StartCoroutine(cmd.ChangeRoleTask());
    }

		protected override void Execute (WolfServiceReq req)
		{
			// The previous role is kept for analytics. The local update and OnChanged happen only
			// when the role actually differs.
			oldRole = member.Role;

			req.changeRole = new ReqChangeRole() {
				clide = member.Clide,
				newRole = AllianceUtils.GetRoleId(newRole)
			};

			if (member.Role != newRole) {
				member.Role = newRole;
				member.OnChanged();
			}
		}

		IEnumerator ChangeRoleTask()
		{
			// Handing over the creator role is the one case that shows a transition while waiting
			// for the reply.
			bool isChangingKing = newRole == Config.Globals.allianceCreatorRole;
			WolfServiceResult result = new WolfServiceResult();
			Session.Instance.StartCoroutine(Execute(result));

			var transition = isChangingKing ? Transition.Show() : null;
			while (!result.Finished) {
				yield return null;
			}
			if (transition != null) {
				transition.Release ();
			}

			var resp = result.Response;
			// Offline, or with no changeRole section, nothing happens: no analytics and no dialog.
			if (!result.Offline && resp.changeRole != null) {
				if (resp.changeRole.status == RespChangeRole.ChangeStatus.Ok) {
					var myMembership = UserProfile.Current.AllianceMembership;

					// Update my profile by being demoted from King if this call was to make someone else King
					if (isChangingKing && myMembership != null && myMembership.Role == Config.Globals.allianceCreatorRole) {
						myMembership.Role = Config.Globals.allianceDefaultRole;
					}

					// Analytics
					var parameters = new System.Collections.Generic.Dictionary<string, string>();
					parameters["target_clide"] = member.Clide;
					// Role ids are added only when the roles are not null, so a member with no
					// previous role produces no target_old_role entry.
					if (oldRole != null) {
						parameters["target_old_role"] = oldRole.id;
					}
					if (newRole != null) {
						parameters["target_new_role"] = newRole.id;
					}
					Analytics.TrackEvent("alliance.role.update", parameters);
        } else if (resp.changeRole.status == RespChangeRole.ChangeStatus.NotAllowed) {
          BasicDialog.DialogData data = new BasicDialog.DialogData("title-headline-2");
          data.Title = Lang.Tran("alliance-changerole-notallowed-title", "Role Change");
          data.Headline = Lang.Tran("alliance-changerole-notallowed-healine", "Sorry!");
          data.Body = Lang.Tran("alliance-changerole-notallowed", "You are not allowed to make this change.");
          BasicDialog.Show(data);
				} else {
					// Any status other than Ok or NotAllowed raises an error incident whose
					// message names the member, the new role and the status.
					App.Instance.Errors.Throw(new WolfErrorIncident(23, null,
						"Error changing role of " + member.Name + " to " + newRole + " status = " + resp.changeRole.status));
					yield break;
				}
			}
		}
	}
}
