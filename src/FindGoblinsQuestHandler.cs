/*
 * Runs the goblin conversation. A start event opens a bubble whose buttons raise FindGoblinsEvent
 * again with endhappy or endsad. Paying 20 gold completes the quest and sets gaveGold, while
 * refusing changes nothing. A real player death marks the quest incomplete, but gaveGold stays
 * set, so the dialogue stays closed.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGoblinsQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// Set only on payment and never reset, even when a death clears Complete.
    /// </summary>
    private bool gaveGold;

    public FindGoblinsQuestHandler( QuestBase _parentQuest )
      : base( _parentQuest )
    {
        typeList.Add( typeof( FindGoblinsEvent ) );
        typeList.Add( typeof( PlayerDeathEvent ) );
    }

    public virtual void ProcessGameEvent( PlayerDeathEvent _event )
    {
        if ( _event.playerActuallyDied )
        {
            // Only a real death reopens the quest.
            parentQuest.Complete = false;
        }
    }

    public virtual void ProcessGameEvent( FindGoblinsEvent _event )
    {
        // Both flags must be clear. After payment, further talks show nothing.
        if ( !parentQuest.Complete && !gaveGold )
        {
            List<ButtonBase> list = new List<ButtonBase>();
            string text = string.Empty;
            SpriteBase portrait = _event.actor.GetPortrait( 2f, 2f );
            Vector2 position = new Vector2( GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y ) + new Vector2( _event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f );
            GoblinQuestState state = _event.state;
            switch ( state )
            {
                case GoblinQuestState.start:
                    {
                        text = TextManager.getTextManager().GetText( "Quest_FindGoblins_RequestGold" );
                        // The give button needs at least 20 gold. For example, 19 gold leaves only
                        // the refuse button.
                        if ( GameManager.player.Gold >= 20 )
                        {
                            PaperTextButton paperTextButton = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGoblins_Button_GiveGold" ), 1 );
                            paperTextButton.AddEvent( MouseEventType.mouseRelease, typeof( FindGoblinsEvent ), new object[]
                            {
                _event.actor,
                GoblinQuestState.endhappy
                            } );
                            list.Add( paperTextButton );
                        }
                        PaperTextButton paperTextButton2 = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGoblins_Button_RefuseGold" ), 1 );
                        paperTextButton2.AddEvent( MouseEventType.mouseRelease, typeof( FindGoblinsEvent ), new object[]
                        {
            _event.actor,
            GoblinQuestState.endsad
                        } );
                        list.Add( paperTextButton2 );
                        SpeechBubblePanel gameEvent = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
                        EventManager.AddEvent( new UIRegisterPopupPanelEvent( gameEvent ) );
                        break;
                    }
                case GoblinQuestState.endhappy:
                    {
                        text = TextManager.getTextManager().GetText( "Quest_FindGoblins_GoldGiven" );
                        PaperTextButton paperTextButton3 = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGoblins_Button_Goodbye" ), 1 );
                        // Set before the gold is spent, so the guard closes for later events right
                        // away.
                        gaveGold = true;
                        list.Add( paperTextButton3 );
                        parentQuest.Complete = true;
                        // Spends the same 20 gold the offer required, through a queued event.
                        EventManager.AddEvent( new SpendGoldEvent( GameManager.player, 20 ) );
                        SpeechBubblePanel gameEvent2 = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
                        EventManager.AddEvent( new UIRegisterPopupPanelEvent( gameEvent2 ) );
                        break;
                    }
                case GoblinQuestState.endsad:
                    {
                        // Changes no state, so a later start event asks for gold again.
                        text = TextManager.getTextManager().GetText( "Quest_FindGoblins_GoldRefusal" );
                        PaperTextButton paperTextButton4 = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGoblins_Button_Goodbye" ), 1 );
                        list.Add( paperTextButton4 );
                        SpeechBubblePanel gameEvent3 = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
                        EventManager.AddEvent( new UIRegisterPopupPanelEvent( gameEvent3 ) );
                        break;
                    }
            }
        }
    }
}
