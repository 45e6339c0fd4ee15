/*
 * Queues a three-step advisor tutorial of text panels for its quest. DoAdditionToast builds the
 * panels from last to first, because each UIShowAdvisorHandPanelEvent is handed the event that
 * follows it. Only the first panel, Intro00, is sent to EventManager, and Intro02 is the one
 * handed the QuestCompleteEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutPuzzlesQuest : AdvisorTutorialBaseQuest
{
	public AdvisorTutPuzzlesQuest()
	{
		this.hidden = true;
		this.active = true;
		this.name = "AN ADVISOR QUEST";
		this.description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
	}

	public override void DoAdditionToast()
	{
		base.DoAdditionToast();
		// base.GetType() still returns the runtime type, so the completion event and every panel
		// name AdvisorTutPuzzlesQuest, not the base class.
		QuestCompleteEvent questCompleteEvent = new QuestCompleteEvent(base.GetType());
		List<Vector4> intro02Boxes = new List<Vector4>();
		List<Vector3> intro02Hands = new List<Vector3>();
		UIShowAdvisorHandPanelEvent intro02Toast = new UIShowAdvisorHandPanelEvent(intro02Boxes, intro02Hands, TextManager.getTextManager().GetText("Advisor_Explorer_Intro02"), new Vector3(1f, 1f, -1f), new TypeWrapper(), questCompleteEvent, new TypeWrapper(base.GetType()));
		List<Vector4> intro01Boxes = new List<Vector4>();
		List<Vector3> intro01Hands = new List<Vector3>();
		// Intro01 is the only step with a hand, and its box list stays empty like the others.
		intro01Hands.Add(new Vector3(16f, 8f, -1f));
		UIShowAdvisorHandPanelEvent intro01Toast = new UIShowAdvisorHandPanelEvent(intro01Boxes, intro01Hands, TextManager.getTextManager().GetText("Advisor_Explorer_Intro01"), new Vector3(1f, 1f, -1f), new TypeWrapper(), intro02Toast, new TypeWrapper(base.GetType()));
		List<Vector3> intro00Hands = new List<Vector3>();
		List<Vector4> intro00Boxes = new List<Vector4>();
		UIShowAdvisorHandPanelEvent e = new UIShowAdvisorHandPanelEvent(intro00Boxes, intro00Hands, TextManager.getTextManager().GetText("Advisor_Explorer_Intro00"), new Vector3(1f, 1f, -1f), new TypeWrapper(), intro01Toast, new TypeWrapper(base.GetType()));
		EventManager.AddEvent(e);
	}
}
