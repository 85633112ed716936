/*
 * Draws a fading line from where an entity was to where a time-reverser effect moved it back.
 * SetEffect subscribes to the effect's Triggered event. A trigger draws a white two-point line,
 * and Update fades its alpha to zero over one second before hiding it.
 */
using UnityEngine;

public class TimeReverserFX : EntityEffectView
{
    [SerializeField]
    private LineRenderer line;

    private bool isActive;

    private Color color;

    private EntityTimeReverserEffect eff;

    private void Awake()
    {
        if (line)
        {
            line.gameObject.SetActive(false);
        }
    }

    public override void SetEffect(EntityEffect e)
    {
        // Drops any earlier subscription so a reused view listens to one effect at a time.
        Clean();

        eff = e as EntityTimeReverserEffect;

        if (eff != null)
        {
            eff.Triggered += HandleTriggered;
        }
    }

    void HandleTriggered (Vector3 prevPos)
    {
        // "Didn't move" means the previous position is within range 1, as judged by IsInRange.
        if(line && !eff.Position.IsInRange(prevPos, 1f))
        {
            // we don't wanna show anything if we didn't move
            line.SetVertexCount(2);
            line.SetPosition(0, TileViewUtils.ModelToView(prevPos));
            line.SetPosition(1, TileViewUtils.ModelToView(eff.CenterPosition));
            line.gameObject.SetActive(true);
            color = Color.white;
            line.SetColors(color, color);
            isActive = true;
        }
    }

    void Update()
    {
        if (isActive && line)
        {
            // Alpha starts at 1 from Color.white, so the fade lasts one second.
            color.a -= Time.deltaTime;
            line.SetColors(color, color);
            if(color.a <= 0)
            {
                isActive = false;
                line.gameObject.SetActive(false);
            }
        }
    }

    void OnDestroy ()
    {
        Clean();
    }

    private void Clean()
    {
        if (eff != null)
        {
            eff.Triggered -= HandleTriggered;
            eff = null;
        }
    }
}
