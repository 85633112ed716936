/*
 * Root of the NGUI hierarchy that owns a HUD child object and a stack of dialogs. AddDialog pushes
 * the visible dialog onto queuedDialogs and makes the new one current. LateUpdate notices when the
 * current dialog closes, fires DialogClosed and brings back the most recently queued open dialog,
 * firing LastDialogClosed when none remain. When set to persist between scenes, it destroys
 * dialogs and HUD children on scene load unless they carry SAUISceneLoadPersisted. It also
 * converts between screen, world and virtual UI coordinates, with sizes cached against the screen
 * size.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

using com.torvinex.wolf.config;

[RequireComponent(typeof(UIRoot))]
/// <summary>
/// Stores references to UI elements, is added to HUD in the Specific projects and retrieved in SADialogManager on startup
/// </summary>
public class SARootUI : MonoBehaviour
{
    /// <summary>
    /// Raised from AddDialog before instantiation whenever no dialog is current, even if the
    /// instantiation then fails.
    /// </summary>
    public event Action FirstDialogOpened;
    public event Action<SABaseDialog> DialogOpened;
    public event Action DialogClosed;
    public event Action LastDialogClosed;

    public UICamera Camera;

    /// <summary>
    /// Stack of dialogs covered by newer ones; the last element is the next one shown again.
    /// </summary>
    protected List<SABaseDialog> queuedDialogs = new List<SABaseDialog>();

    protected SABaseDialog currentDialog = null;
    public UIRoot NguiRoot
    {
        get;
        private set;
    }

    /// <summary>
    /// Created in Awake; Add parents every HUD element and dialog under it, so the scene-load
    /// cleanup walks its children.
    /// </summary>
    protected GameObject HudsHolder;
    /// <summary>
    /// Set by AddDialog and cleared only in LateUpdate once the stack is empty, so it stays true
    /// until the frame's LateUpdate after the last close.
    /// </summary>
    public bool HasDialog
    {
        get;
        protected set;
    }
    protected bool persistBetweenScenes
    {
        get;
        private set;
    }

    public static string LogChannel = "UI";

    /// <summary>
    /// Cached virtual sizes, where zero means not yet computed; the stored screen sizes detect
    /// resolution changes.
    /// </summary>
    int _height;
    int _screenHeight;
    int _width;
    int _screenWidth;

    protected virtual void Awake()
    {
        NguiRoot = GetComponent<UIRoot>();
        HudsHolder = NGUITools.AddChild(gameObject);
        HudsHolder.name = "HUD";
    }

    # region Scene/Dialog Handling

    /// <summary>
    /// This also switches on the scene-load cleanup in OnLevelWasLoaded.
    /// </summary>
    public virtual void PersistBetweenScenes()
    {
        persistBetweenScenes = true;
        GameObject.DontDestroyOnLoad(gameObject);
    }

    public bool HasBlockingDialog()
    {
        // A blocking dialog anywhere in the stack counts, not only the visible one.
        return (currentDialog != null && currentDialog.IsBlocking) || queuedDialogs.Any(d => d != null && d.IsBlocking);
    }

    /// Search queue to see if any other dialogs
    /// of a certain type are queued up e.g. may not want to trigger an
    /// XP dialog once the TO dialog has closed.
    public bool HasDialogType<T>(T dialogToIgnore) where T : SABaseDialog
    {
        if (queuedDialogs == null)
        {
            return false;
        }

        // Only queued dialogs are searched; the current dialog is not checked.
        return queuedDialogs.Any(d => d != null && d != dialogToIgnore && d is T);
    }
     
    /// <summary>
    /// The virtual height, does not change with device resolution. 
    /// Always responds to screen changes.
    /// </summary>
    public int Height
    {
        get
        {
            // Recomputed when it has never been set or when the screen height has changed since
            // the last read.
            if (_height <= 0 || _screenHeight != Screen.height)
            {
                _screenHeight = Screen.height;
                _height = NguiRoot.activeHeight;
            }
            return _height;
        }
    }

    /// <summary>
    /// The virtual width based on manualHeight. 
    /// Always responds to screen changes.
    /// </summary>
    public int Width
    {
        get
        {
            if (_width <= 0 || _screenWidth != Screen.width)
            {
                _screenWidth = Screen.width;
                // Keeps the screen aspect ratio at the virtual height: for example, height 768 on
                // a 1920x1080 screen gives 768*1920/1080 = 1365 with integer division.
                _width = Height * Screen.width / Screen.height;
            }
            return _width;
        }
    }

    protected virtual void OnLevelWasLoaded(int level)
    {
        //scene changed, remove any of the specified UI elements
        if (persistBetweenScenes)
        {
            Logger.LogCh(LogChannel, "Scene was loaded, removing all UI elements.");
            RemoveElementsForSceneLoad();
        }
    }

    /// <summary>
    /// Destroys dialogs without removing them from queuedDialogs; destroyed entries read as null
    /// and PromoteQueuedDialog skips them.
    /// </summary>
    protected virtual void RemoveElementsForSceneLoad()
    {
        // Do not leave ANY dialogs open!
        if (currentDialog && currentDialog.GetComponent<SAUISceneLoadPersisted>() == null)
        {
            Destroy(currentDialog.gameObject);
        }

        for (var i = queuedDialogs.Count - 1; i >= 0; --i)
        {
            var dialog = queuedDialogs[i];
            if (dialog && dialog.GetComponent<SAUISceneLoadPersisted>() == null)
                Destroy(dialog.gameObject);
        }

        var hudHolderTransform = HudsHolder.transform;
        var count = hudHolderTransform.childCount;
        // Destroy takes effect at the end of the frame, so childCount stays stable while this loop
        // runs.
        for (var i = count - 1; i >= 0; --i)
        {
            var child = hudHolderTransform.GetChild(i);
            if(child && child.GetComponent<SAUISceneLoadPersisted>() == null)
                Destroy(child.gameObject);
        }
    }

    protected virtual void LateUpdate()
    {
        if (HasDialog)
        {
            // In Unity a destroyed dialog compares equal to null, so destruction counts as closing
            // here too.
            if (currentDialog == null || currentDialog.IsClosed)
            {
                currentDialog = null;

                if (DialogClosed != null)
                    DialogClosed();

                // This may promote nothing if every queued dialog is closed or destroyed, which
                // leaves the stack empty.
                PromoteQueuedDialog();

                if (currentDialog == null)
                {
                    HasDialog = false;

                    OnLastDialogQueueClosed();
                }
            }
        }
    }

    protected virtual void OnFirstDialogQueue()
    {
        if (FirstDialogOpened != null)
        {
            FirstDialogOpened();
        }
    }

    protected virtual void OnLastDialogQueueClosed()
    {
        if (LastDialogClosed != null)
        {
            LastDialogClosed();
        }
    }

    # endregion

    /// <summary>
    /// Instantiates the prefab under HudsHolder; the cast throws if the prefab is not a GameObject.
    /// </summary>
    public virtual GameObject Add(UnityEngine.Object prefab)
    {
        return NGUITools.AddChild(HudsHolder, (GameObject)prefab);
    }

    public virtual GameObject AddDialog(UnityEngine.Object prefab)
    {
        // Checked before anything else so the first-dialog event fires ahead of instantiation.
        bool firstDialog = currentDialog == null;

        if (firstDialog)
        {
            OnFirstDialogQueue();
        }

        GameObject newDialog = Add(prefab);
       
        if(newDialog)
        {
            HasDialog = true;

            // The old dialog must be queued before currentDialog is overwritten, or it would drop
            // out of the stack.
            MoveCurrentDialogToQueue();
            currentDialog = newDialog.GetComponent<SABaseDialog>();
            if(currentDialog == null)
            {
                Logger.WarnCh(LogChannel, "Dialog does not have SABaseDialog component. It will work, but better to have that component or extend from it.");
                // A plain prefab still gets a SABaseDialog, so the close detection in LateUpdate
                // works.
                currentDialog = newDialog.AddComponent<SABaseDialog>();
            }
            currentDialog.DialogShown();

            if (DialogOpened != null)
            {
                DialogOpened(currentDialog);
            }

            return newDialog;
        }

        return null;
    }

    /// <summary>
    /// Looks only at the newest non-null queued dialog and compares its exact runtime type, so
    /// subclasses do not match.
    /// </summary>
    public bool IsPreviousQueuedDialogType(Type dialogType)
    {
        if (queuedDialogs == null || queuedDialogs.Count <= 0)
        {
            return false;
        }

        for (var i = queuedDialogs.Count - 1; i >= 0; --i)
        {
            if (queuedDialogs[i] != null)
            {
                return queuedDialogs[i].GetType() == dialogType;
            }
        }

        return false;
    }

    protected virtual void MoveCurrentDialogToQueue()
    {
        if (currentDialog)
        {
            queuedDialogs.Add(currentDialog);
            currentDialog.MovedToDialogQueue();
        }
    }

    /// <summary>
    /// Recurses past closed or destroyed entries and discards them, so the recursion depth grows
    /// with the number of dead entries.
    /// </summary>
    protected virtual void PromoteQueuedDialog()
    {
        if (queuedDialogs.Count > 0)
        {
            int lastIndex = queuedDialogs.Count - 1;
            SABaseDialog nextDialog = queuedDialogs[lastIndex];
            queuedDialogs.RemoveAt(lastIndex);

            if (nextDialog && !nextDialog.IsClosed)
            {
                currentDialog = nextDialog;
                nextDialog.MovedDialogToTop();
            }
            else
            {
                PromoteQueuedDialog();
            }
        }
    }

    /// <summary>
    /// Queued dialogs leave the stack at once, while the current one stays until LateUpdate sees it
    /// closed.
    /// </summary>
    public virtual void CloseAllDialogs()
    {
        //currentDialog will be pushed off queue only when the close transition actually finishes
        if (currentDialog && !currentDialog.IsClosed)
        {
            currentDialog.Close();
        }
        while (queuedDialogs.Count > 0)
        {
            int lastIndex = queuedDialogs.Count - 1;
            SABaseDialog oldDialog = queuedDialogs[lastIndex];
            queuedDialogs.RemoveAt(lastIndex);

            if (oldDialog && !oldDialog.IsClosed)
            {
                oldDialog.Close();
            }
        }
    }

    public bool TouchControlsEnabled
    {
        get { return Camera.enabled; }
        set { Camera.enabled = value; }
    }

    public void SetDebugVisible(bool visible)
    {
        Camera.enabled = visible;
        Camera.GetComponent<UnityEngine.Camera>().enabled = visible;
    }

    public Vector3 ScreenPositionToUIPosition(Vector3 screenPos)
    {
        // Scales by the virtual height over the real height: for example, y 540 on a 1080-pixel
        // screen with height 768 maps to 384.
        return screenPos * (float)Height / Screen.height;
    }

    public Vector3 ScaleWorldToUI(Vector3 worldPos)
    {
        // we need to scale by the scale of the canvases holder, which is also indicated by this UIRoot's scale
        return worldPos / transform.localScale.x;
    }

    public Vector3 ScreenToUIWorldPosition(Vector3 screenPos)
    {
        Vector3 position = Camera.GetComponent<UnityEngine.Camera>().ScreenToWorldPoint(screenPos);
        // Moves the point onto this root's depth so it lies in the UI plane.
        position.z = transform.position.z;
        return position;
    }

    /// <summary>
    /// True when the pointer ray hits NGUI; with ignorePassThrough, a hovered object carrying
    /// SAUITouchHitPassThough does not count as a hit.
    /// </summary>
    public static bool IsTouchHittingUI(bool ignorePassThrough = false)
    {
        return UICamera.Raycast(Input.mousePosition) && 
            (!ignorePassThrough || UICamera.hoveredObject == null || !UICamera.hoveredObject.GetComponent<SAUITouchHitPassThough>());
    }
}
