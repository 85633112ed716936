/*
 * Turns UI event-bus messages into dialogs. Setup subscribes one handler per message type. Each
 * handler loads a prefab through ResourceLoader, adds it as the matching dialog type through
 * RootUI.AddDialogPrefab, and passes the message data into it. The generic and titan dialogs get
 * their prefab path from the message; the beast and gacha dialogs get theirs from the shared UI
 * config.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using com.torvinex.eventbus;

public class UiDialogLauncher
{
	/// <summary>
	/// Must run before any of these messages are sent; this class never removes the listeners it
	/// adds here.
	/// </summary>
	public void Setup(EventBus uiEventBus)
	{
		uiEventBus.AddListener<OnShowDialog>(ShowDialog);
		uiEventBus.AddListener<OnShowTitanElementBrowser>(ShowTitanColleciton);
		uiEventBus.AddListener<OnShowTitanBrowser>(ShowTitanBrowser);
		uiEventBus.AddListener<OnShowBeastSelectDialog>(ShowBeastSelect);
		uiEventBus.AddListener<OnShowBeastInfoDialog>(ShowBeastInfo);
		uiEventBus.AddListener<OnShowBeastRecievedDialog>(ShowBeastRecieved);
		uiEventBus.AddListener<OnShowBeastExpiredDialog>(ShowBeastExpired);
		uiEventBus.AddListener<OnShowGachaDetails>(ShowGachaDetails);
	}
	
	private void ShowDialog(OnShowDialog message)
	{
		var prefab = ResourceLoader.Instance.Load(message.DialogAsset);
		RootUI.AddDialogPrefab<BaseDialog>(prefab);
	}

	private void ShowTitanColleciton(OnShowTitanElementBrowser message)
	{
		var prefab = ResourceLoader.Instance.Load(message.DialogAsset);
		var dialog = RootUI.AddDialogPrefab<TitanCollectionDialog>(prefab);
		dialog.SetTitans(message.Titans, message.TimeLimitedTitans);
	}

	private void ShowTitanBrowser(OnShowTitanBrowser message)
	{
		var prefab = ResourceLoader.Instance.Load(message.DialogAsset);
		var dialog = RootUI.AddDialogPrefab<TitanCollectionDetailDialog>(prefab);
		dialog.SetTitans(message.Titans, message.TimeLimitedTitans, message.Element, message.SelectedTitan);
	}
	
	private void ShowBeastSelect(OnShowBeastSelectDialog message)
	{
		// The beast, alert and gacha handlers skip configuration when AddDialogPrefab returns no
		// dialog.
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.beastSelect);
		var dialog = RootUI.AddDialogPrefab<DragonSelectBrowser>(prefab);
		if (dialog)
		{
			// The message's callback is attached to the dialog's selection event, so the sender
			// hears about the choice straight from the dialog.
			dialog.OnDragonSelectedEvent += message.OnDragonSelected;				
			dialog.Settings = message.Settings;
		}
	}

	private void ShowBeastInfo(OnShowBeastInfoDialog message)
	{
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.beastInfoDialog);
		var dialog = RootUI.AddDialogPrefab<DragonInfoDialog>(prefab);
		if (dialog)
		{
			dialog.Setup(message.Troop, message.CompanionAncient);
		}
	}
	
	private void ShowBeastRecieved(OnShowBeastRecievedDialog message)
	{
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.beastAlert);
		var dialog = RootUI.AddDialogPrefab<DragonAlertDialog>(prefab);
		if (dialog)
		{
			dialog.Recieved(message.Griffin);
		}
	}
	
	private void ShowBeastExpired(OnShowBeastExpiredDialog message)
	{
		// When the global showBeastExpiredDialog flag is off, no prefab is loaded and the message
		// is dropped.
		if (!Config.Shared.globals.showBeastExpiredDialog) return;
		
		// Received and expired alerts share the beastAlert prefab; calling Recieved or Expired
		// picks the mode.
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.beastAlert);
		var dialog = RootUI.AddDialogPrefab<DragonAlertDialog>(prefab);
		if (dialog)
		{
			dialog.Expired(message.Griffin);
		}
	}
	
	private void ShowGachaDetails(OnShowGachaDetails message)
	{
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.gachaDetails);
		var dialog = RootUI.AddDialogPrefab<GachaDetailsDialog>(prefab);
		if (dialog)
		{
			// Only the first payload that is present is used, in the order reward, shop chest,
			// client chest.
			if (message.HasReward)
			{
				dialog.Setup(message.Reward);
			}
			else if (message.HasShopChest)
			{
				dialog.Setup(message.ShopChest);
			}
			else if (message.HasClientChest)
			{
				dialog.Setup(message.ClientChest);
			}
		}
	}
}
