/// <summary>
/// A hidden, active multi-quest built over puzzle quests: it lists eleven required quest types with
/// numberNeeded set to 6, and registers two completion events, an ExplorerGuild upgrade and an
/// ExplorerGuild_lvl2 spawn.
/// </summary>
public class Get6PuzzlesMultiQuest:MultiQuestBase 
{
	public Get6PuzzlesMultiQuest():base()
	{
        active = true;
        hidden = true;

        // The needed count of 6 is set against the eleven required types added below.
        numberNeeded = 6;

        
        
		
		

        requiredQuests.Add(typeof(SokobanPuzzleQuest));
        requiredQuests.Add(typeof(HalflingBuildQuest1));
        requiredQuests.Add(typeof(GnomeBuildQuest1));
        requiredQuests.Add(typeof(FindTaurogQuest));
        requiredQuests.Add(typeof(FindTikkiTookiQuest));
        requiredQuests.Add(typeof(FindGlowingGuardianQuest));
        requiredQuests.Add(typeof(FindMysteraQuest));
        requiredQuests.Add(typeof(FindBinlorQuest));
        requiredQuests.Add(typeof(FindEarthmotherQuest));
        requiredQuests.Add(typeof(FindJehoraQuest));
        requiredQuests.Add(typeof(FindDraculQuest));

		// Each completion event is given as an event type plus an argument array holding one
		// building type.
		AddCompletionEvent(typeof(BuildingUpgradeEvent), new object[]{typeof(ExplorerGuild)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(ExplorerGuild_lvl2)});
		



        name = "change the Explorers Guild Look";
        description = "get 6 puzzles in the explorers guild (excluding starter puzzles)";
	}
}
