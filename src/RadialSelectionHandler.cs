/*
 * Runs a radial selection menu opened on one grid cell. The constructor builds the panel, and the
 * handler tracks hover, click and cancel state as button events arrive. Clicking a button plans a
 * path to the cell, and the no-item button also moves there. Using a targeted item fakes a grid
 * click at the cell unless cancelled. Hovers over other cells are redirected back to the menu's
 * cell. CloseRadialSelectionEvent unregisters the handler and closes the panel.
 */
using System;
using UnityEngine;

public class RadialSelectionHandler : GameEventHandler
{
	protected GridPos gridPos;
	protected RadialSelectionPanel popupPanel;
	protected EnemyInfoPanel enemyPanel;
	public bool keepMenuOpen;
	/// <summary>
	/// Set by RadialCancelSpoofClickEvent and cleared after the next item use, so one cancel
	/// suppresses exactly one spoof.
	/// </summary>
	public bool cancelSpoof;
	/// <summary>
	/// Gates item use: the item is used only while the cursor is over a button.
	/// </summary>
	public bool overButton;
	public Type lastItem;

	public RadialSelectionHandler(GridPos _gridPos)
	: base(905) 
	{
		typeList.Add(typeof(CloseRadialSelectionEvent));
		typeList.Add(typeof(RadialSpoofClickEvent));
		typeList.Add(typeof(RadialCancelSpoofClickEvent));
		typeList.Add(typeof(RadialButtonClickEvent));
		typeList.Add(typeof(RadialButtonMouseOverEvent));
		typeList.Add(typeof(RadialButtonMouseOutEvent));
		typeList.Add(typeof(UIRegisterPopupPanelEvent));
		typeList.Add(typeof(InventoryMouseExitItemEvent));
		typeList.Add(typeof(MouseOverGridEvent));

		simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));
		gridPos = _gridPos;

		popupPanel = RadialSelectionPanel.CreateNew(gridPos, this);
		keepMenuOpen = false;
		cancelSpoof = false;
		overButton = false;
	}// end constructor

	public void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
	{
		// Dims the view with a fog sprite only while the player is alive.
		if(GameManager.player.Health > 0)
		{
		SpriteBase fogSprite = SpriteLoader.GetSpriteLoader().CreateSprite(
			"textures/Fog",
			20,
			20,
			20.0f,
			20.0f);
		GameManager.interfaceManager.SetCustomFade(fogSprite, 0.0f, 0.0f);
		}// end if
	}// end ProcessGameEvent()
	
	public void ProcessGameEvent(InventoryUseItemEvent _event)
	{
		if(overButton && !cancelSpoof)
		{
			_event.item.UseItem();
		}//end if
		// A bitmask test: Targeted must be set, and other flags may be set as well.
		if((_event.item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted)
		{
			if(!cancelSpoof)
			{
				EventManager.AddEvent(new RadialSpoofClickEvent());
			}//end if
			// Queued last so the hover is reasserted at the menu cell after the spoof has run.
			EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(gridPos, true));
		}//end if
		cancelSpoof = false;
		lastItem = _event.item.GetType();
	}// end ProcessGameEvent()
	
	public void ProcessGameEvent(CloseRadialSelectionEvent _event)
	{
		EventManager.RemoveHandler(this);
		if(popupPanel != null)
		{
			EventManager.AddEvent(new UIClosePanelEvent(popupPanel));
		}// end if
	}// end ProcessGameEvent()

	public void ProcessGameEvent(InventoryMouseExitItemEvent _event)
	{
		lastItem = null;
	}//end ProcessGameEvent()

	public void ProcessGameEvent(RadialButtonClickEvent _event)
	{
		// No item means the move button, which paths to the cell and then moves to the path's
		// current destination.
		if(_event.item == null)
		{
			GameManager.interfaceManager.pathManager.GeneratePath(gridPos.x, gridPos.y);
			EventManager.AddEvent(new MoveEvent(
				GameManager.interfaceManager.pathManager.CurrentDestination.x,
				GameManager.interfaceManager.pathManager.CurrentDestination.y));
		}
		else if((_event.item.UseType & InventoryItemUseInfo.Ranged) == 0)
		{
			GameManager.interfaceManager.pathManager.GeneratePath(gridPos.x, gridPos.y);
		}// end if-else
		keepMenuOpen = true;
		if(_event.item != null)
		{
			lastItem = _event.item.GetType();
		}
		else
		{
			lastItem = null;
		}//end if-else
	}//end ProcessGameEvent()

	public void ProcessGameEvent(RadialButtonMouseOverEvent _event)
	{
		overButton = true;
		if(_event.item != null)
		{
			lastItem = _event.item.GetType();
		}
		else
		{
			lastItem = null;
		}//end if-else

	}//end ProcessGameEvent()

	public void ProcessGameEvent(RadialButtonMouseOutEvent _event)
	{
		overButton = false;
		lastItem = null;
	}//end ProcessGameEvent()

	public void ProcessGameEvent(RadialCancelSpoofClickEvent _event)
	{
		cancelSpoof = true;
	}//end ProcessGameEvent()

	public void ProcessGameEvent(RadialSpoofClickEvent _event)
	{
		Debug.Log("The spoof is firing!");
		GameManager.interfaceManager.pathManager.GeneratePath(gridPos.x, gridPos.y, true);
		// Fires the click only when a handler is found for ClickHandler and its runtime type is
		// not exactly ClickHandler.
		if(EventManager.GetHandlerByType(typeof(ClickHandler)) != null && 
			EventManager.GetHandlerByType(typeof(ClickHandler)).GetType()
				!= typeof(ClickHandler))
		{
			EventManager.AddEvent(new GridClickEvent(new GridPos(gridPos.x, gridPos.y)));
		}// end if
	}// end ProcessGameEvent()

	public void ProcessGameEvent(MouseOverGridEvent _event)
	{
		// Replaces any hover on another cell with one on the menu cell, which keeps the highlight
		// pinned there.
		if(_event.gridPos != gridPos)
		{
			EventManager.AddEvent(new MouseOverGridEvent(gridPos));
		}// end if
	}// end ProcessGameEvent()

	public void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
	{
		// Simulated use checks only update which panel entries look usable.
		popupPanel.SetUsability(_event.item, _event.canUse);
	}// end ProcessSimulatedGameEvent
}//end class
