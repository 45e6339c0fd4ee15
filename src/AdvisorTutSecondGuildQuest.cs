/*
 * Queues the advisor tutorial that introduces the church, wizard's tower and thief den and then
 * asks for a building upgrade. The panels are built last to first because each takes its
 * successor. Upgrade01, Church, WizardTower and ThiefDen are text steps with empty TypeWrappers.
 * Upgrade02 is tied to UIShowBuildingPanelEvent, and the final Upgrade panel is tied to
 * BuildingUpgradeEvent and hands on the QuestCompleteEvent. Glow on the three level-0 guild
 * buildings is switched on with Upgrade02 and off again with the final panel, and only Upgrade01
 * is sent to EventManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutSecondGuildQuest : AdvisorTutorialBaseQuest
{
	public AdvisorTutSecondGuildQuest()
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
		List<Vector4> upgradeBoxes = new List<Vector4>();
		// The first box is the only extra one; the other three repeat guildBoxes below.
		upgradeBoxes.Add(new Vector4(21f, 4f, 26f, 7f));
		upgradeBoxes.Add(new Vector4(11f, 16f, 14f, 18f));
		upgradeBoxes.Add(new Vector4(2f, 5f, 5f, 8f));
		upgradeBoxes.Add(new Vector4(11f, 2f, 13f, 4f));
		List<Vector3> upgradeHands = new List<Vector3>();
		upgradeHands.Add(new Vector3(16f, 3f, -1f));
		UIShowAdvisorHandPanelEvent upgradeToast = new UIShowAdvisorHandPanelEvent(upgradeBoxes, upgradeHands, TextManager.getTextManager().GetText("Advisor_Building_Upgrade"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(BuildingUpgradeEvent)), questCompleteEvent, new TypeWrapper(base.GetType()));
		BuildingSetGlowEvent thiefDenGlowOff = new BuildingSetGlowEvent(typeof(ThiefDen_lvl0), false);
		BuildingSetGlowEvent churchGlowOff = new BuildingSetGlowEvent(typeof(Church_lvl0), false);
		BuildingSetGlowEvent wizardsTowerGlowOff = new BuildingSetGlowEvent(typeof(WizardsTower_lvl0), false);
		List<Vector4> guildBoxes = new List<Vector4>();
		guildBoxes.Add(new Vector4(11f, 16f, 14f, 18f));
		guildBoxes.Add(new Vector4(2f, 5f, 5f, 8f));
		guildBoxes.Add(new Vector4(11f, 2f, 13f, 4f));
		List<Vector3> guildHands = new List<Vector3>();
		// These three hand positions reappear singly in the church, wizard tower and thief den
		// steps, in that order, so Upgrade02 points again at each spot those single-building steps
		// pointed at.
		guildHands.Add(new Vector3(14f, 15.5f, 1f));
		guildHands.Add(new Vector3(5.5f, 5f, 1f));
		guildHands.Add(new Vector3(13.5f, 1.8f, 1f));
		// Its follow-up list hands on the final Upgrade panel together with glow-off for the three
		// guild buildings lit by the ThiefDen step.
		UIShowAdvisorHandPanelEvent upgrade02Toast = new UIShowAdvisorHandPanelEvent(guildBoxes, guildHands, TextManager.getTextManager().GetText("Advisor_SecondGuild_Upgrade02"), new Vector3(1f, 16f, -1f), new TypeWrapper(typeof(UIShowBuildingPanelEvent)), new List<GameEvent>
		{
			upgradeToast,
			thiefDenGlowOff,
			churchGlowOff,
			wizardsTowerGlowOff
		}, new TypeWrapper(base.GetType()));
		BuildingSetGlowEvent thiefDenGlowOn = new BuildingSetGlowEvent(typeof(ThiefDen_lvl0), true);
		BuildingSetGlowEvent churchGlowOn = new BuildingSetGlowEvent(typeof(Church_lvl0), true);
		BuildingSetGlowEvent wizardsTowerGlowOn = new BuildingSetGlowEvent(typeof(WizardsTower_lvl0), true);
		List<Vector4> thiefDenBoxes = new List<Vector4>();
		List<Vector3> thiefDenHands = new List<Vector3>();
		thiefDenHands.Add(new Vector3(13.5f, 1.8f, 1f));
		// The glow-on events ride in this step's follow-up list next to Upgrade02, rather than in
		// onShowFireEventList as the race and class tutorial does it.
		UIShowAdvisorHandPanelEvent thiefDenToast = new UIShowAdvisorHandPanelEvent(thiefDenBoxes, thiefDenHands, TextManager.getTextManager().GetText("Advisor_SecondGuild_ThiefDen"), new Vector3(1f, 16f, -1f), new TypeWrapper(), new List<GameEvent>
		{
			upgrade02Toast,
			thiefDenGlowOn,
			churchGlowOn,
			wizardsTowerGlowOn
		}, new TypeWrapper(base.GetType()));
		List<Vector4> wizardTowerBoxes = new List<Vector4>();
		List<Vector3> wizardTowerHands = new List<Vector3>();
		wizardTowerHands.Add(new Vector3(5.5f, 5f, 1f));
		UIShowAdvisorHandPanelEvent wizardTowerToast = new UIShowAdvisorHandPanelEvent(wizardTowerBoxes, wizardTowerHands, TextManager.getTextManager().GetText("Advisor_SecondGuild_WizardTower"), new Vector3(1f, 16f, -1f), new TypeWrapper(), thiefDenToast, new TypeWrapper(base.GetType()));
		List<Vector4> churchBoxes = new List<Vector4>();
		List<Vector3> churchHands = new List<Vector3>();
		churchHands.Add(new Vector3(14f, 15.5f, 1f));
		UIShowAdvisorHandPanelEvent churchToast = new UIShowAdvisorHandPanelEvent(churchBoxes, churchHands, TextManager.getTextManager().GetText("Advisor_SecondGuild_Church"), new Vector3(1f, 16f, -1f), new TypeWrapper(), wizardTowerToast, new TypeWrapper(base.GetType()));
		List<Vector3> upgrade01Hands = new List<Vector3>();
		List<Vector4> upgrade01Boxes = new List<Vector4>();
		// Upgrade01 has no hands or boxes and is the entry point of the chain.
		UIShowAdvisorHandPanelEvent e = new UIShowAdvisorHandPanelEvent(upgrade01Boxes, upgrade01Hands, TextManager.getTextManager().GetText("Advisor_SecondGuild_Upgrade01"), new Vector3(1f, 16f, -1f), new TypeWrapper(), churchToast, new TypeWrapper(base.GetType()));
		EventManager.AddEvent(e);
	}
}
