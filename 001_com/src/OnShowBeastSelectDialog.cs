using System;
using com.torvinex.wolf.config;

public struct OnShowBeastSelectDialog {
	/// <summary>
	/// The callback and settings default to null, so handlers must check them before use.
	/// </summary>
	public OnShowBeastSelectDialog(Action<TitanTemplate, TroopTemplate> onDragonSelected = null, TitanBrowserSettings settings = null) : this() {
		OnDragonSelected = onDragonSelected;
		Settings = settings;
	}

	public Action<TitanTemplate, TroopTemplate> OnDragonSelected { get; private set; }

	public TitanBrowserSettings Settings { get; private set; }
}
