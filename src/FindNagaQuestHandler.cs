/*
 * Shows the Naga commander encounter as speech bubbles, with one handler per FindNaga event type.
 * FindNagaEvent opens a single OK dialogue with a Naga portrait loaded from textures, and only
 * once, because foundAlready guards it. FindNagaEvent1 marks the quest complete and plays four
 * commander lines, and it does nothing once Complete is set. FindNagaEvent2 and FindNagaEvent3
 * show the slave and soldier lines every time they arrive, placed over the enemy that raised them.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindNagaQuestHandler : QuestHandlerBase
{
	private bool foundAlready;
	
	public FindNagaQuestHandler (QuestBase _parentQuest) : base (_parentQuest)
	{
		typeList.Add (typeof (FindNagaEvent));
		typeList.Add (typeof (FindNagaEvent1));
		typeList.Add (typeof (FindNagaEvent2));
		typeList.Add (typeof (FindNagaEvent3));
	}
	
	public virtual void ProcessGameEvent (FindNagaEvent _event)
	{
		if (! foundAlready)
		{
			foundAlready = true;

			List<ButtonBase> buttons = new List<ButtonBase>();
			PaperTextButton endBtn = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("System_Button_OK"), 2, "fonts/DDCalli_18");
			buttons.Add (endBtn);

			string textureName = "textures/Portraits/Enemy/Naga";
			SpriteBase sprite = SpriteLoader.GetSpriteLoader ().CreateSprite (textureName, new Vector4(0, 0, 128, 128), 2f, 2f);
			// Anchored at a fixed offset from the grid origin rather than at the trigger, i.e. the
			// centre of cell (3, 5).
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_FindNaga_Commander00"), buttons, sprite, ImageAlign.left, new Vector2 (3.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 5.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}

	public virtual void ProcessGameEvent (FindNagaEvent1 _event)
	{
		if (! parentQuest.Complete)
		{
			parentQuest.Complete = true;
			// The four lines are shown in this order within one bubble.
			List<string> speechbubble = new List<string> (){TextManager.getTextManager ().GetText ("Quest_FindNaga_Commander01"), TextManager.getTextManager ().GetText ("Quest_FindNaga_Commander02"), TextManager.getTextManager ().GetText ("Quest_FindNaga_Commander03"), TextManager.getTextManager ().GetText ("Quest_FindNaga_Commander04")};
			SpeechBubblePanel.CreateNew (speechbubble, _event.item.GetPortrait (2f, 2f), ImageAlign.left, new Vector2 (_event.item.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}

	public virtual void ProcessGameEvent (FindNagaEvent2 _event)
	{
		// No portrait is passed, and the bubble uses the game_event type, unlike the soldier's
		// line.
		SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_FindNaga_Slave"), null, ImageAlign.left, new Vector2 (_event.item.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}

	public virtual void ProcessGameEvent (FindNagaEvent3 _event)
	{
		SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_FindNaga_Soldier"), _event.item.GetPortrait (2f, 2f), ImageAlign.left, new Vector2 (_event.item.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
	}
}
