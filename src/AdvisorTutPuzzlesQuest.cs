using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hidden advisor quest that plays three intro messages in order.
/// </summary>
public class AdvisorTutPuzzlesQuest : AdvisorTutorialBaseQuest
{
	public AdvisorTutPuzzlesQuest()
	{
		this.hidden = true;
		this.active = true;
		this.name = "AN ADVISOR QUEST";
		this.description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
	}

	/// <summary>
	/// Panels are built last to first, because each one takes the event to fire after it. Intro00
	/// shows first, then Intro01, then Intro02, which completes the quest.
	/// </summary>
	public override void DoAdditionToast()
	{
		base.DoAdditionToast();
		QuestCompleteEvent questCompleteEvent = new QuestCompleteEvent(base.GetType());
		List<Vector4> list = new List<Vector4>();
		List<Vector3> list2 = new List<Vector3>();
		UIShowAdvisorHandPanelEvent item = new UIShowAdvisorHandPanelEvent(list, list2, TextManager.getTextManager().GetText("Advisor_Explorer_Intro02"), new Vector3(1f, 1f, -1f), new TypeWrapper(), questCompleteEvent, new TypeWrapper(base.GetType()));
		List<Vector4> list3 = new List<Vector4>();
		List<Vector3> list4 = new List<Vector3>();
		// Only the middle panel points a hand, and it highlights no region.
		list4.Add(new Vector3(16f, 8f, -1f));
		UIShowAdvisorHandPanelEvent item2 = new UIShowAdvisorHandPanelEvent(list3, list4, TextManager.getTextManager().GetText("Advisor_Explorer_Intro01"), new Vector3(1f, 1f, -1f), new TypeWrapper(), item, new TypeWrapper(base.GetType()));
		List<Vector3> list5 = new List<Vector3>();
		List<Vector4> list6 = new List<Vector4>();
		UIShowAdvisorHandPanelEvent e = new UIShowAdvisorHandPanelEvent(list6, list5, TextManager.getTextManager().GetText("Advisor_Explorer_Intro00"), new Vector3(1f, 1f, -1f), new TypeWrapper(), item2, new TypeWrapper(base.GetType()));
		EventManager.AddEvent(e);
	}
}
