/*
 * Runs the halfling potion quest through four event types. The spawn and stairs handlers find a
 * HalflingFindPacifist enemy and keep it in targetEnemy. Each arrival by stairs then hurts it by
 * 10 if no potion has been given yet, or heals it by 10 if one has. The FindHalflingsEvent handler
 * builds a speech bubble whose buttons raise FindHalflingsEvent again with a new state, so the
 * dialogue moves from start to endhappy or endsad through repeated calls to that same method.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindHalflingsQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Set only in the endhappy branch and never cleared; it gates both the dialogue and whether
	/// arriving on a level hurts or heals the halfling.
	/// </summary>
	private bool gavePotion;
	/// <summary>
	/// The endhappy branch uses this directly, so a spawn or stairs event must have found a
	/// halfling before the potion is handed over.
	/// </summary>
	private EnemyBase targetEnemy;
	public FindHalflingsQuestHandler (QuestBase _parentQuest) : base (_parentQuest)
	{
		// Each type registered here has a matching ProcessGameEvent overload below.
		typeList.Add(typeof(FindHalflingsEvent));
		typeList.Add (typeof(PlayerDeathEvent));
		typeList.Add(typeof (DungeonStairsEvent));
		typeList.Add(typeof (EnemySpawnEvent));
	}
	
	public virtual void ProcessGameEvent (EnemySpawnEvent _event)
	{
		// Uses an exact type match, so subclasses of HalflingFindPacifist are not picked up.
		if(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY).GetType() == typeof(HalflingFindPacifist))
		{
			targetEnemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
		}
	}
	
	public virtual void ProcessGameEvent (DungeonStairsEvent _event)
	{
		// Cleared first so a halfling from the previous level is not kept; if several are present,
		// the scan keeps the last one in x-then-y order.
		targetEnemy = null;
		GridLevel level = _event.stairs.destination;
		for(int i = 0;i < level.xBlocks;i++)
		{
			for(int j = 0;j < level.yBlocks;j++)
			{
				if(level.IsEnemy(i, j))
				{
					if(level.GetEnemy(i, j).GetType() == typeof(HalflingFindPacifist))
					{
						targetEnemy = level.GetEnemy(i, j);
					}
				}
			}
		}
		if(targetEnemy != null)
		{
			// Each stairs arrival repeats this, e.g. three arrivals before the potion deal 10
			// non-lethal damage three times.
			if(!gavePotion)
			{
				targetEnemy.TakeNonLethalDamage(10);
			}
			else
			{
				targetEnemy.AddHealth(10);
			}
		}
	}

	//When the player dies.
	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
		//Mark Complete False
		if (_event.playerActuallyDied)
		{
			parentQuest.Complete = false;
		}
	}
	
	public virtual void ProcessGameEvent(FindHalflingsEvent _event)
	{
		// After the potion is given or the quest is complete, talking to the halfling shows
		// nothing.
		if (! parentQuest.Complete && !gavePotion)
		{
			List<ButtonBase> buttonList = new List<ButtonBase>();
			string speechBubbleText = string.Empty;
			
			SpriteBase portraitSprite = _event.actor.GetPortrait (2f, 2f);
			// Centres the bubble on the actor's cell in world space, e.g. grid origin (10, 0) and
			// actor cell (3, 4) give (13.5, 4.5).
			Vector2 parentLevelPosition = new Vector2 (GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + new Vector2 (_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);

			switch(_event.state)
			{
				case HalflingQuestState.start:
					speechBubbleText = TextManager.getTextManager ().GetText ("Quest_FindHalflings_RequestPotion");
				
				// The give button appears only when the player carries a health potion; the refuse
				// button is always offered.
				if(GameManager.player.Inventory.HasItemType(typeof(HealthPotionItem)))
				{
					PaperTextButton continueButton = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindHalflings_Button_GivePotion"), 2, "fonts/DDCalli_18");
					// The array pairs the actor with the next state, so releasing the button
					// brings the dialogue back here in the endhappy branch.
					continueButton.AddEvent (MouseEventType.mouseRelease, typeof(FindHalflingsEvent), new object[] {_event.actor, HalflingQuestState.endhappy});
					buttonList.Add (continueButton);
				}
					PaperTextButton endButton = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindHalflings_Button_RefusePotion"), 2, "fonts/DDCalli_18");
					endButton.AddEvent (MouseEventType.mouseRelease, typeof(FindHalflingsEvent), new object[] {_event.actor, HalflingQuestState.endsad});
					buttonList.Add (endButton);
					
					SpeechBubblePanel speechBubbleStart = SpeechBubblePanel.CreateNew (speechBubbleText, buttonList, portraitSprite, ImageAlign.left, parentLevelPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
					EventManager.AddEvent (new UIRegisterPopupPanelEvent (speechBubbleStart));
					break;
				
				case HalflingQuestState.endhappy:
					speechBubbleText = TextManager.getTextManager ().GetText ("Quest_FindHalflings_PotionGiven");
					PaperTextButton goodBye = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindHalflings_Button_Goodbye"), 2, "fonts/DDCalli_18");
					gavePotion = true;
					buttonList.Add (goodBye);
					parentQuest.Complete = true;
					InventoryItem item = GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem));
					// A stacked potion loses one charge, e.g. 3 becomes 2; a single-charge potion
					// is removed from the inventory through an event.
					if(item.Charges > 1)
					{
						item.Charges--;
					}
					else
					{
						EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem))));
					}
					
					SpeechBubblePanel speechBubbleHappy = SpeechBubblePanel.CreateNew (speechBubbleText, buttonList, portraitSprite, ImageAlign.left, parentLevelPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
					EventManager.AddEvent (new UIRegisterPopupPanelEvent (speechBubbleHappy));
					
					targetEnemy.AddHealth(10);
					break;
				
				// gavePotion and Complete stay unchanged here, so the next FindHalflingsEvent
				// opens the start dialogue again.
				case HalflingQuestState.endsad:
					speechBubbleText = TextManager.getTextManager ().GetText ("Quest_FindHalflings_PotionRefusal");
					PaperTextButton goodBye2 = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindHalflings_Button_Goodbye"), 2, "fonts/DDCalli_18");
					buttonList.Add (goodBye2);
					
					SpeechBubblePanel speechBubbleSad = SpeechBubblePanel.CreateNew (speechBubbleText, buttonList, portraitSprite, ImageAlign.left, parentLevelPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
					EventManager.AddEvent (new UIRegisterPopupPanelEvent (speechBubbleSad));
					break;
			}
		}
	}
}
