/*
 * On the first FindPactmakerEvent, the handler completes and locks the parent quest, then plays
 * the discovery scene. That scene is an animation, a speech bubble with the Part02 text, clearing
 * every pickup at cell (9,9), a MoveEvent to that cell, a new PactmakerHandler and
 * AlchemistPactEffect on the player. DungeonStairsEvent only writes a log line.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindPactmakerQuestHandler02 : QuestHandlerBase
{
	private GodPactmaker god = new GodPactmaker();

	public FindPactmakerQuestHandler02(QuestBase _parentQuest)
		: base(_parentQuest)
	{
		typeList.Add(typeof(FindPactmakerEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		Debug.Log("Quest handler exists");
	}

	public virtual void ProcessGameEvent(FindPactmakerEvent _event)
	{
		// Complete is the only guard, so a repeated FindPactmakerEvent changes nothing.
		if (!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			parentQuest.LockCompletion = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			// The foreach runs over a copy of the list, so RemovePickup can change the grid's own
			// list during the loop.
			List<PickupBase> list = new List<PickupBase>(GameManager.gridManager.CurrentGrid.GetPickupList(9, 9));
			foreach (PickupBase item in list)
			{
				item.Kill();
				GameManager.gridManager.CurrentGrid.RemovePickup(9, 9, item);
			}
			// The bubble goes at the centre of the trigger cell (+0.5), offset by the grid
			// transform into world space.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindPactmaker_Part02"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y));
			EventManager.AddEvent(new MoveEvent(9, 9));
			EventManager.AddHandler(new PactmakerHandler(god));
			GameManager.player.Effects.AddEffect(typeof(AlchemistPactEffect));
		}
	}
}
