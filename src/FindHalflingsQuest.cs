/*
 * Hidden, active quest for the HalflingSetPiece in GlobalRegion01, handled by
 * FindHalflingsQuestHandler, with its name and description read from TextManager. Completion
 * spawns a HalflingHome_lvl0 building and queues HalflingBuildQuest1. It sets buildingPos to (12,
 * 10.5), while the gnome quest uses (7, 10.5). DoCompletionToast queues one ToastQuestPanel for
 * this quest that wraps a single completion-text panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindHalflingsQuest : QuestBase
{

    public FindHalflingsQuest()
      : base()
    {
        active = true;
        hidden = true;
        setPiece = typeof( HalflingSetPiece );
        regionType = typeof( GlobalRegion01 );
        questHandlerType = typeof( FindHalflingsQuestHandler );
        AddCompletionEvent( typeof( BuildingSpawnEvent ), typeof( HalflingHome_lvl0 ) );
        AddCompletionEvent( typeof( QuestQueueEvent ), typeof( HalflingBuildQuest1 ) );
        name = TextManager.getTextManager().GetText( "Quest_FindHalflings_Name" );
        description = TextManager.getTextManager().GetText( "Quest_FindHalflings_Description" );
        buildingPos = new Vector2( 12f, 10.5f );
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindHalflings_Completion" ) ) );
        EventManager.AddEvent( new UIToastAddEvent( ToastQuestPanel.CreateNew( this, list ) ) );
    }
}
