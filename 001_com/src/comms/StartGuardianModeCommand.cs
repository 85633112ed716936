/*
 * Enrolls the player in guardian mode. StartCoroutine returns null when the feature is disabled or
 * the player is already enrolled; otherwise it runs Coroutine. Coroutine shows a quick-load
 * transition and executes the empty start request. It activates guardian mode only when a response
 * arrived, and releases the transition either way.
 */
using UnityEngine;
using System.Collections;
using com.torvinex.wolf.commands;


namespace comms {
	public class StartGuardianModeCommand : WolfServiceCommand { 

		 public StartGuardianModeCommand() {
		}

		public static Coroutine StartCoroutine() 
		{
			if (!UserGuardianMode.Enabled)
			{
				Logger.Warn("StartGuardianModeCommand NOT ENABLED");
				return null;
			}
			
			if (UserProfile.Current.GuardianMode.IsEnrolled)
			{
				return null;
			}

			StartGuardianModeCommand command = new StartGuardianModeCommand();
			return Session.Instance.StartCoroutine(command.Coroutine());
		}

		protected override void Execute(WolfServiceReq req) {
			req.startGuardianMode = new ReqStartGuardianMode {
			};
		}


		private IEnumerator Coroutine()
		{
			Transition.Lock transition = Transition.Show (TransitionType.QuickLoad);
			WolfServiceResult result = new WolfServiceResult();
			
			yield return Session.Instance.StartCoroutine(Execute(result));
			if (result.Response != null)
			{
				Session.Instance.Profile.GuardianMode.SetActive(true);
			}
			
			transition.Release ();
		}


	}
}
