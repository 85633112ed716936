/*
 * Input abstraction for mouse button up/down by button id and pointer position.
 */
using UnityEngine;

namespace Swrve.Input
{
	public interface IInputManager
	{
		bool GetMouseButtonUp(int buttonId);
		bool GetMouseButtonDown(int buttonId);
		Vector3 GetMousePosition();
	}
}
