/*
 * Fills one conflict row: it wires the buttons, fetches the conflicting player by clide, and shows
 * their name, castle level, resources and login-type icon. The button handlers either open the
 * confirmation dialog or bind the chosen login. Binding clears the session's conflict list and
 * runs a coroutine that may save the login choice and restart the app, then calls the stored
 * confirm callback. Setup must run first, because the handlers read the conflict and callbacks it
 * stores.
 */
using System;
using System.Collections;
using UnityEngine;
using comms;
using Wolf;
using JsonFx.Json;
using System.Linq;
using com.torvinex.rpc.userservice;
using com.torvinex.wolf.commands;

public class ProfileConflictProfile : MonoBehaviour
{
	[Serializable]
	internal class ConflictTypeIcon
	{
		[SerializeField]
		internal LoginBy Type;

		[SerializeField]
		internal GameObject Icon;
	}

	[SerializeField]
	private UILabel Name;

	[SerializeField]
	private UILabel CastleLevel;

	[SerializeField]
	private UI2DSprite CastleImage;

	[SerializeField]
	private ResourceAmountSymbol[] Resources;
	
	[SerializeField]
	private ConflictTypeIcon[] Icons;

	[SerializeField]
	private GameObject loading;

	[SerializeField]
	private ButtonSymbol oneButton;

	[SerializeField]
	private ButtonSymbol twoButtonLeft;

	[SerializeField]
	private ButtonSymbol twoButtonRight;

	private Action onConfirm;
	private Action onCancel;

	private LoginConflict conflict;

	public void Setup(
		LoginConflict conflict, 
		Action onConfirm, 
		Action onCancel, 
		Action<ButtonSymbol> button1, 
		Action<ButtonSymbol> button2)
	{
		// A null second handler selects the one-button layout; otherwise button1 goes to the left
		// button and button2 to the right.
		bool hasTwoButtons = button2 != null;
		GameObjectUtils.SetActiveIfExists(oneButton, !hasTwoButtons);
		GameObjectUtils.SetActiveIfExists(twoButtonLeft,  hasTwoButtons);
		GameObjectUtils.SetActiveIfExists(twoButtonRight, hasTwoButtons);
		if (hasTwoButtons) {
			twoButtonLeft.OnClick  += button1;
			twoButtonRight.OnClick += button2;
		}
		else {
			oneButton.OnClick += button1;
		}

		this.onConfirm = onConfirm;
		this.conflict = conflict;
		this.onCancel = onCancel;
		GetPlayerCommand pl = new GetPlayerCommand()
		{
			clide = conflict.clide
		};
		// The loading indicator is hidden again in the response callback, on success and failure
		// alike.
		if (loading) {
			loading.SetActive(true);
		}

		Logger.WarnCh("comms", "Loading conflicted player " + pl.clide);		
		pl.Execute(
		   delegate(WolfServiceResp resp)
		   {
			  // Only an OK response carrying a player with a profile fills the row; anything else
			  // puts the failure text in the name label.
			  if (resp.status == com.torvinex.wolf.commands.RespStatus.OK &&
			      resp.visitPlayer != null &&
			      resp.visitPlayer.player != null &&
			      resp.visitPlayer.player.profile != null) 
			  {
				  var p = resp.visitPlayer.player;
				  var profile = p.profile;
				  Logger.WarnCh("comms", "Got conflicted player " + pl.clide + ": " + profile.name);		
				  PopulateUtil.Populate(Name, profile.name);

				  // The castle level comes from the first layout entity whose building config
				  // carries the castle tag. That building's first sprite, if it loads, replaces
				  // the castle image. With no such entity the label reads level 0.
				  int castleLevel = 0; 
				  if (p.villageLayout != null) {
					  foreach (var e in p.villageLayout.entities) {
						  var building = Config.Shared.GetBuildingById(e.entityId);
						  if (building != null && 
						      building.tags != null && 
						      building.tags.Contains("castle")) {
							  castleLevel = building.level;
							  if (CastleImage && building.sprites != null) {
								  var asset = building.sprites.FirstOrDefault();
								  var sprite = ResourceLoader.Instance.Load(asset) as Sprite;
								  if (sprite != null) {
									  CastleImage.sprite2D = sprite;
								  }
							  }
							  break;
						  }
					  }
				  }
				  PopulateUtil.Populate(CastleLevel, Lang.Tran("castle-level-n", "CastleLevel", castleLevel.ToString(), "Castle Level: [CastleLevel]"));

				  if (Resources != null) {
					  foreach (var i in Resources) {
						  var resUI = i;
						  // Each resource symbol shows the profile's amount of its own type, or 0
						  // when the profile has no entry of that type.
						  if (resUI != null && p.profile.resources != null) {					  
							  var found = 
								  Array.Find(p.profile.resources, delegate(com.torvinex.wolf.config.Resource r) {
									  return r.type == resUI.Type; 
								  });
							  resUI.SetAmount((found != null) ? found.amount : 0);
						  }
					  }
				  }

				  if (Icons != null) {
					  foreach (var i in Icons) {
						  if (i != null && i.Icon != null) {
							  // Only icons whose login type equals the conflict's type are shown.
							  i.Icon.SetActive(i.Type == conflict.type);
						  }
					  }
				  }

			  } 
			  else
			  {
				  Logger.WarnCh("comms", "Failed to get player " + pl.clide + ": " + resp.status + " " + resp.errorMessage);		
				  PopulateUtil.Populate(Name, Lang.Tran("failed-to-load-player", "Failed to load player"));
			  }
			  if (loading) {
				  loading.SetActive(false);
			  }
		   },
		   delegate() {
			  // The offline path only logs the failure.
			  Logger.ErrorCh("comms", -1, "Failed to get player " + pl.clide + ": OFFLINE"); 		  		  
		   }
		   
		);

	}

