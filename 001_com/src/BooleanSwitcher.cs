/*
 * Shows one of two sets of GameObjects according to a single flag. SetSwitch activates the
 * enabledWhenTrue objects and deactivates the enabledWhenFalse ones, or the reverse, skipping null
 * entries. Awake applies the serialized flag once, and the enable, disable and toggle helpers all
 * route through SetSwitch.
 */
using UnityEngine;

public class BooleanSwitcher : MonoBehaviour
{
    public bool Enabled = false;
	public GameObject[] enabledWhenTrue = new GameObject[0];
	public GameObject[] enabledWhenFalse = new GameObject[0];
	
	private void Awake()
	{
		SetSwitch(Enabled);
	}

	public void SetSwitch(bool enabled)
	{
		Enabled = enabled;
		foreach (GameObject go in enabledWhenTrue)
		{
			if (go)
			{
				go.SetActive(enabled);
			}
		}
		foreach (GameObject go in enabledWhenFalse )
		{
			if (go)
			{
				go.SetActive(!enabled);
			}
		}
	}

    /// <summary>
    /// GetComponentsInChildren without arguments finds switchers only on root and its active
    /// descendants, so switchers under inactive objects are left unchanged.
    /// </summary>
    public static void SetSwitch(GameObject root, bool enabled)
    {
        foreach (BooleanSwitcher switcher in root.GetComponentsInChildren<BooleanSwitcher>())
        {
            if (switcher)
            {
                switcher.SetSwitch(enabled);
            }
        }
    }

	public void DisableSwitcher()
	{
		SetSwitch(false);
	}
	public void EnableSwitcher()
	{
		SetSwitch(true);
	}
	public void ToggleSwitcher()
	{
		SetSwitch(!Enabled);
	}
}
