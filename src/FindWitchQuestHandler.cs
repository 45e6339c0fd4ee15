using UnityEngine;
using System.Collections.Generic;

public class FindWitchQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// False until the first conversation; the later item check only runs once this is true.
	/// </summary>
	private bool hasBegun;

	// Constructor.
	public FindWitchQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof (FindWitchEvent));
	}

	// Processes finding the witch game event.
	public virtual void ProcessGameEvent(FindWitchEvent _event)
	{
		// Only do this if the quest isn't already complete.
		if (!parentQuest.Complete)
		{
			// If the player hasn't initiated the conversation yet.
			if (!hasBegun)
			{
				// The opening speech is two lines shown one after the other in a single bubble.
				List<string> strList = new List<string>();
				
				strList.Add(TextManager.getTextManager().GetText("Quest_FindWitch_progress_01"));
				strList.Add(TextManager.getTextManager().GetText("Quest_FindWitch_progress_01_1"));
				
				// Set the speech bubble info.
				SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
				Vector2 offset = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
				
				// Create the speech bubble.
				SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(strList, portrait, ImageAlign.left, offset, SpeechBubbleAlign.none, SpeechBubbleType.speech);
				
				// Meeting the witch again after this checks for the ingredients.
				hasBegun = true;
			}
			// Else, the conversation has started.
			else
			{
				// Check the player has x amount of a specific item.
				List<InventoryItem> items = GameManager.player.Inventory.GetAllItems();
				// Counts the exact type only; subclasses of the ingredient are not counted.
				int specificItemCount = 0;
				
				foreach (InventoryItem item in items)
				{
					if (item.GetType() == typeof (WitchIngredient01Item))
					{
						specificItemCount++;
					}
				}
				
				// Needs at least 5 ingredients. With 7 held, all 7 are removed, not just 5.
				if (specificItemCount >= 5)
				{
					string strMessage = string.Empty;
					
					// Say thankyou.
					strMessage = TextManager.getTextManager().GetText("Quest_FindWitch_progress_02");
					
					// Set the speech bubble info.
					SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
					Vector2 offset = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
					
					// Create the speech bubble.
					SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(strMessage, portrait, ImageAlign.left, offset, SpeechBubbleAlign.none, SpeechBubbleType.speech);				
					
					// Remove the ingredient items.
					foreach (InventoryItem item in items)
					{
						if (item.GetType() == typeof (WitchIngredient01Item))
						{
							// Removing while looping over the list from GetAllItems only works if
							// that list is separate from the inventory's own storage.
							GameManager.player.Inventory.RemoveItem(item);
						}
					}
					
					// Give the player the potions.
					GameManager.player.Inventory.AddItem(new AntidotePotionItem());
					// Both potions are given at once; the refresh event below updates the tab
					// panels to show them.
					GameManager.player.Inventory.AddItem(new ManaFortitudePotionItem());
					
					// Add the refresh tab panels event.
					EventManager.AddEvent(new UIRefreshTabPanelsEvent());
					
					// Mark the quest complete.
					parentQuest.Complete = true;
				}
				// Else, the player does not have x amount of the item.
				else
				{
					// Under 5 ingredients the quest stays open and the witch repeats the same
					// request.
					string strMessage = string.Empty;
					
					strMessage = TextManager.getTextManager().GetText("Quest_FindWitch_progress_03");
					
					// Set the speech bubble info.
					SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
					Vector2 offset = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
					
					// Create the speech bubble.
					SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(strMessage, portrait, ImageAlign.left, offset, SpeechBubbleAlign.none, SpeechBubbleType.speech);				
				}
			}
		}
		// Else, the quest is complete.
		else
		{
			// Once complete, every further meeting shows this closing line.
			string strMessage = TextManager.getTextManager().GetText("Quest_FindWitch_progress_04");
			
			// Set the speech bubble info.
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			Vector2 offset = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			
			// Create the speech bubble.
			SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(strMessage, portrait, ImageAlign.left, offset, SpeechBubbleAlign.none, SpeechBubbleType.speech);				
		}
	}
}
