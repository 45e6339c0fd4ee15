/*
 * Hidden, active quest for the GnomeSetPiece in GlobalRegion01, handled by FindGnomesQuestHandler,
 * with its name and description read from TextManager. Completion spawns a GnomeHome_lvl0 building
 * and queues GnomeBuildQuest1. DoCompletionToast queues one ToastQuestPanel for this quest that
 * wraps a single completion-text panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGnomesQuest : QuestBase
{

    public FindGnomesQuest()
      : base()
    {
        active = true;
        hidden = true;
        setPiece = typeof( GnomeSetPiece );
        regionType = typeof( GlobalRegion01 );
        questHandlerType = typeof( FindGnomesQuestHandler );
        AddCompletionEvent( typeof( BuildingSpawnEvent ), typeof( GnomeHome_lvl0 ) );
        AddCompletionEvent( typeof( QuestQueueEvent ), typeof( GnomeBuildQuest1 ) );
        name = TextManager.getTextManager().GetText( "Quest_FindGnomes_Name" );
        description = TextManager.getTextManager().GetText( "Quest_FindGnomes_Description" );
        buildingPos = new Vector2( 7f, 10.5f );
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGnomes_Completion" ) ) );
        EventManager.AddEvent( new UIToastAddEvent( ToastQuestPanel.CreateNew( this, list ) ) );
    }
}
