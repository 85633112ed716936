/*
 * Drives a map camera over the ground plane y = 0: mouse or single-touch drag with inertia, scroll
 * or pinch zoom by changing FieldOfView, screen shake, and HOTween pans and zooms. Each Update
 * reads input when canPan is set and no hard pan tween runs, then applies shake, pushes the camera
 * back inside hardBounds and moves the sound listener. Tweens on the camera transform are pans,
 * and tweens on this component animate FieldOfView, so KillTweenAnimations cancels both.
 * OnDragOrZoomChange reports drag or pinch state, and Current is the last enabled instance.
 */
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;
using Holoville.HOTween.Core;

public class IsoCamera : MonoBehaviour
{
    public Camera theCamera;
    public GameObject ShakeHolder;

    public bool Draggable = true;
		
    bool zooming = false;
    public float dragStartedStatePixelThreshold = 20.0f;
   
    public bool canZoom = true;
    public bool canPan = true;
    public float minZoom = 2, maxZoom = 24;
    
    // Dragging/zooming state signalling
    public event Action<bool> OnDragOrZoomChange;
	
	public float UIOverlayAlpha = 0.5f;
	
    public IsoCameraDraggable IsDraggableHandle;
    public GetPanBarrierHandler GetPanBarrierHandler;
	
	Plane groundPlane;

    bool startedDragging = false;
    bool dragging = false;
    Vector3 mouseDownScreenPos;
    Vector3 mouseDownPos;
    Vector3 lastDragMousePosition;

    bool softPanning = false;
    /// <summary>
    /// Inertia: a running average of recent drag steps that StopDragging keeps adding to the camera
    /// while it decays.
    /// </summary>
    Vector3 initia;
    public float initiaMultiplier = 0.8f;
    public float initiaCutOff = 0.01f;

    public float CameraTweenTime = 1.6f;
    public EaseType CameraTweenEaseType = EaseType.EaseInOutQuad;
    public bool IsPlaneHorizontal = true;

    private const float CameraZoomFactor = 0.25f;
    private float inverseAttrition = 1.0f;
    private float touchDistance;
    
    /// <summary>
    /// Allowed view area, expressed in the camera's frame at Awake (originalMatrix) rather than in
    /// world space.
    /// </summary>
    [SerializeField]
    private Bounds hardBounds;

    [SerializeField]
    private Camera[] cameras;
    
    public static IsoCamera Current { get; private set; }

    /// <summary>
    /// Captured once in Awake so the bounds frame stays fixed while the camera moves.
    /// </summary>
    private Matrix4x4 originalMatrix = Matrix4x4.identity;

    public IsoCamera()
    {

    }

    void Awake()
    {
        if (theCamera == null)
        {
            theCamera = GetComponent<Camera>() != null ? GetComponent<Camera>() : Camera.main;
        }
        cameras = GetComponentsInChildren<Camera>();
        // Seeds currentFOV from theCamera and pushes it through the setter to the child cameras.
        this.FieldOfView = theCamera.fieldOfView;
        
        groundPlane = new Plane(Vector3.up, 0.0f);
        
        originalMatrix = theCamera.cameraToWorldMatrix;

        var all = new List<Camera>{theCamera};
        all.AddRange(cameras);

        gameObject.AddComponent<CameraBackgroundUIBlur>().SetCameras(all);
    }

    void OnEnable()
    {
        IsoCamera.Current = this;
    }

    private float currentFOV;
    public float FieldOfView {
        get { return this.currentFOV; }
        set {
            this.currentFOV = value;
            // Only the cameras found under this object receive the value; theCamera changes only
            // if it is one of them.
            Array.ForEach(this.cameras, (a) => a.fieldOfView = value);
        }

    }

