/// <summary>
/// A hidden quest that starts active, lists six building types and sets anyOneBuilding. When it
/// completes, it queues a QuestAddEvent that carries AdvisorTutExplainPreparationQuest as its
/// argument.
/// </summary>
public class PrepBuildingQuest : BuildingQuestBase 
{    
    public PrepBuildingQuest() {
        this.buildings.Add( typeof( AdventurersGuild_lvl2 ) );
        this.buildings.Add( typeof( ThiefDen_lvl2 ) );
        this.buildings.Add( typeof( Church_lvl2 ) );
        this.buildings.Add( typeof( WizardsTower_lvl2 ) );
        this.buildings.Add( typeof( BlackSmith_lvl1 ) );
        this.buildings.Add( typeof( Bazaar_lvl2 ) );
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;
        
        this.AddCompletionEvent( typeof( QuestAddEvent ), new object[]{ typeof( AdvisorTutExplainPreparationQuest ) } );
    }
}
