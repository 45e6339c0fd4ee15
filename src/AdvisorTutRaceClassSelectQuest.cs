using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hidden advisor quest that walks through dungeon, race, class and play.
/// </summary>
public class AdvisorTutRaceClassSelectQuest : AdvisorTutorialBaseQuest
{
	public AdvisorTutRaceClassSelectQuest()
	{
		this.hidden = true;
		this.active = true;
		this.name = "AN ADVISOR QUEST";
		this.description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
	}

	/// <summary>
	/// Chain built backwards. Each panel waits for its TypeWrapper event before firing its
	/// follow-up list: ShowDungeonInfo, SetDungeon, RaceChoice, ClassChoice, GoPlay, then the quest
	/// completes.
	/// </summary>
	public override void DoAdditionToast()
	{
		base.DoAdditionToast();
		QuestCompleteEvent item = new QuestCompleteEvent(base.GetType());
		List<Vector4> list = new List<Vector4>();
		list.Add(new Vector4(23.7f, 2f, 26f, 5f));
		List<Vector3> list2 = new List<Vector3>();
		list2.Add(new Vector3(18f, 1.85f, -1f));
		UIShowAdvisorHandPanelEvent item2 = new UIShowAdvisorHandPanelEvent(list, list2, TextManager.getTextManager().GetText("Advisor_RaceClass_Message05"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(GoPlayEvent)), item, new TypeWrapper(base.GetType()));
		UISetPlayButtonGlowEvent item3 = new UISetPlayButtonGlowEvent();
		List<Vector4> list3 = new List<Vector4>();
		list3.Add(new Vector4(0f, 0f, 20f, 15f));
		List<Vector3> list4 = new List<Vector3>();
		list4.Add(new Vector3(11f, 10.5f, 1f));
		// The follow-up list pairs the next panel with a glow event, so the buttons light up as
		// the next message appears.
		UIShowAdvisorHandPanelEvent item4 = new UIShowAdvisorHandPanelEvent(list3, list4, TextManager.getTextManager().GetText("Advisor_RaceClass_Message04"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(ClassChoiceEvent)), new List<GameEvent>
		{
			item2,
			item3
		}, new TypeWrapper(base.GetType()));
		UISetClassButtonsGlowEvent item5 = new UISetClassButtonsGlowEvent();
		List<Vector4> list5 = new List<Vector4>();
		list5.Add(new Vector4(0f, 15f, 20f, 18f));
		List<Vector3> list6 = new List<Vector3>();
		list6.Add(new Vector3(11f, 15f, 1f));
		UIShowAdvisorHandPanelEvent item6 = new UIShowAdvisorHandPanelEvent(list5, list6, TextManager.getTextManager().GetText("Advisor_RaceClass_Message03"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(RaceChoiceEvent)), new List<GameEvent>
		{
			item4,
			item5
		}, new TypeWrapper(base.GetType()));
		UISetRaceButtonsGlowEvent item7 = new UISetRaceButtonsGlowEvent();
		List<Vector4> list7 = new List<Vector4>();
		list7.Add(new Vector4(21f, 2f, 26f, 5f));
		List<Vector3> list8 = new List<Vector3>();
		list8.Add(new Vector3(16f, 2f, -1f));
		UIShowAdvisorHandPanelEvent item8 = new UIShowAdvisorHandPanelEvent(list7, list8, TextManager.getTextManager().GetText("Advisor_RaceClass_Message02"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(SetDungeonEvent)), new List<GameEvent>
		{
			item6,
			item7
		}, new TypeWrapper(base.GetType()));
		BuildingSetGlowEvent item9 = new BuildingSetGlowEvent(typeof(StartingDungeon01_Building), false);
		BuildingSetGlowEvent item10 = new BuildingSetGlowEvent(typeof(StartingDungeon02_Building), false);
		BuildingSetGlowEvent item11 = new BuildingSetGlowEvent(typeof(StartingDungeon03_Building), false);
		List<Vector3> list9 = new List<Vector3>();
		list9.Add(new Vector3(8.5f, 15.1f, 1f));
		list9.Add(new Vector3(14.2f, 7.1f, 1f));
		list9.Add(new Vector3(11.5f, 4f, 1f));
		// Three highlight rectangles pair by index with the three hand positions in list9, one per
		// starting dungeon.
		List<Vector4> list10 = new List<Vector4>
		{
			new Vector4(6f, 16f, 8.3f, 18f),
			new Vector4(11.5f, 8f, 14f, 9.5f),
			new Vector4(7f, 4f, 12f, 7f)
		};
		// The first panel lights all three dungeons when it shows and clears their glow once a
		// dungeon's info is opened.
		UIShowAdvisorHandPanelEvent uIShowAdvisorHandPanelEvent = new UIShowAdvisorHandPanelEvent(list10, list9, TextManager.getTextManager().GetText("Advisor_RaceClass_Message01"), new Vector3(1f, 1f, 1f), new TypeWrapper(typeof(ShowDungeonInfoEvent)), new List<GameEvent>
		{
			item8,
			item9,
			item10,
			item11
		}, new TypeWrapper(base.GetType()));
		List<GameEvent> list11 = new List<GameEvent>();
		list11.Add(new BuildingSetGlowEvent(typeof(StartingDungeon01_Building), true));
		list11.Add(new BuildingSetGlowEvent(typeof(StartingDungeon02_Building), true));
		list11.Add(new BuildingSetGlowEvent(typeof(StartingDungeon03_Building), true));
		uIShowAdvisorHandPanelEvent.onShowFireEventList = list11;
		EventManager.AddEvent(uIShowAdvisorHandPanelEvent);
	}
}