    void Update()
    {
        if (this.canPan)
        {
            // Hard pans block input until the tween ends; during a soft pan input is still read,
            // and the scroll, pinch and drag-start paths kill the tween.
            if (!IsPanning() || softPanning)
            {
                float scrollWheel = Input.GetAxis("Mouse ScrollWheel") * 5.0f;
                if (scrollWheel != 0 && Draggable)
                {
                    KillTweenAnimations();
                    // Example: axis 0.1 becomes 0.5, and addZoom gets -0.5 × 0.25 × 5 = -0.625, so
                    // scrolling forward lowers the FOV.
                    addZoom(-scrollWheel * CameraZoomFactor * 5f, Vector3.zero);
                }
                if (Input.touchCount == 2 && this.IsDraggable)
                {

                    KillTweenAnimations();
                    this.shakeIntensity = 0;
                    dragging = false;

                    //pinch zoom
                    float distBetweenTouches = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);
                    Vector2 zoomMidPos = (Input.touches[0].position + Input.touches[1].position) / 2.0f;

                    float hitDist1;
                    Ray ray1 = theCamera.ScreenPointToRay(zoomMidPos);
                    groundPlane.Raycast(ray1, out hitDist1);


                    // mouseDownPos is the ground point under the fingers' midpoint at pinch start;
                    // offsetting by it keeps that point under the midpoint. Spreading from 300 to
                    // 320 px gives -20 × 0.25 × 0.1 = -0.5 FOV.
                    if (zooming)
                    {
                        Vector3 zoomPositionOffset = mouseDownPos - ray1.GetPoint(hitDist1);
                        float diffInZoom = touchDistance - distBetweenTouches;
                        addZoom(diffInZoom * CameraZoomFactor * 0.1f, zoomPositionOffset);
                    }
                    else
                    {
                        initia = Vector3.zero;
                        zooming = true;
                        mouseDownPos = ray1.GetPoint(hitDist1);
                        UpdateDragOrZoomState();
                    }
                    // Stored every frame, including the first, so each zoom step compares with the
                    // previous frame only.
                    touchDistance = distBetweenTouches;
                }
                else
                {
                    // Passing zooming lets a drag begin without a new press when one finger stays
                    // after a pinch; the event then fires once as the pinch ends.
                    this.processDrag(zooming);
                    bool wasZooming = zooming;
                    zooming = false;
                    if (wasZooming)
                    {
                        UpdateDragOrZoomState();
                    }
                }
            }
        }
        
        if (this.shakeIntensity > 0 && this.ShakeHolder)
        {
            Vector3 vec = this.ShakeHolder.transform.localPosition;
            vec.x = UnityEngine.Random.Range(-this.shakeIntensity, this.shakeIntensity);
            vec.z = UnityEngine.Random.Range(-this.shakeIntensity, this.shakeIntensity);

            this.ShakeHolder.transform.localPosition = vec;
            // Linear decay: Shake(0.5, 2) sets decay 0.25, so offsets shrink to zero over two
            // seconds.
            this.shakeIntensity -= this.shakeDecay * Time.deltaTime;
        }

