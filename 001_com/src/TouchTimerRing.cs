using System.Collections;
using UnityEngine;

/// <summary>
/// This is a simple object used to indicate that some  action has been completed
/// </summary>
public class TouchTimerRing : MonoBehaviour
{
	public UISprite FillerSprite;
	private Vector3 WorldPosition;

	private UIWidget Widget;

	public bool Filled { get; private set; }


	public void Awake()
	{
		Widget = this.GetComponent<UIWidget>();
		// The ring starts hidden and only appears once StartFilling is called.
		this.gameObject.SetActive( false );
	}

	/// <summary>
	/// Activates the visual
	/// </summary>
	public void StartFilling( Vector3 worldPosition, float endTime )
	{
		WorldPosition = worldPosition;
		// Any running fill or fade is stopped so that two coroutines never drive alpha at the same
		// time.
		this.StopAllCoroutines();
		this.gameObject.SetActive( true );
		this.StartCoroutine( FillUpTask( endTime ) );
	}

	private void LateUpdate()
	{
		// transform the world object into UI space
		Vector3 finalPosition = TileViewUtils.UIPositionFromWorldView( WorldPosition, this.transform );
		// This runs in LateUpdate so the ring follows the world point after the camera has moved
		// this frame.
		this.transform.position = finalPosition;
	}

	private IEnumerator FillUpTask( float endTimer )
	{
		float currentTimer = 0;
		Widget.alpha = 0;
		Filled = false;
		// endTimer is in seconds. With endTimer set to 2, the fill amount reaches 0.5 after 1
		// second. If endTimer is 0 or less, the loop is skipped and Filled becomes true at once.
		while ( currentTimer < endTimer )
		{
			currentTimer += Time.deltaTime;

			// do not activate until time elapsed is > .1s, to ensure the correct object was selected
			if ( currentTimer > .1f )
			{
				Widget.alpha = 1f;
				if ( FillerSprite )
					FillerSprite.fillAmount = ( currentTimer / endTimer );
			}

			yield return null;
		}
		Filled = true;
	}

	private IEnumerator FadeOutTask()
	{
		while ( Widget.alpha > 0 )
		{
			// Alpha drops by one per second, so a fully visible ring fades out in about 1 second.
			Widget.alpha -= Time.deltaTime;
			yield return null;
		}
		this.gameObject.SetActive( false );
	}

	public void FinishedFilling()
	{
		// Filled is reset on both finish and cancel, so callers must read it before calling either
		// method.
		Filled = false;
		if ( this.gameObject.activeSelf  )
		{
			if ( FillerSprite )
				FillerSprite.fillAmount = 1;
			this.StopAllCoroutines();
			this.StartCoroutine( FadeOutTask() );
		}
	}

	public void CancelFilling()
	{
		Filled = false;
		if ( this.gameObject.activeSelf )
		{
			this.StopAllCoroutines();
			this.StartCoroutine( FadeOutTask() );
		}
	}
}
