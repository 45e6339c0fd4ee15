/*
 * Hidden, active quest for the GoblinSetPiece in SwampRegion02, handled by
 * FindGoblinsQuestHandler, with its name and description read from TextManager. Completion spawns
 * a GoblinHome_lvl0 building and queues GoblinBuildQuest1. Unlike the gnome and halfling quests,
 * it sets no buildingPos. Its toast is a ToastTextPanel with a heading key rather than a
 * ToastQuestPanel.
 */
using System.Collections.Generic;

public class FindGoblinsQuest : QuestBase
{

    public FindGoblinsQuest()
      : base()
    {
        active = true;
        hidden = true;
        setPiece = typeof( GoblinSetPiece );
        regionType = typeof( SwampRegion02 );
        questHandlerType = typeof( FindGoblinsQuestHandler );
        AddCompletionEvent( typeof( BuildingSpawnEvent ), typeof( GoblinHome_lvl0 ) );
        AddCompletionEvent( typeof( QuestQueueEvent ), typeof( GoblinBuildQuest1 ) );
        name = TextManager.getTextManager().GetText( "Quest_FindGoblins_Name" );
        description = TextManager.getTextManager().GetText( "Quest_FindGoblins_Description" );
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGoblins_Completion" ) ) );
        EventManager.AddEvent( new UIToastAddEvent( ToastTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGoblins_Heading" ), list ) ) );
    }
}
