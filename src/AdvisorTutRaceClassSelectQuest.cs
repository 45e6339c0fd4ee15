/*
 * Walks a new player through picking a starting dungeon, a race and a class, then pressing play,
 * as a chain of five advisor hand panels. DoAdditionToast builds the chain backwards from
 * Message05 to Message01. Each panel takes the next one, alone or in a list with glow events, plus
 * a TypeWrapper naming the game event type tied to that step. The glow events pair with
 * AdvisorTutorialQuestHandler: race buttons light with Message02's follow-ups, class buttons with
 * Message03's and the play button with Message04's, and each handler turns the previous group off.
 * Only Message01 is queued, and Message05 is handed the QuestCompleteEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutRaceClassSelectQuest : AdvisorTutorialBaseQuest
{
	public AdvisorTutRaceClassSelectQuest()
	{
		this.hidden = true;
		this.active = true;
		this.name = "AN ADVISOR QUEST";
		this.description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
	}

	public override void DoAdditionToast()
	{
		base.DoAdditionToast();
		QuestCompleteEvent questCompleteEvent = new QuestCompleteEvent(base.GetType());
		List<Vector4> message05Boxes = new List<Vector4>();
		message05Boxes.Add(new Vector4(23.7f, 2f, 26f, 5f));
		List<Vector3> message05Hands = new List<Vector3>();
		message05Hands.Add(new Vector3(18f, 1.85f, -1f));
		// The last step is tied to GoPlayEvent and is the one handed the QuestCompleteEvent built
		// above.
		UIShowAdvisorHandPanelEvent message05Toast = new UIShowAdvisorHandPanelEvent(message05Boxes, message05Hands, TextManager.getTextManager().GetText("Advisor_RaceClass_Message05"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(GoPlayEvent)), questCompleteEvent, new TypeWrapper(base.GetType()));
		UISetPlayButtonGlowEvent playButtonGlow = new UISetPlayButtonGlowEvent();
		List<Vector4> message04Boxes = new List<Vector4>();
		message04Boxes.Add(new Vector4(0f, 0f, 20f, 15f));
		List<Vector3> message04Hands = new List<Vector3>();
		message04Hands.Add(new Vector3(11f, 10.5f, 1f));
		// This step is tied to ClassChoiceEvent. Its follow-up list pairs Message05 with the
		// play-button glow, which the handler answers by dimming the class buttons and lighting
		// the play button.
		UIShowAdvisorHandPanelEvent message04Toast = new UIShowAdvisorHandPanelEvent(message04Boxes, message04Hands, TextManager.getTextManager().GetText("Advisor_RaceClass_Message04"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(ClassChoiceEvent)), new List<GameEvent>
		{
			message05Toast,
			playButtonGlow
		}, new TypeWrapper(base.GetType()));
		UISetClassButtonsGlowEvent classButtonsGlow = new UISetClassButtonsGlowEvent();
		List<Vector4> message03Boxes = new List<Vector4>();
		message03Boxes.Add(new Vector4(0f, 15f, 20f, 18f));
		List<Vector3> message03Hands = new List<Vector3>();
		message03Hands.Add(new Vector3(11f, 15f, 1f));
		UIShowAdvisorHandPanelEvent message03Toast = new UIShowAdvisorHandPanelEvent(message03Boxes, message03Hands, TextManager.getTextManager().GetText("Advisor_RaceClass_Message03"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(RaceChoiceEvent)), new List<GameEvent>
		{
			message04Toast,
			classButtonsGlow
		}, new TypeWrapper(base.GetType()));
		UISetRaceButtonsGlowEvent raceButtonsGlow = new UISetRaceButtonsGlowEvent();
		List<Vector4> message02Boxes = new List<Vector4>();
		message02Boxes.Add(new Vector4(21f, 2f, 26f, 5f));
		List<Vector3> message02Hands = new List<Vector3>();
		message02Hands.Add(new Vector3(16f, 2f, -1f));
		UIShowAdvisorHandPanelEvent message02Toast = new UIShowAdvisorHandPanelEvent(message02Boxes, message02Hands, TextManager.getTextManager().GetText("Advisor_RaceClass_Message02"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(SetDungeonEvent)), new List<GameEvent>
		{
			message03Toast,
			raceButtonsGlow
		}, new TypeWrapper(base.GetType()));
		// These are built before Message01 so they can sit in its follow-up list. The three
		// starting-dungeon glows are switched off alongside Message02, undoing the glow-on events
		// attached below.
		BuildingSetGlowEvent dungeon01GlowOff = new BuildingSetGlowEvent(typeof(StartingDungeon01_Building), false);
		BuildingSetGlowEvent dungeon02GlowOff = new BuildingSetGlowEvent(typeof(StartingDungeon02_Building), false);
		BuildingSetGlowEvent dungeon03GlowOff = new BuildingSetGlowEvent(typeof(StartingDungeon03_Building), false);
		// There are three hands and three boxes, matching the three starting dungeons whose glow
		// this step toggles.
		List<Vector3> list9 = new List<Vector3>();
		list9.Add(new Vector3(8.5f, 15.1f, 1f));
		list9.Add(new Vector3(14.2f, 7.1f, 1f));
		list9.Add(new Vector3(11.5f, 4f, 1f));
		List<Vector4> dungeonBoxes = new List<Vector4>
		{
			new Vector4(6f, 16f, 8.3f, 18f),
			new Vector4(11.5f, 8f, 14f, 9.5f),
			new Vector4(7f, 4f, 12f, 7f)
		};
		// The first step is tied to ShowDungeonInfoEvent and hands on Message02 together with the
		// three glow-off events.
		UIShowAdvisorHandPanelEvent uIShowAdvisorHandPanelEvent = new UIShowAdvisorHandPanelEvent(dungeonBoxes, list9, TextManager.getTextManager().GetText("Advisor_RaceClass_Message01"), new Vector3(1f, 1f, 1f), new TypeWrapper(typeof(ShowDungeonInfoEvent)), new List<GameEvent>
		{
			message02Toast,
			dungeon01GlowOff,
			dungeon02GlowOff,
			dungeon03GlowOff
		}, new TypeWrapper(base.GetType()));
		List<GameEvent> dungeonGlowOnList = new List<GameEvent>();
		dungeonGlowOnList.Add(new BuildingSetGlowEvent(typeof(StartingDungeon01_Building), true));
		dungeonGlowOnList.Add(new BuildingSetGlowEvent(typeof(StartingDungeon02_Building), true));
		dungeonGlowOnList.Add(new BuildingSetGlowEvent(typeof(StartingDungeon03_Building), true));
		// onShowFireEventList is filled after construction but before AddEvent queues the panel.
		// It carries glow-on events for the same three dungeons that are turned off in the
		// follow-up list.
		uIShowAdvisorHandPanelEvent.onShowFireEventList = dungeonGlowOnList;
		EventManager.AddEvent(uIShowAdvisorHandPanelEvent);
	}
}
