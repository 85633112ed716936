/*
 * Contract for a UI action handler that can be told to close.
 */
using UnityEngine;

public interface IUIActionHandler
{
	void Close();
}
