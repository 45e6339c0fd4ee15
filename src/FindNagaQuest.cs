/*
 * Hidden, active quest placing NagaCommanderSetPiece in GlobalRegion01 under FindNagaQuestHandler;
 * completion spawns the IckSwampDungeon_Building building and queues IckSwampQuest01, with name
 * and description read from TextManager.
 */
using UnityEngine;

public class FindNagaQuest : QuestBase
{	
	public FindNagaQuest () : base ()
	{
		this.active = true;
		hidden = true;
		setPiece = typeof (NagaCommanderSetPiece);
		regionType = typeof(GlobalRegion01);
		questHandlerType = typeof (FindNagaQuestHandler);
		AddCompletionEvent (typeof (DungeonBuildingSpawnEvent), new object[] {typeof (IckSwampDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(IckSwampQuest01)});
		this.name = TextManager.getTextManager().GetText("Quest_FindGnomes_Name");
		this.description = TextManager.getTextManager().GetText("Quest_FindGnomes_Description");
	}
}
