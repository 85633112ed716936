/*
 * Button slot that shows one of four visual states for a troop upgrade and forwards clicks through
 * OnClick. Each setter picks an index into InternalStates: 0 for unlocked, 1 for new unlock, 2 for
 * locked and 3 for next unlock. It also loads a troop portrait into every sprite.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using System;
using UnityEngine;


[RequireComponent (typeof (WolfButton))]
[RequireComponent (typeof (ButtonSymbol))]
public class PortalTroopUpgradeSlot : MonoBehaviour, Symbolic
{
	public Action<PortalTroopUpgradeSlot> OnClick;
	
	public UILabel Desc;
	
	public List<GameObject> InternalStates;
	public List<UIScalingSprite> InternalSprites;
	public com.torvinex.wolf.config.TroopTemplate troop;
	
	ButtonSymbol button;

	void Awake()
	{
		button = GetComponent<ButtonSymbol>();

		if( button != null)
		{
			// Clicks reach OnClick with this slot as the argument, so one handler can serve many
			// slots.
			button.OnClick += (ButtonSymbol clicked) =>
			{
				if ( OnClick != null)
					OnClick( this );
			};
		}	
		SetSelectable( false);
	}
	
	public void SetSelectable( bool selectable)
	{
		if ( button != null && button.GetComponent<Collider>() != null)
			button.GetComponent<Collider>().gameObject.SetActive( enabled);
	}

	public void SetUnlocked( string desc = "" )
	{
		SetIndex (0, desc);
	}


	public void SetNewUnlock (string desc = "")
	{
		SetIndex (1, desc);
	}

	public void SetLocked( string desc = "" )
	{
		SetIndex( 2, desc );
	}
				
	public void SetNextUnlock( string desc = "" )
	{
		SetIndex( 3, desc );
	}


	void SetIndex( int index, string desc )
	{		
		// Only the child at index stays active; null entries are skipped, and an index past the
		// end of the list deactivates all of them.
		for( int i = InternalStates.Count-1; i >= 0; i-- )
		{
			if ( InternalStates[i] ) InternalStates[i].SetActive( i == index );
		}
		
		if ( Session.Exists)
		{
			// With no troop assigned, the most basic troop is looked up and kept, so later calls
			// reuse it.
			if ( troop == null)
			{
				troop = EntityConfigUtils.FindMostBasicTroop();
			}
			
			if ( troop != null)	
			{
				foreach( var uiScalingSprite in InternalSprites )
				{
					if ( uiScalingSprite ) ResourceLoader.Instance.LoadInto( uiScalingSprite, troop.portrait, true);
				}
			}
						
		}
		
		if ( Desc != null)	
		{
			Desc.text = desc;
			// A null or empty desc hides the label.
			Desc.gameObject.SetActive( !string.IsNullOrEmpty( desc ) );
		}
	}
}
