/*
 * Animation contract for a message format and its buttons, including a per-format query of whether
 * the message is dismissed.
 */
using UnityEngine;

namespace Swrve.Messaging
{
	public interface ISwrveMessageAnimator
	{
		void InitMessage (SwrveMessageFormat format);
		void AnimateMessage (SwrveMessageFormat format);
		void AnimateButton (SwrveButton button);
		void AnimateButtonPressed (SwrveButton button);
		bool IsMessageDismissed(SwrveMessageFormat format);
	}
}
