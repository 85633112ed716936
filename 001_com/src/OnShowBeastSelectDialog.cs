using System;
using com.torvinex.wolf.config;

public struct OnShowBeastSelectDialog {
	/// <summary>
	/// The callback defaults to null, so handlers must check it before invoking.
	/// </summary>
	public OnShowBeastSelectDialog(Action<TitanTemplate, TroopTemplate> onDragonSelected = null) : this() {
		OnDragonSelected = onDragonSelected;
	}

	public Action<TitanTemplate, TroopTemplate> OnDragonSelected { get; private set; }
}
