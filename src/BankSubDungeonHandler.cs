/*
 * Runs the bank meeting dialogue, with separate first-time and repeat behaviour kept in one flag
 * on the handler instance. The first event shows a greeting bubble at the actor's grid cell with a
 * continue button and gives the player a ledger. That button raises a new BankSubDungeonEvent for
 * the same actor. Because triggered is then true, that event and any later one only show a
 * confirmation bubble with no buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class BankSubDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Set on the first processed event and never cleared here, so the ledger is granted at most
	/// once per handler instance.
	/// </summary>
	private bool triggered;
	
	public BankSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(BankSubDungeonEvent));
		
		triggered = false;
	}
	
	public virtual void ProcessGameEvent(BankSubDungeonEvent _event)
	{
		if(!triggered)
		{
			// Set before the panel and ledger are queued, so the event raised by the continue
			// button takes the else branch.
			triggered = true;
			
			List<ButtonBase> buttonList = new List<ButtonBase>();
			
			string text = TextManager.getTextManager().GetText("DungeonSign_VolschenkMeet");
			SpriteBase portrait = _event.actor.GetPortrait(2, 2);
			Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX
				, _event.actor.GridPosY);
			
			PaperTextButton continueButton = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("DungeonSign_VolschenkYes"), 2, "fonts/DDCalli_18");
			// Clicking re-raises this same event type with the same actor, and that event is
			// routed back into this handler.
			continueButton.AddEvent(MouseEventType.mouseRelease, typeof(BankSubDungeonEvent), new object[]{_event.actor});
			buttonList.Add(continueButton);
			
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, buttonList, portrait, ImageAlign.left, position, 
				SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));	
			
			// Give ledger	
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new LedgerItem()));			
		}
		else
		{
			List<ButtonBase> buttonList = new List<ButtonBase>();
			
			string text = TextManager.getTextManager().GetText("DungeonSign_VolschenkConfirm");
			SpriteBase portrait = _event.actor.GetPortrait(2, 2);
			Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX
				, _event.actor.GridPosY);
			
			// This overload takes no button list, so the confirmation is only informational.
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, position, 
				SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		}
	}
}
