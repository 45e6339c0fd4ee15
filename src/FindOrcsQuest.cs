/*
 * Hidden, active quest placing OrcSetPiece in ForestRegion02 under FindOrcsQuestHandler. On
 * completion it spawns the OrcHome_lvl0 building and queues OrcBuildQuest1. Its completion toast
 * is replaced with one text panel under a heading, both read from TextManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindOrcsQuest : QuestBase
{	
	public FindOrcsQuest () : base ()
	{
		this.active = true;
		hidden = true;
		setPiece = typeof (OrcSetPiece);
		regionType = typeof(ForestRegion02);
		questHandlerType = typeof (FindOrcsQuestHandler);
		AddCompletionEvent (typeof (BuildingSpawnEvent), new object[]{typeof (OrcHome_lvl0)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(OrcBuildQuest1)});
		this.name = TextManager.getTextManager().GetText("Quest_FindOrcs_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FindOrcs_Description");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> toastInfoList = new List<ToastInfoPanelBase>();
		ToastInfoTextPanel toastInfoTextPanel_02 = ToastInfoTextPanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_FindOrcs_Completion"));
		toastInfoList.Add(toastInfoTextPanel_02);
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindOrcs_Heading"), toastInfoList)));
	}
}
