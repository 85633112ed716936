/*
 * Maps the running Unity platform to a DevicePlatform value: Android and iPhone players by runtime
 * platform, the editor as StandAlone, and anything else as Unknown.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public static class BattleCommandUtils
{
	public static DevicePlatform GetBattlePlatform ()
	{
		if (Application.platform == RuntimePlatform.Android) {
			return DevicePlatform.Android;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			return DevicePlatform.IOS;
		} else if (Application.isEditor) {
			return DevicePlatform.StandAlone;
		} else {
			return DevicePlatform.UnknownPlatform;
		}
	}
}
