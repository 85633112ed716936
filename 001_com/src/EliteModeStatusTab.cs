/*
 * Fills a container with the elite-mode stage's own panel while that stage is waiting, active or
 * post, and with a declare prefab otherwise. It subscribes to the stage's TransitionedOut event,
 * re-subscribes to whatever stage that event hands over, and repopulates. It unsubscribes when
 * disabled or destroyed.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class EliteModeStatusTab : MonoBehaviour {

    [SerializeField]
    private UIWidget stageContainer;

    [SerializeField]
    private GameObject declarePrefab;

    private EliteModeStage stage;
    private bool started = false;

    private void Start() {
        // Set before the first subscription so OnEnable, which Unity calls before Start, skips its
        // work until Start has run once.
        started = true;
        SetStageHandler(Session.Instance.Profile.Contests.EliteMode);
        Populate();
    }

    private void SetStageHandler(ContestStageBase newStage) {
        if (stage != null) {
            stage.TransitionedOut -= SetStageHandler;
        }
        stage = newStage as EliteModeStage;
        if (stage != null) {
            stage.TransitionedOut += SetStageHandler;
            Populate();
        }
    }

    protected virtual void OnEnable() {
        if (started) {
            SetStageHandler(Session.Instance.Profile.Contests.EliteMode);
            Populate();
        }
    }

    protected virtual void OnDisable() {
        SetStageHandler(null);
    }

    private void Populate() {
        GameObjectUtils.DestroyChildren(stageContainer, false);
        if (stage.IsWaitingActiveOrPost()) {
            stage.LoadUiPanelInto(stageContainer.gameObject);
        } else {
            if (declarePrefab) {
                NGUITools.AddChild(stageContainer.gameObject, declarePrefab);
            }
        }
    }

    private void OnDestroy() {
        SetStageHandler(null);
    }
}
