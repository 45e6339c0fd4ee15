/*
 * Completes the Mystera god quest when its trigger is found and later places the god's altar in
 * the main dungeon. The find handler runs only while the quest is incomplete: it locks completion,
 * plays the discovery animation, shows a speech bubble and converts the god read from an
 * AltarInteraction at the trigger cell. That god is kept in a field because the stairs handler
 * needs it later. On the first trip into the main dungeon after completion, that handler swaps the
 * landing's stairs interaction for an altar and grants 20 piety.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindMysteraQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Stays false if the landing has no stairs interaction, so later trips retry.
	/// </summary>
	bool altarSpawn = false;
	GodBase god;
	
	public FindMysteraQuestHandler (QuestBase _parentQuest) : base (_parentQuest)
	{
		typeList.Add (typeof (FindMysteraEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}
	
	public virtual void ProcessGameEvent (FindMysteraEvent _event)
	{
		if(!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			parentQuest.LockCompletion = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_FindMystera_Released"), null, ImageAlign.left, new Vector2 (_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			
			foreach(PickupBase item in _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY))
			{
				if(item.GetType() == typeof(AltarInteraction))
				{
					god = ((AltarInteraction)item).god;
				}
			}
			EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), god, 0));
		}
	}
	
	public virtual void ProcessGameEvent (DungeonStairsEvent _event)
	{
		if(!altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon)
		{
			List<PickupBase> pickups = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
			PickupBase wizardInteraction = null;
			foreach(PickupBase pickup in pickups)
			{
				if(pickup.GetType() == typeof(DungeonStairsInteraction))
				{
					wizardInteraction = pickup;
					break;
				}
			}
			if(wizardInteraction != null)
			{
				_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, wizardInteraction);
				wizardInteraction.Kill();
				EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
				altarSpawn = true;
			}
		}
	}
}
