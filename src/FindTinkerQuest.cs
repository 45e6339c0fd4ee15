/*
 * Sets up a hidden quest in GlobalSecretRegion02 using FindTinkerSetPiece and
 * FindTinkerQuestHandler. Completion raises a CodexAddClassEntryEvent for ClassTinker. The
 * completion toast wraps an advisor speech panel inside a class panel built from a new
 * ClassTinker.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindTinkerQuest : QuestBase
{
	public FindTinkerQuest()
	{
		base.active = true;
		// The completion payload is the type's name string from ToString, not the Type object used
		// by the other quests here.
		base.AddCompletionEvent(typeof(CodexAddClassEntryEvent), typeof(ClassTinker).ToString());
		base.setPiece = typeof(FindTinkerSetPiece);
		base.regionType = typeof(GlobalSecretRegion02);
		base.questHandlerType = typeof(FindTinkerQuestHandler);
		base.hidden = true;
		base.name = "hurhsadgasdg";
		base.description = "dfgasdgsd";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The advisor portrait takes a 128 by 128 source rectangle at the origin, with 3f, 3f as
		// the final arguments.
		SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
		list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTinker_Completion01"), portrait));
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTinker(), list)));
	}
}
