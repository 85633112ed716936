/*
 * Plays a sound when its object starts and stops it when the object is destroyed, following the
 * global effects setting. With an EventName set it uses Sound's Fabric events attached to this
 * object; without one it drives a local AudioSource.
 */
using UnityEngine;

public class Wolf3DSound : MonoBehaviour
{
	public string EventName;
	
	void Start()
	{
		if (Sound.SfxEnabled)
		{
			if (!string.IsNullOrEmpty(EventName))
			{
				Sound.PostEvent(EventName, gameObject);
			}
			else
			{
                var audioSource = GetComponent<AudioSource>();
                // Sources with playOnAwake set are left alone, both here and when the setting
                // changes.
                if (audioSource && !audioSource.playOnAwake) audioSource.Play();
			}
		}
	}
	
	void OnDestroy()
	{
		if (!string.IsNullOrEmpty(EventName))
		{
			Sound.PostStopEvent(EventName, gameObject);
		}
	}
	
	/// <summary>
	/// Sound.SetAndBroadcastSfxSetting calls this after updating its flag, so PostEvent is not
	/// refused when effects are turned back on.
	/// </summary>
	public void SfxSettingChanged(bool value)
	{
		if (!string.IsNullOrEmpty(EventName))
		{
			if (value)
			{
				Sound.PostEvent(EventName, gameObject);
			}
			else
			{
				Sound.PostStopEvent(EventName, gameObject);
			}
		}
		else
		{ 
            var audioSource = GetComponent<AudioSource>();
            if (audioSource && !audioSource.playOnAwake) { if(value) audioSource.Play(); else audioSource.Stop(); }
		}
	}
}
