/*
 * Drives a building's upgrade button through three states. The upgradable state shows a cost and
 * any requirement text, the upgrading state shows a live skip countdown with a premium cost, and
 * the maxed state shows the max level. Each state change goes through Transition, which stores a
 * callback that runs either at once or when the animation raises its FadedIn event. Transition
 * also clears finishTime, which stops Update's countdown until SetUpgrading's callback sets it
 * again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;


[RequireComponent(typeof(ButtonSymbol))]
[RequireComponent(typeof(WolfButton))]
public class UpgradeButton : DualResourcesSymbol {
	public UILabel TitleTxt;
    [SymbolInternal]
    public UILabel ButtonTextLabel;
	public Animation InternalAnimation;
	public GameObject InternalAvailable;
	public GameObject InternalMaxed;
	public UILabel InternalRequirementTxt;
	public UILabel InternalUpgradeTime;	
	public UISprite InternalBackgroundImage;
    [SymbolInternal]
    public UILabel LevelLabel;
    [SymbolInternal]
    public UILabel NextLevelLabel;

	const string UpgradeIcon = "Icon_Upgrade";
	const string UpgradingIcon = "Icon_Time";
	const float SkipBlinkTime = 1.5f;

	System.Action FadedInCallback;
	System.DateTime finishTime = DateTime.MinValue;
	
	/// <summary>
	/// These properties look up the component on each access; RequireComponent ensures both
	/// components exist on this object.
	/// </summary>
	ButtonSymbol btn { get { return GetComponent<ButtonSymbol>(); } }
	WolfButton wolfBtn { get { return GetComponent<WolfButton>(); } }

    public void UpdateForBuilding(EntityBuilding building, bool animated) {
		// Without an animation component, every state change is applied immediately.
		if (!InternalAnimation) animated = false;
        gameObject.SetActive(true);

        var nextlevel = building.FindNextLevel();
		if (InternalRequirementTxt) InternalRequirementTxt.gameObject.SetActive(false);
		if (InternalUpgradeTime) InternalUpgradeTime.gameObject.SetActive(false);

        // The level pair is adjusted only when NextLevelLabel exists, so otherwise LevelLabel
        // shows the template level. Example: a level 3 template still being built shows level 2
        // and next level 3. A finished level 3 with no next level hides the next-level label.
        int level = building.Template.level;
        int nextLevel = building.Template.level + 1;
        if (NextLevelLabel) {
            if (building.BeingBuilt) {
                nextLevel = level;
                level -= 1;
            } else if (nextlevel == null) {
                nextLevel = 0;
            }

            if (nextLevel > 0) {
                NextLevelLabel.gameObject.SetActive(true);
                NextLevelLabel.text = EntityConfigUtils.GetLevelString(nextLevel);
            } else {
                NextLevelLabel.gameObject.SetActive(false);
            }
        }

        if (LevelLabel) {
            LevelLabel.text = EntityConfigUtils.GetLevelString(level);
        }

		// The order is: work in progress shows the skip countdown, then a next level is offered,
		// then a removable obstacle is offered using its own template, and otherwise the maxed
		// state is shown.
		PopulateUtil.Populate(TitleTxt, building.WorkInProgress? Lang.Tran("button-skip", "Skip") : Lang.Tran("upgrade", "Upgrade"));
		if (building.WorkInProgress) SetUpgrading(building.WorkFinishTime, animated);
		else if (nextlevel != null){
            SetUpgradable(nextlevel, animated);
        } else if (building.IsRemovableObstacle()) {
            SetUpgradable(building.TemplateAsBuilding, animated);
        } else {
			SetEmpty(animated);
		}
	}

	public void SetEmpty(bool animated) {
		if (!InternalAnimation) animated = false;
		GameObjectUtils.SetActiveIfExists(InternalRequirementTxt, false);
		GameObjectUtils.SetActiveIfExists(InternalAvailable, false);
			
		// The maxed state hides every cost display and disables the button, and it reuses the
		// requirement label to show the max-level text.
		Transition(animated, delegate {
			GameObjectUtils.SetActiveIfExists(InternalMaxed, true);
			string maxed = Lang.Tran("upgrade-maxlevel", "Max level");
			btn.SetText(maxed);
			if (InternalRequirementTxt != null) {
                InternalRequirementTxt.text = maxed;
                InternalRequirementTxt.gameObject.SetActive(true);
                GameObjectUtils.SetActiveIfExists(InternalAvailable, false);
            }
			if (TitleTxt != null) TitleTxt.text = string.Empty;
			setButtonEnabled(false);
            GameObjectUtils.SetAllActive(false, InternalRes1, InternalRes2, InternalSingleRes1, ButtonTextLabel);
        });
        

	}

	public void UpdateButtomBackgroundImage() {
		// Grays the background while the button is disabled and restores it when the button is
		// enabled.
		if (btn.Enabled) {
			if(InternalBackgroundImage != null) {
                UIUtils.UnsetGrayscale(InternalBackgroundImage);
			}
		}
		else {
			if(InternalBackgroundImage != null) {
                UIUtils.Grayscale(InternalBackgroundImage);
			}
		}
	}
	
	void setButtonEnabled(bool enabled) {
		if (enabled)
            btn.Enable();
        else
            btn.Disable();
    }
	
	public void SetUpgradable(BuildingTemplate building, bool animated) {
		if (!InternalAnimation) animated = false;

		//build requirement text
		string requirementTxt = null;
		// Requirements are checked only when a requirement label exists, so without one the button
		// is always enabled here. Troop upgrades are blocked while any troop is upgrading, ahead
		// of the usual requirement check.
		if (InternalRequirementTxt) 
		{			

			if (building.type == BuildingType.TroopUpgrade && 
			    Session.Instance.Profile.Troops.FindUpgradingTroop() != null) {
				
				requirementTxt = Lang.Tran("troop-upgrade-in-progress", null);
				
			} else {	
				
				var req = Requirements.Eval(BasePredicate.Create(building.requirement));
				if (!req.Passed) {				
					requirementTxt = req.GetShortMessage();
				}
			}
		}
		
		GameObjectUtils.SetActiveIfExists(InternalMaxed, false);

		if (!string.IsNullOrEmpty(requirementTxt)) {
			InternalRequirementTxt.text = requirementTxt;
			InternalRequirementTxt.gameObject.SetActive(true);
			setButtonEnabled(false);
			GameObjectUtils.SetActiveIfExists(InternalAvailable, false);
			
		} else {			
			GameObjectUtils.SetActiveIfExists(InternalRequirementTxt, false);
            // If the available panel was hidden, the change is applied without animation.
            if (InternalAvailable && !InternalAvailable.activeSelf) animated = false;
			GameObjectUtils.SetActiveIfExists(InternalAvailable, true);
			setButtonEnabled(true);
			
			Transition(animated, delegate {
				// Levels above 1 that are not obstacles show the upgrade time and target level;
				// all others get the remove text.
				if (building.level > 1 && building.type != BuildingType.Obstacle) {
					if(InternalUpgradeTime){
						InternalUpgradeTime.gameObject.SetActive(true);
						InternalUpgradeTime.text = Lang.Tran("timeToUpgrade", new Dictionary<string, string> { {"time", DateUtils.CreateFriendlyTimeSpanString(building.upgradeSecs, string.Empty)} });
					}
					btn.SetText(Lang.Tran("upgradeToLevel", new Dictionary<string, string>{ {"level", building.level.ToString()} }, "UPGRADE TO LEVEL [level]"));
				} else {
					btn.SetText(Lang.Tran("removeObsticle", "REMOVE"));
				}
				SetCost(building.cost, building.extraCost);
				SetSprite(UpgradeIcon);
			});
		}
	}
	
	
	/// <summary>
	/// Puts text where a cost would go, using the first present of ButtonTextLabel, the single
	/// resource symbol and the first resource symbol, and hides the others. With none of them
	/// present, nothing changes.
	/// </summary>
	void SetTextInCostLabel(string cost){
        if ( ButtonTextLabel != null) {
            ButtonTextLabel.text = cost;
            GameObjectUtils.SetActiveIfExists(ButtonTextLabel, true);
            GameObjectUtils.SetAllActive(false, InternalSingleRes1, InternalRes1, InternalRes2);
        }
        else if (InternalSingleRes1 != null) {
			GameObjectUtils.SetActiveIfExists(InternalSingleRes1, true);
			InternalSingleRes1.SetType(ResourceType.NA);
			InternalSingleRes1.InternalLabel.text = cost;

            GameObjectUtils.SetActiveIfExists(InternalRes1, false);
            GameObjectUtils.SetActiveIfExists(InternalRes2, false);
        }
        else if (InternalRes1 != null) {
			GameObjectUtils.SetActiveIfExists(InternalRes1, true);
			InternalRes1.SetType(ResourceType.NA);
			InternalRes1.InternalLabel.text = cost;

            GameObjectUtils.SetActiveIfExists(InternalSingleRes1, false);
            GameObjectUtils.SetActiveIfExists(InternalRes2, false);
		}
	}

	public override void SetCost(Resource cost, Resource extraCost) {
		base.SetCost(cost, extraCost);

        if (ConfigUtils.HasCost(cost) && ConfigUtils.HasCost(extraCost))
        {
            GameObjectUtils.SetActiveIfExists(ButtonTextLabel, false);
        }
        else if (ConfigUtils.HasCost(cost))
        {
            GameObjectUtils.SetActiveIfExists(ButtonTextLabel, false);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(ButtonTextLabel, false);
        }
	}
	
	public void SetUpgrading(DateTime finishTime, bool animated) {
		if (!InternalAnimation) animated = false;
		GameObjectUtils.SetActiveIfExists(InternalRequirementTxt, false);

		// finishTime is set inside the callback, after Transition has reset it, so the countdown
		// starts only once the change is applied.
		Transition(animated, delegate {
			GameObjectUtils.SetActiveIfExists(InternalAvailable, true);
			setButtonEnabled(true);
			this.finishTime = finishTime;
			UpdateSkipTime();
			SetSprite(UpgradingIcon);
			if (InternalAnimation) {
				wolfBtn.StartBlinking(SkipBlinkTime);
			}
		});
	}
	
	void Transition(bool animate, System.Action callback) {
		// An object that is inactive in the hierarchy gets the change applied at once. A newer
		// Transition replaces any callback still waiting for its FadedIn event.
		if (!gameObject.activeInHierarchy) animate = false;
		finishTime = DateTime.MinValue;
		gameObject.SetActive(true);
		if (InternalAnimation) {
			wolfBtn.StopBlinking();
		}
		FadedInCallback = callback;
		if (animate && InternalAnimation) {	
			InternalAnimation.Rewind();
			InternalAnimation.Play();
		} else { 
			// In the immediate path, the animation is rewound after the callback so it is left at
			// its start.
			AnimationFadedIn();
			if (InternalAnimation) {
				InternalAnimation.Rewind();
			}
		}
		
	}
	
	void Update() {
		if (finishTime > DateTime.MinValue) {
			UpdateSkipTime();
		}
	}	
	
	public void OnAnimationEvent(string eventName) {	
		if (eventName == "FadedIn") {
			AnimationFadedIn();
		}
	}

	public void AnimationFadedIn() {
		// The callback is cleared after it runs, so a repeated FadedIn event does nothing.
		if (FadedInCallback != null) {
			FadedInCallback();
			FadedInCallback = null;
		}
	}

	void UpdateSkipTime() {		
		// Remaining time is measured against server time. Example: a finish 90 seconds away gives
		// a positive span and a skip cost from TimeCost; if that cost is positive, the button
		// shows the SKIP text and the premium cost. A finish time already passed shows Ready and
		// hides the costs.
		TimeSpan span = finishTime.Subtract(Wolf.BasicServerTime.Instance.GetCurrentTime());
		
		if (span.TotalSeconds > 0) {			
			int skipcost = TimeCost.GetCostForTime(span);	
			if (skipcost > 0) {			
				btn.SetText(Lang.Tran("skip-time", "time", DateUtils.CreateFriendlyTimeSpanString(span, string.Empty, false), "SKIP [time]"));
				SetCost(skipcost, ResourceType.Premium);
			} else {			
				GameObjectUtils.SetActiveIfExists(InternalRes1, false);	
				GameObjectUtils.SetActiveIfExists(InternalSingleRes1, false);
			}
			string time = DateUtils.CreateFriendlyTimeSpanString(span, string.Empty, false);
			// Without a title label, the time string also carries the skip or free wording.
			if (TitleTxt == null) {
				time = skipcost > 0 ? Lang.Tran("skip-time", "time", time, "SKIP [time]") : Lang.Tran("skip-for-free");
			}
			var label = this.GetComponent<LabelSymbol>();
			// A LabelSymbol with labels takes the time text. Otherwise a free skip writes its text
			// into the cost slot, and the time goes to the upgrade-time label.
			if (label && label.InternalLabels != null && label.InternalLabels.Length > 0) {
				label.SetText(time);
			} else {
				if (skipcost <= 0) {
					 SetTextInCostLabel(Lang.Tran("skip-for-free"));
				}
				
				if(InternalUpgradeTime){
					InternalUpgradeTime.gameObject.SetActive(true);
					InternalUpgradeTime.text = time;
				}
			}
		} else {			
			btn.SetText(Lang.Tran("upgrade-ready", "Ready"));			
			GameObjectUtils.SetActiveIfExists(InternalRes1, false);
			GameObjectUtils.SetActiveIfExists(InternalSingleRes1, false);
		}
        // The second resource display is hidden on every update.
        GameObjectUtils.SetActiveIfExists(InternalRes2, false);
	}
	
	void SetSprite(string spriteName) {
		// A null or empty name leaves the button images untouched.
		if (!string.IsNullOrEmpty(spriteName)) {
			if (btn) {
				btn.RemoveButtonStatesImages(spriteName);
			}
		}
	}
}
