/*
 * Passes when the running Unity player matches the configured platform. StandAlone covers the
 * Linux, macOS and Windows players, and unknown values fail.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using TorviNex.Logger;

public class DevicePlatformPredicate : BasePredicate
{
	public readonly DevicePlatformRequirement template;

	public DevicePlatformPredicate(DevicePlatformRequirement requirement) : base(requirement)
	{
		template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		// Editor platforms are not listed, so every case returns false when run inside the Unity
		// editor.
		switch (template.Platform)
		{
			case DevicePlatform.IOS:
				return Application.platform == RuntimePlatform.IPhonePlayer;
			case DevicePlatform.Android:
				return Application.platform == RuntimePlatform.Android;
			case DevicePlatform.StandAlone:
				return Application.platform == RuntimePlatform.LinuxPlayer ||
					Application.platform == RuntimePlatform.OSXPlayer ||
				   	Application.platform == RuntimePlatform.WindowsPlayer;
			default:
				return false;
		}
	}
}
