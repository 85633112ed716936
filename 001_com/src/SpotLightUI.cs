/*
 * Keeps this UI object placed over a world point every frame, converting through the given camera
 * or, when none is set, through the world view.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class SpotLightUI : MonoBehaviour {
	
	public Vector3 WorldPosition;
    private Camera WorldCamera;
	private Tweener tweener;
	
    public void Track(Vector3 worldPosition, Camera worldCamera = null)
	{
		WorldPosition = worldPosition;
        WorldCamera = worldCamera;
	}
	
	public void TweenTo(Vector3 worldPosition, float time)
	{
		if (tweener != null) {
			tweener.Kill();
		}	
		// HOTween animates the WorldPosition field by name, so Update follows the moving point;
		// killing the previous tween stops two tweens from competing.
		tweener = HOTween.To(this, time, "WorldPosition", worldPosition);
	}
	
	void Update() {
        if (WorldCamera)
        {
            transform.position = TileViewUtils.UIPositionFromView(WorldCamera, WorldPosition, transform);
        }
        else
        {
            transform.position = TileViewUtils.UIPositionFromWorldView(WorldPosition, transform);
        }
	}
	
	void OnDestroy()
	{
		if (tweener != null) {
			tweener.Kill();
		}		
	}
}	
