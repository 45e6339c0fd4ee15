/*
 * Hidden, active multi-quest over the eight god-finding quests. Unlike the other three, it never
 * sets numberNeeded, so the MultiQuestBase value applies. On completion it adds GodPactmaker to
 * the kingdom and queues FindCrusaderQuest.
 */
using UnityEngine;

public class FindPactmakerMultiQuest04 : MultiQuestBase
{
	public FindPactmakerMultiQuest04 () : base ()
	{
		this.active = true;
		hidden = true;
		requiredQuests.Add (typeof (FindTaurogQuest));
		requiredQuests.Add (typeof (FindTikkiTookiQuest));
		requiredQuests.Add (typeof (FindGlowingGuardianQuest));
		requiredQuests.Add (typeof (FindMysteraQuest));
		requiredQuests.Add (typeof (FindBinlorQuest));
		requiredQuests.Add (typeof (FindEarthmotherQuest));
		requiredQuests.Add (typeof (FindJehoraQuest));
		requiredQuests.Add (typeof (FindDraculQuest));
		AddCompletionEvent (typeof (AddGodToKingdomEvent), new object[] {typeof (GodPactmaker)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(FindCrusaderQuest)}); 
		this.name = "Findgods";
		this.description = "Findgods";
	}
}
