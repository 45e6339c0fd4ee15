using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hidden advisor quest that introduces the church, wizard tower and thief den, then asks for an
/// upgrade.
/// </summary>
public class AdvisorTutSecondGuildQuest : AdvisorTutorialBaseQuest
{
	public AdvisorTutSecondGuildQuest()
	{
		this.hidden = true;
		this.active = true;
		this.name = "AN ADVISOR QUEST";
		this.description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
	}

	/// <summary>
	/// Built last to first. Upgrade01, Church, WizardTower and ThiefDen advance without a required
	/// event. The thief den panel lights the three guilds, and Upgrade02 waits for a building panel
	/// to open.
	/// </summary>
	public override void DoAdditionToast()
	{
		base.DoAdditionToast();
		QuestCompleteEvent item = new QuestCompleteEvent(base.GetType());
		// Four regions are highlighted while waiting for BuildingUpgradeEvent. The last three
		// match the guild rectangles used in Upgrade02.
		List<Vector4> list = new List<Vector4>();
		list.Add(new Vector4(21f, 4f, 26f, 7f));
		list.Add(new Vector4(11f, 16f, 14f, 18f));
		list.Add(new Vector4(2f, 5f, 5f, 8f));
		list.Add(new Vector4(11f, 2f, 13f, 4f));
		List<Vector3> list2 = new List<Vector3>();
		list2.Add(new Vector3(16f, 3f, -1f));
		UIShowAdvisorHandPanelEvent item2 = new UIShowAdvisorHandPanelEvent(list, list2, TextManager.getTextManager().GetText("Advisor_Building_Upgrade"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(BuildingUpgradeEvent)), item, new TypeWrapper(base.GetType()));
		// Glow is cleared on all three guilds once a building panel opens.
		BuildingSetGlowEvent item3 = new BuildingSetGlowEvent(typeof(ThiefDen_lvl0), false);
		BuildingSetGlowEvent item4 = new BuildingSetGlowEvent(typeof(Church_lvl0), false);
		BuildingSetGlowEvent item5 = new BuildingSetGlowEvent(typeof(WizardsTower_lvl0), false);
		List<Vector4> list3 = new List<Vector4>();
		list3.Add(new Vector4(11f, 16f, 14f, 18f));
		list3.Add(new Vector4(2f, 5f, 5f, 8f));
		list3.Add(new Vector4(11f, 2f, 13f, 4f));
		List<Vector3> list4 = new List<Vector3>();
		list4.Add(new Vector3(14f, 15.5f, 1f));
		list4.Add(new Vector3(5.5f, 5f, 1f));
		list4.Add(new Vector3(13.5f, 1.8f, 1f));
		UIShowAdvisorHandPanelEvent item6 = new UIShowAdvisorHandPanelEvent(list3, list4, TextManager.getTextManager().GetText("Advisor_SecondGuild_Upgrade02"), new Vector3(1f, 16f, -1f), new TypeWrapper(typeof(UIShowBuildingPanelEvent)), new List<GameEvent>
		{
			item2,
			item3,
			item4,
			item5
		}, new TypeWrapper(base.GetType()));
		BuildingSetGlowEvent item7 = new BuildingSetGlowEvent(typeof(ThiefDen_lvl0), true);
		BuildingSetGlowEvent item8 = new BuildingSetGlowEvent(typeof(Church_lvl0), true);
		BuildingSetGlowEvent item9 = new BuildingSetGlowEvent(typeof(WizardsTower_lvl0), true);
		List<Vector4> list5 = new List<Vector4>();
		List<Vector3> list6 = new List<Vector3>();
		list6.Add(new Vector3(13.5f, 1.8f, 1f));
		UIShowAdvisorHandPanelEvent item10 = new UIShowAdvisorHandPanelEvent(list5, list6, TextManager.getTextManager().GetText("Advisor_SecondGuild_ThiefDen"), new Vector3(1f, 16f, -1f), new TypeWrapper(), new List<GameEvent>
		{
			item6,
			item7,
			item8,
			item9
		}, new TypeWrapper(base.GetType()));
		List<Vector4> list7 = new List<Vector4>();
		List<Vector3> list8 = new List<Vector3>();
		list8.Add(new Vector3(5.5f, 5f, 1f));
		UIShowAdvisorHandPanelEvent item11 = new UIShowAdvisorHandPanelEvent(list7, list8, TextManager.getTextManager().GetText("Advisor_SecondGuild_WizardTower"), new Vector3(1f, 16f, -1f), new TypeWrapper(), item10, new TypeWrapper(base.GetType()));
		List<Vector4> list9 = new List<Vector4>();
		List<Vector3> list10 = new List<Vector3>();
		list10.Add(new Vector3(14f, 15.5f, 1f));
		UIShowAdvisorHandPanelEvent item12 = new UIShowAdvisorHandPanelEvent(list9, list10, TextManager.getTextManager().GetText("Advisor_SecondGuild_Church"), new Vector3(1f, 16f, -1f), new TypeWrapper(), item11, new TypeWrapper(base.GetType()));
		List<Vector3> list11 = new List<Vector3>();
		List<Vector4> list12 = new List<Vector4>();
		UIShowAdvisorHandPanelEvent e = new UIShowAdvisorHandPanelEvent(list12, list11, TextManager.getTextManager().GetText("Advisor_SecondGuild_Upgrade01"), new Vector3(1f, 16f, -1f), new TypeWrapper(), item12, new TypeWrapper(base.GetType()));
		EventManager.AddEvent(e);
	}
}
