/*
 * Trophy quest for 5 new trophies, queued by Trophy02Quest. Completion queues Trophy08Quest and
 * shows the same toast layout as Trophy02Quest with its own text keys.
 */
using System.Collections.Generic;

public class Trophy05Quest : TrophyQuestBase
{
	public Trophy05Quest()
	{
		this.active = true;
		this.hidden = true;
		this.numTrophies = 5;
		// Queues the next threshold, 8; the chain runs 2, 5, 8, 12, 15, 16.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Trophy08Quest)
		});
		this.name = "Trophy 5";
		this.description = "Find 5 new trophies";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy05Quest_Completion01")));
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy05Quest_Completion02"), sprite));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy05Quest_Heading"), list)));
	}
}
