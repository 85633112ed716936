using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using TorviNex.Lang;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public abstract class BaseBattleLogInfo : MonoBehaviour
{
	public abstract void Populate(BattleResultTO result, bool isAttack);
}

public class BattleInfoRevenge : BaseBattleLogInfo
{
	public ButtonSymbol Button;
	public ResourceAmountSymbol Cost;

	public override void Populate(BattleResultTO result, bool isAttack)
	{
		if (Cost)
		{
			Cost.SetAmount(0);
		}
	}

	public void RevengeClicked()
	{
		BasicDialog dialog = null;

		dialog = BasicDialog.Show("Best served up cold, or not at all in this case", new Dictionary<string, Action>
		{
			{
				"I guess not",
				delegate()
				{
					dialog.Close();
				}
			}
		});
	}
}

public class BattleInfoVisit : BaseBattleLogInfo
{
	public ButtonSymbol Button;

	private string clideToVisit = string.Empty;

	private BattleResultTO battleResult;

	//--------------
	// BaseRowInfo
	//--------------
	public override void Populate(BattleResultTO result, bool isAttack)
	{
		battleResult = result;
		// The opponent is the defender when the player attacked, and the attacker otherwise.
		clideToVisit = isAttack ? result.defenderClide : result.attackerClide;
	}

	public void VisitOpponent()
	{
		comms.GetPlayerCommand.StartVisitCoroutine(clideToVisit);
	}
}

public class BattleInfoReplay : BaseBattleLogInfo
{
	public ButtonSymbol Button;

	private BattleResultTO battleResult;

	//--------------
	// BaseRowInfo
	//--------------
	public override void Populate(BattleResultTO result, bool isAttack)
	{
		battleResult = result;
		if (Button != null)
		{
			if (CanShowReplay())
			{
				//The replay button puts an effect onto the button when we are replaying it.
				//this is to make sure that attempting to replay something when replays are
				//actually still enabled doesn't end up having the button greyscaled.
				Button.Disable();
				Button.Enable();
			}
			else
			{
				// The button stays clickable but looks disabled, so a click still reaches
				// ShowReplay, which explains that no replay is available.
				Button.EnableUsingDisabledState();
			}
		}
	}

	public void ShowReplay()
	{
		if (CanShowReplay())
		{
			ScreenRecordingDialog.OnDialogAnswered delg = delegate()
			{
				Session.Instance.StartCoroutine(DoShowReplay());
			};
			ScreenRecordingDialog.Show(delg);
		}
		else
		{
			BasicDialog.Show( new BasicDialog.DialogData("title-headline-2") {
				Title = Lang.Tran("replay-not-available-title", "Replay"),
				Headline = Lang.Tran("replay-not-available-headline", "Sorry!"),
				Body = Lang.Tran("replay-not-available", "Replay not available.")
			});
		}
	}

	public System.Collections.IEnumerator DoShowReplay()
	{
		yield return comms.ReplayAttackCommand.StartCoroutine(new BattleReplayId
		{
			AttackClide = battleResult.attackerClide,
			ReplayId = battleResult.battleId,
			battleType = battleResult.type
		});
	}

	//The replay is only available if it was recorded with the current config and engine versions.
	public bool CanShowReplay()
	{
		//Battle needs to be rendered from a replay so we need to enforce that the replay actually exists.
		return battleResult.replay != null
			   && battleResult.replay.inputs != null
			   && battleResult.replay.configVersion == Config.WorldConfig.battleConfigVersion
			   && battleResult.replay.engineVersion == 30;
	}
}

public class BattleBoostsUsed : BaseBattleLogInfo
{
	[SerializeField] private PortraitPanelSymbol Portrait;
	[SerializeField] private GameObject TitleParent;
	[SerializeField] private bool AlwaysShowTitle;

	//--------------
	// BaseRowInfo
	//--------------
	public override void Populate(BattleResultTO result, bool isAttack)
	{
		// Rows are reset first, so a row reused after showing a boost does not keep that boost.
		Hide();

		if (Portrait != null) {
			if (result.replay != null && result.replay.boostsUsed != null && result.replay.boostsUsed.Length > 0) {
				// Only the first boost in the list is shown.
				string boostId = result.replay.boostsUsed[0];

				if (!string.IsNullOrEmpty(boostId)) {
					BaseBoost boostTemplate = Config.Shared.GetBoostById(boostId);

					if (boostTemplate != null) {
						Portrait.SetTemplate(boostTemplate);

						Portrait.gameObject.SetActive(true);
					}

					//We are in a boost than show the boost string at "boosting opponent"
					if (TitleParent != null) {
						TitleParent.gameObject.SetActive(true);
					}
				}
			}
		}
	}

	private void Hide()
	{
		if (Portrait != null) {
			Portrait.gameObject.SetActive(false);
		}

		if (!AlwaysShowTitle) {
			if (TitleParent != null) {
				TitleParent.gameObject.SetActive(false);
			}
		}
	}
}

public class BattleLogDetail : MonoBehaviour
{
	//Top header (The name of the person you are
	//doing the operation against)
	public UILabel EnemyNameLabel;
	public UILabel EnemyAllianceLabel;
	public UILabel DestructionLabel;

	//Time
	public UILabel TimeTakenLabel;

	//Battle Symbols that we are going to be using.
	public BaseBattleLogInfo[] battleLogInfos = null;

	//Called to populate the prefab with the relevant data for the row.
	public void Populate(BattleResultTO resultTo, bool isAttack, PlayerProfile profile)
	{
		//Populate player name.
		PopulateUtil.Populate(EnemyNameLabel, isAttack ? resultTo.defenderName : resultTo.attackerName);

		//Populate alliance.
		AllianceTO allianceTO = isAttack ? resultTo.defenderAlliance : resultTo.attackerAlliance;
		PopulateUtil.Activate(EnemyAllianceLabel, allianceTO != null ? allianceTO.name : string.Empty);

		//Populate percentage
		PopulateUtil.Populate(DestructionLabel, delegate()
		{
			return Lang.Tran("percent-destruction", new Dictionary<string, string>() { { "Amount", resultTo.destruction.ToString() } }, "[Amount]% Destruction");
		});

		//Populate time taken.
		PopulateUtil.Populate(TimeTakenLabel, delegate()
		{
			return Lang.Tran("battle-duration", new Dictionary<string, string>() { { "Length", DateUtils.CreateFriendlyTimeSpanString(ConfigUtils.GetTimeTaken(resultTo)) } }, "Battle Duration [Length]");
		});

		//Populate battle symbols.
		foreach (BaseBattleLogInfo symbol in battleLogInfos)
		{
			// Null entries in battleLogInfos are skipped.
			if (symbol != null)
			{
				symbol.Populate(resultTo, isAttack);
			}
		}
	}
}