	public void UseThisVillage(ButtonSymbol b)
	{
		// The wrapper reads onConfirm when the confirmation fires, not when the dialog opens.
		ProfileConflictConfirmDialog.Show(conflict, () => { if (onConfirm != null) onConfirm(); } );
	}

	void Bind(bool permanent)
	{
		// Clearing the conflicts first makes ShouldShowConflicts return false afterwards. A
		// restart is forced only when the chosen conflict's clide differs from the current
		// profile's.
		Session.Instance.ProfileConflicts = null;
		bool forceReload = Session.Instance.Profile.Clide != conflict.clide;
		Session.Instance.StartCoroutine(ResolveLoginConflict(forceReload, conflict.type, onConfirm, permanent));
	}

	public void BindOnce(ButtonSymbol b)
	{
		Bind(false);
	}

	public void BindAlways(ButtonSymbol b)
	{
		// Asks before binding permanently. Yes binds with permanent set, and no runs onCancel,
		// which the confirmation dialog wires to closing itself.
		var data = new BasicDialog.DialogData("title-headline-1");
		data.Title = Lang.Tran("choose-account-permanent-title", "Remember Login");
		data.Buttons = new System.Collections.Generic.Dictionary<string, Action>() {		
			{ Lang.Tran("no"), () => { if (onCancel != null) onCancel(); } },
			{ Lang.Tran("yes"), () => { Bind(true); } }, 
		};
		data.Body = Lang.Tran("choose-account-permanent-body", "Forget other logins and permenantly login to this village? You will not be asked again.");
		BasicDialog.Show(data);
	}


	protected IEnumerator ResolveLoginConflict(
		bool restart,
		LoginBy resolveConflictBy,
		Action onConfirm,
        bool permanent)
	{
		// Login settings are written only when a restart or a permanent bind is requested, so a
		// one-time bind to the current clide just runs onConfirm. Logout runs before the restart
		// for every login type except FACEBOOK. onConfirm still runs after Restart returns.
		if (restart || permanent) {
			DeviceSettings.AuthLoginBy = resolveConflictBy;
			DeviceSettings.AuthLoginByPermanent = permanent;
		}

		if (restart || permanent) {
			if (resolveConflictBy != LoginBy.FACEBOOK)
			{
				WolfSocial.OnUserLogout();
			}
			App.Instance.Restart();
		}

		if (onConfirm != null) {
			onConfirm();
		}

		yield return null;
	}
}
