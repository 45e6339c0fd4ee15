/*
 * Trophy quest for 16 new trophies, queued by Trophy15Quest. Completion queues Trophy17Quest, and
 * the toast shows text, then taxidermist speech, then text again.
 */
using System.Collections.Generic;

public class Trophy16Quest : TrophyQuestBase
{
	public Trophy16Quest()
	{
		this.active = true;
		this.hidden = true;
		// The threshold steps up by only one from Trophy15Quest's 15.
		this.numTrophies = 16;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Trophy17Quest)
		});
		this.name = "Trophy 16";
		this.description = "Find 16 new trophies";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// Uses the same 128 by 128 region at scale 3 as the other taxidermist toasts.
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy16Quest_Completion01")));
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy16Quest_Completion02"), sprite));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy16Quest_Completion03")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy16Quest_Heading"), list)));
	}
}
