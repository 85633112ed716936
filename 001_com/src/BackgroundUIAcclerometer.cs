/*
 * Moves a UI widget slightly against device tilt to give the background a parallax effect. The
 * widget is enlarged by a margin on each side, scaled by the multiplier. Each frame, the smoothed
 * change in Input.acceleration is added to a tilt ratio clamped to [-1, 1], and that ratio is
 * eased into an offset inside the margin. SetMultiplier drives both the enlargement and the
 * offset, so at 0 the widget is centred at its base size and accumulated input is cleared.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class BackgroundUIAcclerometer : MonoBehaviour
{
    public bool AutoSetToScreen = true;
    private UIWidget widget;
    /// <summary>
    /// Scales each frame's acceleration delta before it is added to accelRatio.
    /// </summary>
    private float accelSensitivity = 4;
    private float multiplier;
    private Vector2 baseImageSize;
    private Vector2 boundSize;
    private Vector2 accelRatio;
    private Vector3 avgAccelInput;

    private void Awake()
    {
        this.widget = this.GetComponent<UIWidget>();
    }

    private void Start()
    {
        if (this.AutoSetToScreen)
        {
            this.multiplier = 1;
            this.SetToScreenSize();
        }
    }

    private void Update()
    {
        this.UpdatePosition();
    }

    public void SetToScreenSize(float boundScale = 0.03f)
    {
        this.widget.pivot = UIWidget.Pivot.Center;
        this.widget.SetAnchor(this.transform.root.gameObject);
        this.widget.UpdateAnchors();
        // UpdateAnchors has already sized the widget to the root, so clearing the anchor targets
        // keeps that size while letting the width and height set later in SetMultiplier take
        // effect.
        this.widget.topAnchor.target = null;
        this.widget.bottomAnchor.target = null;
        this.widget.leftAnchor.target = null;
        this.widget.rightAnchor.target = null;

        this.SetBaseSize(this.widget.width, this.widget.height, boundScale);
    }

    public void SetBaseSize(int width, int height, float boundScale = 0.03f)
    {
        this.AutoSetToScreen = false;
        this.baseImageSize = new Vector2(width, height);
        // Margin per side as a fraction of the root UI size; for example, 1920x1080 at 0.03 gives
        // 57.6 x 32.4.
        this.boundSize = new Vector2(RootUI.Instance.Width, RootUI.Instance.Height) * boundScale;
        this.SetMultiplier(this.multiplier);
    }

    public void ResetInput()
    {
        this.accelRatio.Set(0, 0);
        this.UpdateAcceleration(false);
    }

    public void SetMultiplier(float percent)
    {
        percent = Mathf.Clamp(percent, 0, 1);
        this.multiplier = percent;

        // Example: a base width of 1920 with a margin of 57.6 at percent 1 gives 1920 + 115.2 =
        // 2035.2, rounded up to 2036.
        this.widget.width = Mathf.CeilToInt(this.baseImageSize.x + this.boundSize.x * 2 * percent);
        this.widget.height = Mathf.CeilToInt(this.baseImageSize.y + this.boundSize.y * 2 * percent);

        if (percent <= 0)
        {
            this.ResetInput();
        }

        this.UpdatePosition();
    }

    private void UpdatePosition()
    {
        Vector3 position = this.widget.transform.localPosition;
        var accelInput = this.UpdateAcceleration(true) * this.accelSensitivity;

        this.accelRatio.x = Mathf.Clamp(this.accelRatio.x + accelInput.x, -1, 1);
        // The vertical offset follows the acceleration z axis with its sign inverted.
        this.accelRatio.y = Mathf.Clamp(this.accelRatio.y - accelInput.z, -1, 1);

        // Using the smaller margin keeps movement equal on both axes and inside both margins.
        float boundSizeMin = Mathf.Min(this.boundSize.x, this.boundSize.y);

        // The ratio is mapped from -1..1 to 0..1 and eased from +b to -b. At ratio 0 the value is
        // 0.5, cos(π/2) = 0, and 2b·0.5·(−1) + b = 0, so the widget is centred. At ratio 1, cos(π)
        // = −1 gives −b.
        position.x = EaseInOut(boundSizeMin, -boundSizeMin, (this.accelRatio.x * .5f + .5f)) * this.multiplier;
        position.y = EaseInOut(boundSizeMin, -boundSizeMin, (this.accelRatio.y * .5f + .5f)) * this.multiplier;

        this.widget.transform.localPosition = position;
    }

    private Vector3 UpdateAcceleration(bool lerp)
    {
        var input = Input.acceleration;
        Vector3 newAvgAccelInput;

        if (lerp)
        {
            // Lerping by deltaTime*2 smooths the readings. Only the change is returned, so a
            // steady tilt yields deltas shrinking toward zero while accelRatio keeps its
            // accumulated value.
            newAvgAccelInput = Vector3.Lerp(this.avgAccelInput, input, Time.deltaTime * 2);
        }
        else
        {
            // Snapping the average to the current reading means the tilt already present is not
            // counted as movement on the next frame; ResetInput relies on this.
            newAvgAccelInput = input;
        }

        var accelInput = newAvgAccelInput - this.avgAccelInput;
        this.avgAccelInput = newAvgAccelInput;
        return accelInput;
    }

    /// <summary>
    /// Cosine ease from start at value 0 to end at value 1; value is not clamped here.
    /// </summary>
    public static float EaseInOut(float start, float end, float value) {
        end -= start;
        return -end * 0.5f * (Mathf.Cos(Mathf.PI * value) - 1) + start;
    }
}
