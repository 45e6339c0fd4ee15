/*
 * Handles events for the selected-enemy panel. It resets prediction flags on refresh and turns
 * hovers over the panel's item buttons into prediction or inventory hover events. It clears the
 * prediction when a simulated use of the last hovered player item fails. It also toggles whether
 * the panel accepts interaction.
 */
using UnityEngine;

public class EnemySelectInfoPanelHandler : EnemyInfoPanelHandler
{
	protected InventoryItem lastMousedOverItem;

	public EnemySelectInfoPanelHandler( EnemyInfoPanel _panel ) : base( _panel )
	{
		typeList.Add( typeof( UIRefreshPanelEvent ) );
		typeList.Add( typeof( UISelectedEnemyItemMouseOverEvent ) );
		typeList.Add( typeof( UISelectedEnemyInteractSwitchEvent ) );

		simulatedTypeList.Add( typeof( InventoryTryUseItemEvent ) );
	}

	public void ResetPredictions()
	{
		ClearPredictionText();
		win = false;
		dp = false;
		death = false;
		dodge = false;
		weaken = false;
		curse = false;
		corrode = false;
		petrify = false;
		poison = false;
		manaburn = false;
	}
	
	public void ProcessGameEvent( UIRefreshPanelEvent _event )
	{
		ResetPredictions();
	}

	public void ProcessGameEvent( UISelectedEnemyItemMouseOverEvent _event )
	{
		Debug.Log( "Mouse is over " + _event.item.Name );
		// Remembered so the simulated try-use check below reacts only to the item currently under
		// the pointer.
		lastMousedOverItem = _event.item;

		if ( _event.item.CanUseNow() )
		{
			// An item flagged both Targeted and Enemy gets a fight prediction against this enemy.
			// Otherwise, an item flagged Player gets the inventory hover display for its slot.
			if ( ( _event.item.UseType & InventoryItemUseInfo.Targeted ) == InventoryItemUseInfo.Targeted &&
			     ( _event.item.UseType & InventoryItemUseInfo.Enemy ) == InventoryItemUseInfo.Enemy )
			{
				EventManager.AddEvent( new EnemyPredictionEvent( _event.player, _event.enemy ) );
			}
			else if ( ( _event.item.UseType & InventoryItemUseInfo.Player ) == InventoryItemUseInfo.Player )
			{
				EventManager.AddEvent( new InventoryMouseOverItemEvent( _event.player.Inventory.GetSlot( _event.item ), _event.item, false ) );
			}
		}
		else
		{
			EventManager.AddEvent( new UINoPredictionEvent() );
		}
	}

	public virtual void ProcessSimulatedGameEvent( InventoryTryUseItemEvent _event )
	{
		//Only use this for turning inactive buttons that needed a target to an inactive simulation.
		if ( ( _event.item.UseType & InventoryItemUseInfo.Player ) == InventoryItemUseInfo.Player &&
		     !_event.canUse &&
		     _event.item == lastMousedOverItem )
		{
			EventManager.AddEvent( new UINoPredictionEvent() );
		}
	}
	
	/// <summary>
	/// Assumes the panel is an EnemySelectedInfoPanel; the cast throws for any other panel type.
	/// </summary>
	public virtual void ProcessGameEvent( UISelectedEnemyInteractSwitchEvent _event )
	{
		( (EnemySelectedInfoPanel)panel ).CanInteract = _event.enabled;
	}
}
