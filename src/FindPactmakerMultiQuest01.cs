/*
 * Hidden, active multi-quest listing the eight god-finding quests with numberNeeded set to 2; on
 * completion it queues FindPactmakerQuest01.
 */
using UnityEngine;

public class FindPactmakerMultiQuest01 : MultiQuestBase
{
	public FindPactmakerMultiQuest01 () : base ()
	{
		this.active = true;
		hidden = true;
		// The 01, 02 and 03 multi-quests share this list and differ only in numberNeeded: 2, 4 and
		// 6.
		numberNeeded = 2;
		requiredQuests.Add (typeof (FindTaurogQuest));
		requiredQuests.Add (typeof (FindTikkiTookiQuest));
		requiredQuests.Add (typeof (FindGlowingGuardianQuest));
		requiredQuests.Add (typeof (FindMysteraQuest));
		requiredQuests.Add (typeof (FindBinlorQuest));
		requiredQuests.Add (typeof (FindEarthmotherQuest));
		requiredQuests.Add (typeof (FindJehoraQuest));
		requiredQuests.Add (typeof (FindDraculQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(FindPactmakerQuest01)});
		this.name = "Pact1multi";
		this.description = "Pact1multi";
	}
}
