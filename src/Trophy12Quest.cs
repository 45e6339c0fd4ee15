/*
 * Trophy quest for 12 new trophies. Completion queues Trophy15Quest and Horatio12Quest_Intro, and
 * the toast holds a text panel and two taxidermist speech panels.
 */
using System.Collections.Generic;

public class Trophy12Quest : TrophyQuestBase
{
	public Trophy12Quest()
	{
		this.active = true;
		this.hidden = true;
		this.numTrophies = 12;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Trophy15Quest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Horatio12Quest_Intro)
		});
		this.name = "Trophy 12";
		this.description = "Find 12 new trophies";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Completion01")));
		// The first speech panel gets CloneSprite of the portrait at the same 3 by 3 scale, and
		// the second gets the portrait sprite itself.
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Completion02"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Completion03"), sprite));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Heading"), list)));
	}
}
