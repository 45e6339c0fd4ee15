/*
 * On the first FindTinkerEvent, the handler marks the parent quest complete and shows the success
 * text in a speech bubble. The bubble uses the actor's portrait, sits at the actor's grid cell and
 * is registered as a popup.
 */
using UnityEngine;

public class FindTinkerQuestHandler : QuestHandlerBase
{
	public FindTinkerQuestHandler(QuestBase _parentQuest)
		: base(_parentQuest)
	{
		typeList.Add(typeof(FindTinkerEvent));
	}

	public virtual void ProcessGameEvent(FindTinkerEvent _event)
	{
		if (!parentQuest.Complete)
		{
			string text = string.Empty;
			text = TextManager.getTextManager().GetText("Quest_FindTinker_InteractionSucceed");
			// Only Complete is set here; LockCompletion is left unchanged.
			parentQuest.Complete = true;
			SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
			Vector2 pos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, pos);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		}
	}
}
