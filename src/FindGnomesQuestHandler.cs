/*
 * Runs the gnome conversation as a small state machine. A start event opens a bubble whose buttons
 * raise FindGnomesEvent again with endhappy or endsad, so this one handler drives every step.
 * Giving a mana potion completes the quest, sets gavePotion and heals the gnome by 10. Every
 * stairs trip rescans the arrival level for the GnomeFindPacifist. It applies 10 non-lethal damage
 * before the potion is given and 10 healing afterward. A real player death marks the quest
 * incomplete again.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGnomesQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// Set only on the happy ending and never reset here, not even on death. The dialogue guard
    /// therefore stays closed after a death.
    /// </summary>
    private bool gavePotion;
    /// <summary>
    /// Written by spawn events and overwritten on every stairs trip. It is null when the arrival
    /// level has no GnomeFindPacifist.
    /// </summary>
    private EnemyBase targetEnemy;

    public FindGnomesQuestHandler( QuestBase _parentQuest )
      : base( _parentQuest )
    {
        typeList.Add( typeof( FindGnomesEvent ) );
        typeList.Add( typeof( PlayerDeathEvent ) );
        typeList.Add( typeof( DungeonStairsEvent ) );
        typeList.Add( typeof( EnemySpawnEvent ) );
    }

    public virtual void ProcessGameEvent( EnemySpawnEvent _event )
    {
        if ( _event.parentLevel.GetEnemy( _event.gridX, _event.gridY ).GetType() == typeof( GnomeFindPacifist ) )
        {
            targetEnemy = _event.parentLevel.GetEnemy( _event.gridX, _event.gridY );
        }
    }

    public virtual void ProcessGameEvent( DungeonStairsEvent _event )
    {
        // Cleared first so the gnome from the previous level is not damaged or healed.
        targetEnemy = null;
        GridLevel grid = _event.stairs.destination;
        for ( int i = 0; i < grid.xBlocks; i++ )
        {
            for ( int k = 0; k < grid.yBlocks; k++ )
            {
                // Checks IsEnemy before GetEnemy. If several gnomes match, the last one scanned
                // wins.
                if ( grid.IsEnemy( i, k ) && grid.GetEnemy( i, k ).GetType() == typeof( GnomeFindPacifist ) )
                {
                    targetEnemy = grid.GetEnemy( i, k );
                }
            }
        }
        if ( targetEnemy != null )
        {
            if ( !gavePotion )
            {
                targetEnemy.TakeNonLethalDamage( 10 );
            }
            else
            {
                targetEnemy.AddHealth( 10 );
            }
        }
    }

    public virtual void ProcessGameEvent( PlayerDeathEvent _event )
    {
        if ( _event.playerActuallyDied )
        {
            // Only a real death reopens the quest. Because gavePotion stays true, the dialogue
            // still will not reopen.
            parentQuest.Complete = false;
        }
    }

    public virtual void ProcessGameEvent( FindGnomesEvent _event )
    {
        if ( !parentQuest.Complete && !gavePotion )
        {
            List<ButtonBase> list = new List<ButtonBase>();
            string text = string.Empty;
            SpriteBase portrait = _event.actor.GetPortrait( 2f, 2f );
            Vector2 position = new Vector2( GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y ) + new Vector2( _event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f );
            GnomeQuestState state = _event.state;
            switch ( state )
            {
                case GnomeQuestState.start:
                    {
                        text = TextManager.getTextManager().GetText( "Quest_FindGnomes_RequestPotion" );
                        // The give button appears only if a ManaPotionItem is held, while the
                        // refuse button is always offered. Without a potion, the bubble shows only
                        // the refuse button.
                        if ( GameManager.player.Inventory.HasItemType( typeof( ManaPotionItem ) ) )
                        {
                            PaperTextButton paperTextButton = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGnomes_Button_GivePotion" ), 2, "fonts/DDCalli_18" );
                            paperTextButton.AddEvent( MouseEventType.mouseRelease, typeof( FindGnomesEvent ), new object[]
                            {
                _event.actor,
                GnomeQuestState.endhappy
                            } );
                            list.Add( paperTextButton );
                        }
                        PaperTextButton paperTextButton2 = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGnomes_Button_RefusePotion" ), 2, "fonts/DDCalli_18" );
                        paperTextButton2.AddEvent( MouseEventType.mouseRelease, typeof( FindGnomesEvent ), new object[]
                        {
            _event.actor,
            GnomeQuestState.endsad
                        } );
                        list.Add( paperTextButton2 );
                        SpeechBubblePanel gameEvent = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
                        // The bubble is registered as a popup through the event queue rather than
                        // directly.
                        EventManager.AddEvent( new UIRegisterPopupPanelEvent( gameEvent ) );
                        break;
                    }
                case GnomeQuestState.endhappy:
                    {
                        text = TextManager.getTextManager().GetText( "Quest_FindGnomes_PotionGiven" );
                        PaperTextButton paperTextButton3 = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGnomes_Button_Goodbye" ), 2, "fonts/DDCalli_18" );
                        gavePotion = true;
                        list.Add( paperTextButton3 );
                        parentQuest.Complete = true;
                        InventoryItem itemByType = GameManager.player.Inventory.GetItemByType( typeof( ManaPotionItem ) );
                        // A potion with 3 charges drops to 2. One with a single charge is removed
                        // from the inventory through a queued event.
                        if ( itemByType.Charges > 1 )
                        {
                            itemByType.Charges--;
                        }
                        else
                        {
                            EventManager.AddEvent( new InventoryRemoveItemEvent( GameManager.player, GameManager.player.Inventory.GetItemByType( typeof( ManaPotionItem ) ) ) );
                        }
                        SpeechBubblePanel gameEvent2 = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
                        EventManager.AddEvent( new UIRegisterPopupPanelEvent( gameEvent2 ) );
                        // Heals whichever gnome the spawn or stairs handler last stored.
                        targetEnemy.AddHealth( 10 );
                        break;
                    }
                // Changes no state, so a later start event repeats the request.
                case GnomeQuestState.endsad:
                    {
                        text = TextManager.getTextManager().GetText( "Quest_FindGnomes_PotionRefusal" );
                        PaperTextButton paperTextButton4 = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "Quest_FindGnomes_Button_Goodbye" ), 2, "fonts/DDCalli_18" );
                        list.Add( paperTextButton4 );
                        SpeechBubblePanel gameEvent3 = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
                        EventManager.AddEvent( new UIRegisterPopupPanelEvent( gameEvent3 ) );
                        break;
                    }
            }
        }
    }
}
