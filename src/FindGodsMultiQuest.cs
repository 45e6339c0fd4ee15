/// <summary>
/// Hidden, active multi-quest that lists four required quests: FindBinlor, FindTikkiTooki,
/// FindJehora and FindDracul. Its name and description are the fixed text Findgods.
/// </summary>
public class FindGodsMultiQuest : MultiQuestBase 
{
    public FindGodsMultiQuest( ) : base( )
    {
        active = true;
        hidden = true;
        requiredQuests.Add( typeof( FindBinlorQuest ) );
        requiredQuests.Add( typeof( FindTikkiTookiQuest ) );
        requiredQuests.Add( typeof( FindJehoraQuest ) );
        requiredQuests.Add( typeof( FindDraculQuest ) );
        
        name = "Findgods";
        description = "Findgods";
    }

}
