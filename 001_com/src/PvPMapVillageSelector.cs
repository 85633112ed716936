/*
 * Shows one map village in one of three states (Completed, Available, Unavailable), with a row of
 * pip widgets and an optional chest reward. SetStatus either snaps the state on at once through
 * SetStatusNow or runs SetStatusFade, which tweens alpha and then calls SetStatusNow once the
 * tweens end. It then sets the pips for that state and writes the state name to a LabelSymbol.
 * SetPipPositions fills the shared pips list, and every later pip step works on whatever that list
 * holds.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

public class PvPMapVillageSelector : MonoBehaviour
{
    public const float FIRE_DURATION = 0.5f;

    public enum Status
    {
        Completed,
        Available,
        Unavailable
    }

    public ButtonSymbol Button;

    public GameObject Completed;
    public GameObject Available;
    public GameObject Unavailable;

    [Tooltip("Open chest when total steps reach this number")]
    public int chestTrigger;

    public ResourceAmountSymbol PremiumReward;

    public GameObject PipsParent;

    public UIWidget PipPrefab;

    // How far up world space the pips can randomly spawn
    public float RandomRangeUp = 100;

    // How far down world space the pips can randomly spawn
    public float RandomRangeDown = 100;

    public UITweener ClickTween;

    public ChestItem chest;

    /// <summary>
    /// ContentFiller.ContentFill reuses and fills this list, so it keeps its pip widgets between
    /// calls to SetPipPositions.
    /// </summary>
    readonly List<UIWidget> pips = new List<UIWidget>();

    Coroutine SetStatus(Status status, bool animate)
    {
        if (animate)
        {
            StartCoroutine(SetStatusFade(status));
        }
        else
        {
            SetStatusNow(status);
        }

        // Stays null unless the status is Available and animate is true. Callers that wait on the
        // result wait only for the pip reveal, never for the status fade.
        Coroutine coroutine = null;

        if (PipsParent)
        {
            switch (status)
            {
                case Status.Completed:
                    // Completed passes false, so its pips jump straight to full alpha with no
                    // reveal.
                    coroutine = SetPipsActive(false);
                    break;

                case Status.Available:
                    coroutine = SetPipsActive(animate);
                    break;

                case Status.Unavailable:
                    // Unavailable keeps the pips visible but dims them to 0.25 alpha.
                    PipsParent.SetActive(true);

                    foreach (UIWidget pip in pips)
                    {
                        SetPipAlpha(pip, 0.25f);
                    }

                    break;
            }
        }

        LabelSymbol label = GetComponent<LabelSymbol>();

        if (label != null)
        {
            label.SetText(status.ToString(), 0);
        }

        return coroutine;
    }

    GameObject GetByStatus(Status status)
    {
        switch (status)
        {
            case Status.Available: return Available;
            case Status.Completed: return Completed;
            case Status.Unavailable: return Unavailable;

            default:
                return null;
        }
    }

    IEnumerator SetStatusFade(Status status)
    {
        GameObject newObj = GetByStatus(status);

        // The new state's object is turned on before the tweens so it can fade in. The old objects
        // stay active until SetStatusNow turns them off.
        if (newObj)
        {
            newObj.SetActive(true);
        }

        foreach (UIWidget i in Completed.GetComponentsInChildren<UIWidget>())
        {
            TweenAlpha.Begin(i.gameObject, FIRE_DURATION, status == Status.Completed ? 1 : 0);
        }

        foreach (UIWidget i in Available.GetComponentsInChildren<UIWidget>())
        {
            TweenAlpha.Begin(i.gameObject, FIRE_DURATION, status == Status.Available ? 1 : 0);
        }

        foreach (UIWidget i in Unavailable.GetComponentsInChildren<UIWidget>())
        {
            TweenAlpha.Begin(i.gameObject, FIRE_DURATION, status == Status.Unavailable ? 1 : 0);
        }

        // This wait matches the tween length, so SetStatusNow snaps the alphas and hides the other
        // roots only after the fades finish.
        yield return new WaitForSeconds(FIRE_DURATION);

        SetStatusNow(status);
    }

    void SetStatusNow(Status status)
    {
        // Passing true also finds widgets on inactive objects. The fade above reaches only active
        // ones, so this pass fixes the alpha everywhere.
        foreach (UIWidget i in Completed.GetComponentsInChildren<UIWidget>(true))
        {
            i.alpha = status == Status.Completed ? 1 : 0;
        }

        foreach (UIWidget i in Available.GetComponentsInChildren<UIWidget>(true))
        {
            i.alpha = status == Status.Available ? 1 : 0;
        }

        foreach (UIWidget i in Unavailable.GetComponentsInChildren<UIWidget>(true))
        {
            i.alpha = status == Status.Unavailable ? 1 : 0;
        }

        Completed.SetActive(status == Status.Completed);
        Available.SetActive(status == Status.Available);
        Unavailable.SetActive(status == Status.Unavailable);
    }

    Coroutine SetPipsActive(bool animate)
    {
        PipsParent.SetActive(true);

        Coroutine coroutine = null;

        if (animate)
        {
            coroutine = StartCoroutine(AppearPipsTask());
        }
        else
        {
            foreach (UIWidget pip in pips)
            {
                SetPipAlpha(pip, 1);
            }
        }

        return coroutine;
    }

    void SetPipAlpha(UIWidget pip, float alpha)
    {
        // Only alpha changes; the pip's tint is kept.
        pip.color = new Color(pip.color.r, pip.color.g, pip.color.b, alpha);
    }

    public IEnumerator AppearPipsTask()
    {
        // Every pip drops to 0.25 first, then each is raised in turn 0.15 s apart. With 8 pips the
        // reveal takes 8 × 0.15 = 1.2 s.
        foreach (UIWidget pip in pips)
        {
            SetPipAlpha(pip, 0.25f);
        }

        for (int i = 0; i < pips.Count; ++i)
        {
            UIWidget pip = pips[i];
            TweenAlpha.Begin(pip.gameObject, 0.15f, 1);

            if (chest != null && i == chestTrigger && chest.Reward != null)
            {
                ChestDialog.Show(chest.Reward);
            }

            yield return new WaitForSeconds(0.15f);

            // A destroyed Unity object compares equal to null, so the loop ends if this selector
            // is destroyed during a wait.
            if (this == null)
            {
                break;
            }
        }
    }

    public void SetPipPositions(List<Vector3> pipPositions)
    {
        if (!PipsParent)
        {
            return;
        }

        // Existing pips are dimmed before the refill, so reused widgets start from the same low
        // alpha as a later reveal.
        foreach (UIWidget pip in pips)
        {
            SetPipAlpha(pip, 0.25f);
        }

        ContentFiller.ContentFill(
            PipsParent,
            PipPrefab,
            pips,
            pipPositions,
            (pipAnimation, position) =>
            {
                pipAnimation.transform.position = position;
            });
    }
}