        // Runs every frame, so any move from input, inertia or zoom is pulled back inside
        // hardBounds.
        this.UpdateBound();
        this.UpdateSoundListener();
    }
    float shakeIntensity = 0f;
    float shakeDecay = 0f;

    void UpdateSoundListener()
    {
        var soundListener = Sound.SoundListener;
        if (!soundListener)
            return;

        float dist;
        var ray = theCamera.ViewportPointToRay(new Vector3(0.5f,0.5f));
        groundPlane.Raycast(ray, out dist);
        // Backs the listener up the view ray from the ground by 1.5 × FOV, so it rises as the view
        // zooms out: FOV 10 puts it 15 units short of the ground point.
        dist -= this.FieldOfView * 1.5f;
        
        soundListener.transform.position = ray.GetPoint(dist);    
    }

    public void KillTweenAnimations()
    {
        Holoville.HOTween.HOTween.Kill(this.theCamera.transform);
        Holoville.HOTween.HOTween.Kill(this);
    }

    public void StopZooming()
    {
        Holoville.HOTween.HOTween.Kill(this);
    }

    private void processDrag(bool waszooming)
    {
        // Two or more touches count as released.
        var dragInputDown = Input.GetMouseButton(0) && Input.touchCount <= 1;

        if (dragInputDown)
        {
            float hitDist;
            var ray = theCamera.ScreenPointToRay(Input.mousePosition);
            Vector3 mousePos = Input.mousePosition;
            if (dragging)
            {
                shakeIntensity = 0f;
                groundPlane.Raycast(ray, out hitDist);

                if (!startedDragging)
                {
                    // Moving past dragStartedStatePixelThreshold pixels from the press marks a
                    // real drag, which cancels tweens and makes IsDraggingOrZooming true.
                    if ((mousePos - mouseDownScreenPos).magnitude > dragStartedStatePixelThreshold)
                    {
                        KillTweenAnimations();
                        startedDragging = true;
                    }
                }

                // mouseDownPos stays the grabbed ground point, so moving the camera by its
                // difference from the point now under the cursor keeps that point under the
                // cursor; initia averages half its old value with half this step.
                if ((mousePos - lastDragMousePosition).magnitude > 0.1f)
                {
                    lastDragMousePosition = mousePos;
                    Vector3 pointDragged = mouseDownPos - ray.GetPoint(hitDist);

                    initia = initia * 0.5f + pointDragged * 0.5f;
                    theCamera.transform.position += pointDragged * this.inverseAttrition;
                }
                else
                {
                    // Holding still clears the inertia, so releasing afterwards doesn't fling the
                    // camera.
                    initia = Vector3.zero;
                }
            }
            else if (Input.GetMouseButtonDown(0) || waszooming)
            {
                // The press is ignored when dragging is disabled or UI blocks the touch.
                if (this.IsDraggable)
                {
                    this.shakeIntensity = 0f;
                    initia = Vector3.zero;
                    startedDragging = false;
                    dragging = true;
                    groundPlane.Raycast(ray, out hitDist);
                    mouseDownScreenPos = mousePos;
                    lastDragMousePosition = mousePos;
                    mouseDownPos = ray.GetPoint(hitDist);
                    UpdateDragOrZoomState();
                }
            }
        }
        else
        {
            // Runs on every frame without drag input, which is what decays the inertia frame by
            // frame.
            StopDragging();
        }
    }

    public void StopDragging()
    {
        startedDragging = false;
        dragging = false;

        // With multiplier 0.8 a step of 1 is applied as 0.8, 0.64 and so on, and stops once it
        // falls below 0.01, after twenty moves.
        initia *= initiaMultiplier;
        if (initia.magnitude > initiaCutOff)
        {
            theCamera.transform.position += initia;
        }
        // Called on every released frame, so subscribers get the state repeatedly, not only on
        // change.
        UpdateDragOrZoomState();
    }

    void UpdateDragOrZoomState()
    {
        if (OnDragOrZoomChange != null)
            OnDragOrZoomChange(dragging || zooming);
    }

    /// <summary>
    /// Needs movement past the pixel threshold, unlike the event, which reports dragging from the
    /// press.
    /// </summary>
    public bool IsDraggingOrZooming { get { return (dragging && startedDragging) || zooming; } }
    public bool HasInitia { get { return initia.magnitude > initiaCutOff; } }
    
    /// <summary>
    /// A custom IsDraggableHandle replaces the UI-blocking check rather than adding to it.
    /// </summary>
    bool IsDraggable { get { return Draggable && (IsDraggableHandle == null ? !RootUI.IsTouchBlockedByUI(true) : IsDraggableHandle()); } }

    public void addZoom(float amountToAdd, Vector3 positionOffset)
    {
        float newZoom = this.currentFOV;
        newZoom += amountToAdd;
        // Only the FOV is clamped; the position offset is applied as given and left to
        // UpdateBound.
        newZoom = Mathf.Clamp(newZoom, minZoom, maxZoom);
        this.FieldOfView = newZoom;

        theCamera.transform.position += positionOffset;
    }

    void OnDrawGizmos()
    {
        // In play mode the box is drawn in the start frame that the bounds checks use; in edit
        // mode it uses the current frame, which needs a Camera on this object.
        Gizmos.matrix = Application.isPlaying ? this.originalMatrix : this.GetComponent<Camera>().cameraToWorldMatrix;
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireCube(this.hardBounds.center, this.hardBounds.size);
    }

    public void UpdateBound()
    {
        // Vertical first; each pass rebuilds CameraCorners because the previous pass may have
        // moved the camera.
        this.UpdateVerticalBound();
        this.UpdateHorizontalBound();
    }
    public void DoNothing()
    {
    }

    public void SetHardBounds(Bounds b)
    {
        this.hardBounds = b;
    }

    private void UpdateHorizontalBound()
    {
        var corners = new CameraCorners(theCamera, this.originalMatrix, this.hardBounds);
        float horizontalOffset = 0f;

        // Camera-space x grows to the right. Example: bound right 10 and view right 12 give -2, a
        // shift left by 2; the left check includes that shift, so if the view is wider than the
        // bounds the left edge wins.
        float maxX = corners.topRightBoundScreen.x - corners.topRightFrustumScreen.x;
        if (maxX < 0f)
        {
            horizontalOffset += maxX;
        }

        float minX = horizontalOffset + corners.bottomLeftFrustumScreen.x - corners.bottomLeftBoundScreen.x;
        if (minX < 0f)
        {
            horizontalOffset -= minX;
        }

        theCamera.transform.Translate(horizontalOffset, 0f, 0f, Space.Self);
    }

    private void UpdateVerticalBound()
    {
        var corners = new CameraCorners(theCamera, this.originalMatrix, this.hardBounds);

        var flatForward = this.GetFlatForward();

        float offset = 0f;

        // When the top edge passes the bound, the offset brings the bound's top corner onto the
        // top frustum plane; a bottom overrun then replaces it, so the bottom wins when both
        // occur.
        float maxDelta = corners.topRightBoundScreen.y - corners.topRightFrustumScreen.y;
        if (maxDelta < 0)
        {
            offset = -DistanceFromCameraPlane(EPlane.Top, corners.topRightBoundWorld);
        }

        float minDelta = corners.bottomLeftFrustumScreen.y - corners.bottomLeftBoundScreen.y;

        if (minDelta < 0)
        {
            offset = -DistanceFromCameraPlane(EPlane.Bottom, corners.bottomLeftBoundWorld);
        }

        // Moving along the ground-projected forward keeps the height, shifting the view up or down
        // the screen.
        theCamera.transform.Translate(flatForward * offset, Space.World);
    }

    private Vector3 GetFlatForward()
    {
        var flatForward = theCamera.transform.forward;
        flatForward.y = 0f;
        flatForward.Normalize();
        return flatForward;
    }

    /// <summary>
    /// Values are indexes into GeometryUtility.CalculateFrustumPlanes, which orders planes left,
    /// right, bottom, top, near, far.
    /// </summary>
    private enum EPlane { Bottom = 2, Top = 3 }
    private float DistanceFromCameraPlane(EPlane plane, Vector3 worldPoint)
    {
        var flatForward = theCamera.transform.forward;
        flatForward.y = 0f;
        flatForward.Normalize();

        var cameraPlanes = GeometryUtility.CalculateFrustumPlanes(theCamera);
        var panePlane = cameraPlanes[(int)plane];

        Ray camOffsetRay = new Ray(worldPoint, flatForward);
        float dist;
        // Signed distance along flat forward from the point to the plane; Plane.Raycast gives a
        // negative value when the plane is behind and zero when parallel.
        panePlane.Raycast(camOffsetRay, out dist);
        return dist;
    }

    /// <summary>
    /// Corners of the visible area and of hardBounds in world space, plus the same points through
    /// worldToCameraMatrix, held in the camera-space fields named Screen.
    /// </summary>
    struct CameraCorners
    {
        public Vector3 bottomLeftFrustumWorld;
        public Vector3 topRightFrustumWorld;
        public Vector3 leftFrustumWorld;
        public Vector3 bottomLeftBoundWorld;
        public Vector3 topRightBoundWorld;

        public Vector3 bottomLeftFrustumScreen;
        public Vector3 topRightFrustumScreen;
        public Vector3 bottomLeftBoundScreen;
        public Vector3 topRightBoundScreen;

        public CameraCorners(Camera camera, Matrix4x4 cameraBindposeMatrix, Bounds bounds)
        {
            // Viewport corners are projected onto a plane facing the camera through the bounds
            // centre, so view and bounds are compared at one depth.
            bottomLeftFrustumWorld = ViewportOnBound(camera, cameraBindposeMatrix, bounds, new Vector3(0f, 0f, 1f));
            topRightFrustumWorld = ViewportOnBound(camera, cameraBindposeMatrix, bounds, new Vector3(1f, 1f, 1f));
            leftFrustumWorld = ViewportOnBound(camera, cameraBindposeMatrix, bounds, new Vector3(-0.5f, 1f, 1f));

            // Bounds min and max go through originalMatrix, placing them where they were relative
            // to the camera at Awake.
            bottomLeftBoundWorld = cameraBindposeMatrix.MultiplyPoint(bounds.min);
            topRightBoundWorld = cameraBindposeMatrix.MultiplyPoint(bounds.max);

            bottomLeftFrustumScreen = camera.worldToCameraMatrix.MultiplyPoint(bottomLeftFrustumWorld);
            topRightFrustumScreen = camera.worldToCameraMatrix.MultiplyPoint(topRightFrustumWorld);

            bottomLeftBoundScreen = camera.worldToCameraMatrix.MultiplyPoint(bottomLeftBoundWorld);
            topRightBoundScreen = camera.worldToCameraMatrix.MultiplyPoint(topRightBoundWorld);
        }

        private static Vector3 ViewportOnBound(Camera camera, Matrix4x4 cameraBindposeMatrix, Bounds bounds, Vector3 point)
        {
            Plane upPlane = new Plane(camera.transform.forward, cameraBindposeMatrix.MultiplyPoint(bounds.center));
            Ray ray = camera.ViewportPointToRay(point);
            float dist;
            upPlane.Raycast(ray, out dist);

            return ray.GetPoint(dist);
        }
    }

    /// <summary>
    /// Is the camera currently executing a pan motion.
    /// </summary>
    public bool IsPanning()
    {
        // Only tweens on the camera transform count; FOV tweens on this component don't.
        return Holoville.HOTween.HOTween.IsTweening(this.theCamera.transform);
    }

    /// <summary>
    /// Pans the camera to a screen position expressed in world coordinate.
    /// </summary>
    /// <param name="overSeconds">How long should the animation last - a default is used if the param is not specified</param>
    public void SoftPanToPositionWithScreenOffset(Vector2 worldPos, Vector2 screenOffset, float overSeconds = -1, TweenParms tweenParams = null)
    {
        this.softPanning = true;

        const float centerOfTheScreenCorrection = 0.5f;
        Vector2 centerOfTheScreen = new Vector2(Screen.width  * centerOfTheScreenCorrection,
                                                Screen.height * centerOfTheScreenCorrection); 

        Vector3 currentWorld = TileViewUtils.GetGroundPointFromScreen(theCamera, centerOfTheScreen);
        Vector3 offsetWorld  = TileViewUtils.GetGroundPointFromScreen(theCamera, centerOfTheScreen + screenOffset);

        // delta shifts the target so it ends at screenOffset from the centre rather than at the
        // centre; worldPos.y is used as ground z.
        Vector3 delta = currentWorld - offsetWorld;
        this.PanToPosition(worldPos.x + delta.x,
                           worldPos.y + delta.y,
                           overSeconds,
                           tweenParams);
    }

    public void SoftPanToPosition(float targetX, float targetY, float overSeconds = -1, TweenParms tweenParams = null)
    {
        this.softPanning = true;
        this.PanToPosition(targetX, targetY, overSeconds, tweenParams);
    }

    public void HardPanToPosition(float targetX, float targetY, float overSeconds = -1, TweenParms tweenParams = null)
    {
        this.softPanning = false;
        this.PanToPosition(targetX, targetY, overSeconds, tweenParams);
    }

    /// <summary>
    /// Pans the camera to a position.
    /// </summary>
    /// <param name="overSeconds">How long should the animation last - a default is used if the param is not specified</param>
    public void PanToPosition(float targetX, float targetY, float overSeconds = -1, TweenParms tweenParams = null)
    {
        if (theCamera == null)
        {
            return;
        }

        Vector3 targetPos;
            
        // Horizontal: shift by the gap between the ground point at view centre and the target on y
        // = 0, so the target ends centred and height is kept; otherwise x and y are set directly,
        // keeping z.
        if (this.IsPlaneHorizontal)
        {
            var cameraPos = this.GetCameraCenterInGround();
            var planeVector = new Vector3(targetX, 0f, targetY);
            var translate = planeVector - cameraPos;
            targetPos = this.theCamera.transform.position + translate;
        }
        else
        {
            targetPos = new Vector3(targetX, targetY, this.theCamera.transform.position.z);
        }

        Holoville.HOTween.HOTween.Kill(this.theCamera.transform);
        // overSeconds 0 jumps at once, a positive value is the duration, and any negative value,
        // such as the default -1, uses CameraTweenTime.
        float panTime = overSeconds > 0.0f ? overSeconds : CameraTweenTime;

        if (tweenParams == null)
        {
            tweenParams = new TweenParms();
            tweenParams.Ease(CameraTweenEaseType);
        }

        // Caller-supplied params are modified too; OnUpdate keeps the bounds applied through the
        // tween.
        tweenParams.OnUpdate(this.UpdateBound);
        tweenParams.Prop("position", targetPos);

        if (overSeconds != 0.0f)
        {
           
            Holoville.HOTween.HOTween.To(this.theCamera.transform, panTime, tweenParams);
        }
        else
        {
            // An instant jump is clamped only at the next UpdateBound in Update.
            this.theCamera.transform.position = targetPos;
        }
    }

    public Vector3 GetCameraCenterInGround()
    {
        float hitDist;
        var ray = this.theCamera.ViewportPointToRay(new Vector3(.5f, .5f));
        this.groundPlane.Raycast(ray, out hitDist);

        return ray.GetPoint(hitDist);
    }

    public Vector3 GetGroundPositionFromViewport(Vector3 viewport)
    {
        float hitDist;
        var ray = this.theCamera.ViewportPointToRay(viewport);
        this.groundPlane.Raycast(ray, out hitDist);

        return ray.GetPoint(hitDist);
    }

    public void Shake(float intensity, float time)
    {
        // A weaker shake never replaces a stronger running one; time 0 makes decay infinite, so
        // the shake lasts a single frame.
        if (this.shakeIntensity < intensity)
        {
            this.shakeIntensity = intensity;
            this.shakeDecay = intensity / time;
        }
    }

    public TweenParms AnimateFOV(float fov, float time, TweenParms tweenParams = null)
    {
        // Stops earlier FOV tweens; pan tweens on the transform continue.
        Holoville.HOTween.HOTween.Kill(this);

        if (tweenParams == null)
        {
            tweenParams = new TweenParms();
            tweenParams.Ease(CameraTweenEaseType);
        }
        tweenParams.Prop("FieldOfView", fov);
        // Tweening the FieldOfView property goes through its setter, so the child cameras update
        // each step.
        Holoville.HOTween.HOTween.To(this, time, tweenParams);

        return tweenParams;
    }

    public void AnimateFromFOVPercent(float startingFovPercent, float time)
    {
        var previousFov = this.FieldOfView;
        // Example: min 2, max 24 and percent 0.5 jump to 13, then animate back to the FOV it had.
        this.FieldOfView = Mathf.Lerp(this.minZoom, this.maxZoom, startingFovPercent);
        AnimateFOV(previousFov, time);
    }
	
	public float GetCurrentZoom()
	{
		// Without a camera this reports minZoom.
		if (theCamera)
			return this.FieldOfView;
		
		return minZoom;
	}
	
	public Vector2 GetCurrentPan()
	{
		var pan = GetCameraCenterInGround();
		// Ground z is returned as y, matching PanToPosition's targetY.
		return new Vector2(pan.x, pan.z);
	}
}
