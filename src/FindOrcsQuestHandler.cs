/*
 * Runs the orc tea dialogue as a chain of events. The first FindOrcsEvent records the orc's cell
 * in orcSpot and shows a greeting. It then spawns a TeaItem in the cell whose y is one greater and
 * raises a MoveEvent for that cell. DrinkTea01Event completes the quest and shows a bubble at the
 * player whose button raises DrinkTea02Event, and that handler shows the orc's reply using the
 * enemy found at orcSpot. A real player death clears completion, but gaveTea stays set, so the
 * greeting does not show again.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindOrcsQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Set at the first encounter, before the dialogue is built, and never cleared.
	/// </summary>
	private bool gaveTea;
	/// <summary>
	/// Read by the DrinkTea02Event handler, which calls GetEnemy at this cell and uses the result
	/// directly, so an enemy must still stand there.
	/// </summary>
	GridPos orcSpot;
	public FindOrcsQuestHandler (QuestBase _parentQuest) : base (_parentQuest)
	{
		typeList.Add (typeof (FindOrcsEvent));
		typeList.Add (typeof (DrinkTea01Event));
		typeList.Add (typeof (DrinkTea02Event));
		typeList.Add (typeof (PlayerDeathEvent));
		gaveTea = false;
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
	
	public virtual void ProcessGameEvent (FindOrcsEvent _event)
	{
		if (! parentQuest.Complete && ! gaveTea)
		{
			gaveTea = true;
			
			
			List<ButtonBase> buttons = new List<ButtonBase>();
			string message = string.Empty;
			SpriteBase sprite = _event.actor.GetPortrait (2f, 2f);
			Vector2 speechPosition = new Vector2 (GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + new Vector2 (_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);
			message = TextManager.getTextManager ().GetText ("Quest_FindOrcs_Tea01");
			PaperTextButton firstContinueButton = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindOrcs_Button_02"), 1);
			buttons.Add (firstContinueButton);
			orcSpot = new GridPos(_event.actor.GridPosX, _event.actor.GridPosY);
			SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew (message, buttons, sprite, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent (new UIRegisterPopupPanelEvent (speechBubble));
			// Tea and move target share the cell above in y, e.g. an orc at (6, 2) gives (6, 3).
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.actor.GridPosX, _event.actor.GridPosY + 1), new TeaItem())); 
			EventManager.AddEvent(new MoveEvent(_event.actor.GridPosX, _event.actor.GridPosY + 1));

			
		}
	}

	public virtual void ProcessGameEvent (DrinkTea01Event _event)
	{
		// Completion is set here and again in the DrinkTea02Event handler, not at the greeting.
		parentQuest.Complete = true;
		
		
		List<ButtonBase> buttons = new List<ButtonBase>();
		string message = string.Empty;
		// A temporary TeaItem is built only to make its sprite, then destroyed at once.
		InventoryItem item = new TeaItem();
		SpriteBase sprite = item.CreateSprite(1f,1f);
		item.DestroyItem();
		Vector2 speechPosition = new Vector2 (GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + new Vector2 (GameManager.player.GridPosX + 0.5f, GameManager.player.GridPosY + 0.5f);
		message = TextManager.getTextManager ().GetText ("Quest_FindOrcs_Success01");
		PaperTextButton firstContinueButton = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindOrcs_Button_03"), 1);
		// The empty argument array means releasing this button raises DrinkTea02Event, which runs
		// the next handler.
		firstContinueButton.AddEvent (MouseEventType.mouseRelease, typeof (DrinkTea02Event), new object[] {});
		buttons.Add (firstContinueButton);
		SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew (message, buttons, sprite, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		EventManager.AddEvent (new UIRegisterPopupPanelEvent (speechBubble));
	}
	
	public virtual void ProcessGameEvent (DrinkTea02Event _event)
	{
		parentQuest.Complete = true;
		
		
		List<ButtonBase> buttons = new List<ButtonBase>();
		string message = string.Empty;
		
		SpriteBase sprite = GameManager.gridManager.CurrentGrid.GetEnemy(orcSpot.x, orcSpot.y).GetPortrait(2f, 2f);
		Vector2 speechPosition = new Vector2 (GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + new Vector2 (orcSpot.x + 0.5f, orcSpot.y + 0.5f);
		message = TextManager.getTextManager ().GetText ("Quest_FindOrcs_Success02");
		PaperTextButton firstContinueButton = PaperTextButton.CreateNew (4f, 1f, TextManager.getTextManager ().GetText ("Quest_FindOrcs_Button_04"), 1);
		buttons.Add (firstContinueButton);
		SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew (message, buttons, sprite, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent (new UIRegisterPopupPanelEvent (speechBubble));
	}
}
