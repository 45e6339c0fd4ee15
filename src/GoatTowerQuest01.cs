/// <summary>
/// Victory quest won by clearing TowerDungeon01 once. Completing it unlocks the vicious tower
/// building and queues GoatTowerQuest02, along with economy, multiplier, accolade and Explorer
/// Guild token rewards.
/// </summary>
public class GoatTowerQuest01 : VictoryQuestBase
{
	public GoatTowerQuest01()
	{
		buildingPos = new UnityEngine.Vector2(16.2f, 16f);
		prepListBan = false;
		dungeonGoal.Add(typeof(TowerDungeon01), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		minClassCount = 1;
		// Completion events are added in this order. The extra arguments go to each event type,
		// for example the building type, the quest to queue and the value 150.
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(ViciousTowerDungeon_Building));
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(GoatTowerQuest02));
		AddCompletionEvent(typeof(SetEntireEconomyEvent), 150);
		AddCompletionEvent(typeof(SetupMultiplierDungeon));
		AddCompletionEvent(typeof(AccoladeAvailableEvent), new ViciousAccolade());
		// The ViciousToken slot is offered at both Explorer Guild levels.
		AddCompletionEvent(typeof(SlotPurchaseEvent), typeof(ExplorerGuild), typeof(ViciousToken));
		AddCompletionEvent(typeof(SlotPurchaseEvent), typeof(ExplorerGuild_lvl2), typeof(ViciousToken));
		name = TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Name");
		description = TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Description");
		// This assignment replaces the position set at the start of the constructor.
		buildingPos = new UnityEngine.Vector2(13.7f, 14.5f);
		customRewardSpriteNum = 25603;
		customRewardHueShift = 0.5f;
		customRewardTooltip = TextManager.getTextManager().GetText("ExplorerGuild_PrepName_ViciousToken") + "\n" + TextManager.getTextManager().GetText("ExplorerGuild_PrepDesc_ViciousToken");
	}

	public override void DoCompletionToast()
	{
		// The four completion texts become pages of one quest toast, shown in this order.
		var toastInfoPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();
		toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion")));
		toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion02")));
		toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion03")));
		toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion04")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoPanels)));
	}
}
