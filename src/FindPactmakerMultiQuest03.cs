/*
 * Hidden, active multi-quest over the eight god-finding quests with numberNeeded set to 6; on
 * completion it queues FindPactmakerQuest03.
 */
using UnityEngine;

public class FindPactmakerMultiQuest03 : MultiQuestBase
{
	public FindPactmakerMultiQuest03 () : base ()
	{
		this.active = true;
		hidden = true;
		numberNeeded = 6;
		requiredQuests.Add (typeof (FindTaurogQuest));
		requiredQuests.Add (typeof (FindTikkiTookiQuest));
		requiredQuests.Add (typeof (FindGlowingGuardianQuest));
		requiredQuests.Add (typeof (FindMysteraQuest));
		requiredQuests.Add (typeof (FindBinlorQuest));
		requiredQuests.Add (typeof (FindEarthmotherQuest));
		requiredQuests.Add (typeof (FindJehoraQuest));
		requiredQuests.Add (typeof (FindDraculQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(FindPactmakerQuest03)});
		this.name = "Findgods";
		this.description = "Findgods";
	}
}
