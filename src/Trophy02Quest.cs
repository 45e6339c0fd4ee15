/*
 * First hidden trophy quest, needing 2 new trophies. Completing it queues Trophy05Quest and shows
 * a toast with a heading, a text panel and a speech panel voiced by the taxidermist portrait.
 */
using System.Collections.Generic;

public class Trophy02Quest : TrophyQuestBase
{
	public Trophy02Quest()
	{
		this.active = true;
		this.hidden = true;
		this.numTrophies = 2;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Trophy05Quest)
		});
		this.name = "Trophy 2";
		this.description = "Find 2 new trophies";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// Takes the 128 by 128 region at the texture origin, scaled 3 by 3.
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy02Quest_Completion01")));
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy02Quest_Completion02"), sprite));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy02Quest_Heading"), list)));
	}
}
