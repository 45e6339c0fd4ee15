using UnityEngine;
using System.Collections.Generic;

// Handles the player finding the transmuter.
public class FindTransmuterQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Registering the event type here is what routes FindTransmuterEvent to the overload below.
	/// </summary>
	public FindTransmuterQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindTransmuterEvent));
	}
	
	/// <summary>
	/// The first meeting shows one speech bubble and completes the quest; later meetings do
	/// nothing.
	/// </summary>
	public virtual void ProcessGameEvent(FindTransmuterEvent _event)
	{
		// Only do this if the quest isn't already complete.
		if (!parentQuest.Complete)
		{
			List<ButtonBase> choiceList = new List<ButtonBase>();
			string strMessage = TextManager.getTextManager().GetText("Quest_FindTransmuter_InteractionSpeech");
			string iconPath = "textures/Portraits/Human/Transmuter";
			// The bubble shows the actor's own portrait; the icon path above is never used.
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			
			// Anchors the bubble over the actor's grid square on the current grid.
			Vector2 offset = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			
			// Create the speech bubble.
			SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(strMessage, portrait, ImageAlign.left, offset, SpeechBubbleAlign.none, SpeechBubbleType.speech);				
			
			// Add the popup panel event
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble));
			
			// Mark the quest complete.
			parentQuest.Complete = true;
		}
	}
}
