/// <summary>
/// Hidden, active quest placed as the GodsGlowingGuardianSetPiece in a PriestGatewayDungeon in
/// TundraRegion02, and handled by FindGlowingGuardianQuestHandler. It registers four completion
/// events: adding GodGlowingGuardian to the kingdom, queuing the Witch and Dracul quests, and
/// adding GGPuzzles.
/// </summary>
public class FindGlowingGuardianQuest : QuestBase 
{
    public FindGlowingGuardianQuest( ) : base( )
    {
        active = true;
        hidden = true;
        setPiece = typeof( GodsGlowingGuardianSetPiece );
        dungeonType = typeof( PriestGatewayDungeon );
        regionType = typeof( TundraRegion02 );
        questHandlerType = typeof( FindGlowingGuardianQuestHandler );
        AddCompletionEvent( typeof( AddGodToKingdomEvent ), typeof( GodGlowingGuardian ) );
        AddCompletionEvent( typeof( QuestQueueEvent ), typeof( FindWitchQuest ) );
        AddCompletionEvent( typeof( QuestQueueEvent ), typeof( FindDraculQuest ) );
        AddCompletionEvent( typeof( AddPuzzleEvent ), typeof( GGPuzzles ) );
        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
