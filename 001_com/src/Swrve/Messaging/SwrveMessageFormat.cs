/*
 * Button action kinds and supported orientations for Swrve messages, implicitly numbered.
 */
using Swrve;

namespace Swrve.Messaging
{
	public enum SwrveActionType
	{
		Install,
		Dismiss,
		Custom
	}
	
	public enum SwrveOrientation
	{
		Portrait,
		Landscape,
		Both
	}
}
