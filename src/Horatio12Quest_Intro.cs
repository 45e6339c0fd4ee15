using System.Collections.Generic;

/// <summary>
/// Hidden step queued by a trophy quest. It needs no other quest, so it completes on the next
/// quest pass and only shows the taxidermist's words.
/// </summary>
public class Horatio12Quest_Intro : MultiQuestBase
{
	public Horatio12Quest_Intro()
	{
		this.active = true;
		this.hidden = true;
		this.name = "Horatio12Quest_Intro";
		this.description = "Horatio12Quest_Intro";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Horatio12Quest_Intro_Speech01"), sprite));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Horatio12Quest_Intro_Heading"), list)));
	}
}
