/*
 * Hidden, active multi-quest over the same eight god-finding quests with numberNeeded set to 4; on
 * completion it queues FindPactmakerQuest02. When InfoCarrier reports SpecialEdition, it also
 * spawns GoatGlade_lvl0 and queues TripleQuest01, and its completion toast becomes a GoatMan
 * speech panel under its own intro heading.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindPactmakerMultiQuest02 : MultiQuestBase
{
	public FindPactmakerMultiQuest02 () : base ()
	{
		this.active = true;
		hidden = true;
		numberNeeded = 4;
		requiredQuests.Add (typeof (FindTaurogQuest));
		requiredQuests.Add (typeof (FindTikkiTookiQuest));
		requiredQuests.Add (typeof (FindGlowingGuardianQuest));
		requiredQuests.Add (typeof (FindMysteraQuest));
		requiredQuests.Add (typeof (FindBinlorQuest));
		requiredQuests.Add (typeof (FindEarthmotherQuest));
		requiredQuests.Add (typeof (FindJehoraQuest));
		requiredQuests.Add (typeof (FindDraculQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(FindPactmakerQuest02)});
		// The flag is read here at construction and read again in DoCompletionToast when the toast
		// is shown.
		if(InfoCarrier.GetInfoCarrier().SpecialEdition)
		{
			AddCompletionEvent (typeof (BuildingSpawnEvent), new object[] {typeof(GoatGlade_lvl0)});
			AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(TripleQuest01)});
		}
		this.name = "Findgods";
		this.description = "Findgods";
	}
	
	public override void DoCompletionToast()
	{
		// Without the special edition, the base class toast is used.
		if(!InfoCarrier.GetInfoCarrier().SpecialEdition)
			base.DoCompletionToast();
		else
		{
			List<ToastInfoPanelBase> toastInfoList = new List<ToastInfoPanelBase>();
			SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(@"textures/Portraits/Monster/GoatMan", new Vector4(0, 0, 128, 128), 3f, 3f);
			toastInfoList.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager ().GetText ("GoatGlade00_Announce"), sprite));
			EventManager.AddEvent (new UIToastAddEvent (ToastTextPanel.CreateNew (TextManager.getTextManager ().GetText ("GoatGlade00_Intro"), toastInfoList)));
		}
	}
}
