/*
 * Trophy quest for 8 new trophies. It is the first in the chain to queue two follow-ups,
 * Trophy12Quest and Horatio08Quest. Its toast matches Trophy02Quest's layout with its own keys.
 */
using System.Collections.Generic;

public class Trophy08Quest : TrophyQuestBase
{
	public Trophy08Quest()
	{
		this.active = true;
		this.hidden = true;
		this.numTrophies = 8;
		// The two follow-ups are added separately, each as a QuestQueueEvent carrying one quest
		// type.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Trophy12Quest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Horatio08Quest)
		});
		this.name = "Trophy 8";
		this.description = "Find 8 new trophies";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy08Quest_Completion01")));
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy08Quest_Completion02"), sprite));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy08Quest_Heading"), list)));
	}
}
