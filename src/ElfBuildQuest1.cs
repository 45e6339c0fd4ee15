/*
 * Hidden, active building quest on ElfHome_lvl1 with anyOneBuilding set; completion raises
 * QuestCompleteWithoutRewardEvent for FindElvesQuest and toasts an elf race panel.
 */
using UnityEngine;

public class ElfBuildQuest1 : BuildingQuestBase {

	public ElfBuildQuest1() {
		buildings.Add (typeof(ElfHome_lvl1));
		anyOneBuilding = true;
		hidden = true;
		active = true;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(FindElvesQuest)});
	}

	public override void DoCompletionToast() {
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceElf(false), null)));
	}

}
