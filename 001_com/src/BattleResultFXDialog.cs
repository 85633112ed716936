/*
 * Plays a win or lose sting for the finished battle. If a result effect prefab is configured, it
 * shows that prefab as a short animated dialog and then hands over to the full battle result
 * screen; with no prefab it goes straight to that screen. Show stores the world on the new dialog,
 * and Start reads it to pick the title. A coroutine then plays the animation, waits lifetime
 * seconds, shows the result screen and closes the dialog. CloseFromBackground cuts that wait short
 * by stopping the coroutine and doing the same handover.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class BattleResultFXDialog : BaseDialog {
	[SerializeField] private UILabel resultLbl;
	[SerializeField] private float lifetime = 1f;

	private TileWorld world;
	private Coroutine delayCoroutine;

	public static void Show(TileWorld world) {
		bool playerWon = world.BattleDirector.UserWon;

		Sound.PlaySting(playerWon ? "battle_victory" : "battle_lost");

		// The local UI config asset is tried first and the shared baked config is the fallback; if
		// both are null, control goes to the result screen directly.
		UnityAsset asset = playerWon ? Config.UIConfig.battleWinFX ?? Config.SharedBaked.uiConfig.battleWinFX : Config.UIConfig.battleLoseFX ?? Config.SharedBaked.uiConfig.battleLoseFX;
		if(asset != null) {
			GameObject prefab = (GameObject)ResourceLoader.Instance.Load(asset, false);
			BattleResultFXDialog dialog = RootUI.AddDialogPrefab<BattleResultFXDialog>(prefab);
			// Start reads this field to choose the title and to pass the world on, and its null
			// check covers the case where no world was set.
			dialog.world = world;
		} else {
			BattleResultScreen.Show(world);
		}
	}

	protected override void Start() {
		base.Start();

		// If the result title is bound
		if(resultLbl && world != null) {
			bool playerWon = world.BattleDirector.UserWon;
			if(playerWon) {
          // A win that left some destruction undone gets the plain victory title; reaching the
          // available total, e.g. 100 of 100, gets the epic victory title.
          if (world.BattleDirector.DestructionDone < world.BattleDirector.DestructionAvaviable) {
            resultLbl.text = Lang.Tran("battle-log-victory");
          }
          else {
            resultLbl.text = Lang.Tran("battle-result-epic-victory-title");
          }
			} else {
				resultLbl.text = Lang.Tran("battle-log-defeat");
			}
		}
		
		delayCoroutine = StartCoroutine(ShowResultsAfterDelay());
	}

	private IEnumerator ShowResultsAfterDelay() {
		// Wait one frame to let the battle hud finish destruction/fading
		yield return null;

		Animation animation = GetComponent<Animation>();
		animation.Rewind();
		animation.Play();
		Sound.PostEvent("results_swords", null);
		yield return new WaitForSeconds(lifetime);

		BattleResultScreen.Show(world);
		Close();
	}

	/// <summary>
	/// Acts only once Start has begun the delay coroutine; before that, a background close does
	/// nothing.
	/// </summary>
	public override void CloseFromBackground() {
		if(delayCoroutine != null) {
			// opened battle result screen early
			StopCoroutine(delayCoroutine);
			BattleResultScreen.Show(world);	
			Close();
		}
	}
}
