/*
 * Three events and one handler drive the blood fountain dialogue. BloodFountainEvent opens a
 * Yes/No popup. Yes goes straight to BloodFountainConfirmEvent when the player already has
 * SanguineEffect; otherwise it goes through a second popup raised by BloodFountainEvent02, whose
 * Yes also confirms. Confirming either fully regenerates a sanguine player or grants
 * SanguineEffect. It also sets the handler's triggered flag, so the first popup no longer appears.
 * The No buttons get no event here.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodFountainConfirmEvent : GameEvent
{
	 public BloodFountainConfirmEvent() 
	{
	}
}
		
public class BloodFountainEvent : GameEvent
{
	/// <summary>
	/// Trigger object that raised this event.
	/// </summary>
	public QuestTrigger item;
	 
	public BloodFountainEvent(QuestTrigger _item) 
	{
		item = _item;
		// Of the three events here, only this one sets storeEvent to false.
		storeEvent = false;
	}	
}

public class BloodFountainEvent02 : GameEvent
{
    public BloodFountainEvent02()
    {
    }
}
         
public class BloodFountainHandler : GameEventHandler {
	
	/// <summary>
	/// Set on confirmation and never cleared in this handler; while it is true, the fountain's
	/// first popup is skipped.
	/// </summary>
	private bool triggered; 
	
	public BloodFountainHandler() : base( 5 )
    {        
		typeList.Add(typeof(BloodFountainEvent));
        typeList.Add(typeof(BloodFountainEvent02));
        typeList.Add(typeof(BloodFountainConfirmEvent)); 
	}


	public virtual void ProcessGameEvent(BloodFountainEvent _event)
	{ 
		
		// Once the fountain has been confirmed, touching it again shows nothing.
		if (!triggered)
		{
			List<ButtonBase> buttonList = new List<ButtonBase>();
			string bodyText = string.Empty;
			 
			bodyText = TextManager.getTextManager().GetText("DungeonSign_BloodFountain");
			 
			SpriteBase tempSB = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16399, 1f, 1f);  
			
			// The popup is anchored to grid cell (2, 2), the cell where BloodFountainSetPiece
			// spawns the fountain trigger.
			Vector2 tempV = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 2);

			PaperTextButton tempButton0 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18"); 

			buttonList.Add(tempButton0);

			PaperTextButton tempButton1 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");

			// A player who is already sanguine skips the second warning and goes straight to
			// confirmation.
			if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
			{
				tempButton1.AddEvent(MouseEventType.mouseRelease, typeof(BloodFountainConfirmEvent));
			}
			else
			{
				tempButton1.AddEvent(MouseEventType.mouseRelease, typeof(BloodFountainEvent02));
			}

			buttonList.Add(tempButton1);

			SpeechBubblePanel tempSBP = SpeechBubblePanel.CreateNew(bodyText, buttonList, tempSB, ImageAlign.left, tempV, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempSBP));
		}
	}

	/// <summary>
	/// Second warning, reached only by players without SanguineEffect; this handler does not check
	/// triggered.
	/// </summary>
	public virtual void ProcessGameEvent(BloodFountainEvent02 _event)
	{
        
        List<ButtonBase> buttonList = new List<ButtonBase>();
        string bodyText = string.Empty;

        bodyText = TextManager.getTextManager().GetText("DungeonSign_BloodFountain02");

        SpriteBase tempSB = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16399, 1f, 1f);

        Vector2 tempV = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 2);

        PaperTextButton tempButton0 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");

        buttonList.Add(tempButton0);

        PaperTextButton tempButton1 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");

        tempButton1.AddEvent(MouseEventType.mouseRelease, typeof(BloodFountainConfirmEvent));

        buttonList.Add(tempButton1);

        SpeechBubblePanel tempSBP = SpeechBubblePanel.CreateNew(bodyText, buttonList, tempSB, ImageAlign.left, tempV, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempSBP));

    }   
    
	public virtual void ProcessGameEvent(BloodFountainConfirmEvent _event)
	{
		Vector2 tempV = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 2);


		SpriteBase tempSB = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16399, 1f, 1f); 
		 
		// The flag is set before the outcome is applied, so the first popup is suppressed from now
		// on.
		triggered = true;

		// Sanguine players get a full regeneration and others receive SanguineEffect; the check
		// runs before the effect is added, so one confirmation does only one of the two.
		if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
		{
			EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player));
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_BloodFountain_Confirm02"), tempSB, ImageAlign.left, tempV, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
		else
		{
			GameManager.player.Effects.AddEffect(typeof(SanguineEffect));
			SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText("DungeonSign_BloodFountain_Confirm"), tempSB, ImageAlign.left, tempV, SpeechBubbleAlign.none, SpeechBubbleType.game_event); 
		}
	}   
}
