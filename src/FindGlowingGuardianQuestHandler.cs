/*
 * Runs the Glowing Guardian trial. A start event completes the quest at once if the player holds
 * five or more prayer beads. Otherwise it shows the release speech and, the first time only,
 * spawns five GGVampire enemies in the root dungeon and sets trialBegins. While the trial runs, an
 * end event passes it. Picking up gold or killing an enemy above the player's level fails it: the
 * pickups on cell (1, 1) are cleared, floor events are queued, and the trial is switched off.
 * After completion, the first stairs trip into the main dungeon turns the arrival stairs into the
 * god's altar.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGlowingGuardianQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// True from the first start event until the trial is passed or failed. It gates the end, gold
    /// and kill handlers and stops the vampires spawning twice.
    /// </summary>
    private bool trialBegins;
    /// <summary>
    /// Ensures the stairs-to-altar swap happens once.
    /// </summary>
    private bool altarSpawn;
    /// <summary>
    /// One god instance shared by every AltarSpawnEvent and ConvertGodEvent queued by this handler.
    /// </summary>
    private GodGlowingGuardian god = new GodGlowingGuardian();

    public FindGlowingGuardianQuestHandler( QuestBase _parentQuest )
      : base( _parentQuest )
    {
        typeList.Add( typeof( FindGlowingGuardianStartEvent ) );
        typeList.Add( typeof( DungeonStairsEvent ) );
    }

    public virtual void ProcessGameEvent( FindGlowingGuardianStartEvent _event )
    {
        //see if the player has 5 beads yet.
        if ( !parentQuest.Complete )
        {
            List<InventoryItem> inv = GameManager.player.Inventory.GetAllItems();
            int numberOfBeads = 0;

            // Each inventory entry of exactly PrayerBeadItem counts one, whatever its charges.
            foreach ( InventoryItem item in inv )
            {
                if ( item.GetType() == typeof( PrayerBeadItem ) )
                {
                    numberOfBeads++;
                }
            }

            // For example, 4 beads fall through to the speech and the trial, while 5 or more
            // complete the quest immediately.
            if ( numberOfBeads >= 5 )
            {                
                SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGlowingGuardian_Passed" ), null, ImageAlign.left,
                new Vector2( _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );

                // This path places the altar at the fixed cell (5, 5) of the current grid, not at
                // the trigger.
                EventManager.AddEvent( new AltarSpawnEvent( GameManager.gridManager.CurrentGrid, new GridPos( 5, 5 ), god ) );
                EventManager.AddEvent( new ConvertGodEvent( typeof( GlowingGuardianHandler ), god, 0 ) );
                EventManager.AddEvent( new AnimGodDiscoveryEvent( new GridPos( _event.item.gridX, _event.item.gridY ), 0.01f ) );
                EventManager.AddEvent( new UIRefreshTabPanelsEvent() );
                parentQuest.Complete = true;
                parentQuest.LockCompletion = true;
            }
        }

        //pre-trial speech
        if ( !parentQuest.Complete )
        {
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGlowingGuardian_Released" ), null, ImageAlign.left,
                new Vector2( _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );
        }

        //trial begins
        if ( !parentQuest.Complete && !trialBegins )
        {
            trialBegins = true;
            GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;

            // The loop runs for x = 1, 3, 5, 7 and 9, queuing five GGVampire spawns in the root
            // dungeon's grid with x and a default GridPos.
            for ( int x = 1; x <= 9; x += 2 )
            {
                EventManager.AddEvent( new EnemySpawnEvent( typeof( GGVampire ), x, grid, new GridPos(), null ) );
            }

        }
    }

    public virtual void ProcessGameEvent( FindGlowingGuardianEndEvent _event )
    {
        //pass the trial
        if ( trialBegins )
        {
            EventManager.AddEvent( new AnimGodDiscoveryEvent( new GridPos( _event.item.gridX, _event.item.gridY ), 0.01f ) );
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGlowingGuardian_Passed" ), null, ImageAlign.left,
                new Vector2( _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );
            EventManager.AddEvent( new ConvertGodEvent( typeof( GlowingGuardianHandler ), god, 0 ) );
            // Both passing and failing queue a FloorAddEvent at (1, 14).
            EventManager.AddEvent( new FloorAddEvent( new GridPos( 1, 14 ) ) );

            parentQuest.Complete = true;
            parentQuest.LockCompletion = true;
            trialBegins = false;
        }

    }

    public virtual void ProcessGameEvent( GoldPickupEvent _event )
    {
        if ( trialBegins )
        {
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGlowingGuardian_Failure_TookGold" ), null, ImageAlign.left,
                new Vector2( GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );

            // Iterates over a copy because RemovePickup changes the cell's list, and changing a
            // List during foreach throws.
            List<PickupBase> pickuplist_copy = new List<PickupBase>( GameManager.gridManager.CurrentGrid.GetPickupList( 1, 1 ) );
            foreach ( PickupBase pickup in pickuplist_copy )
            {
                pickup.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup( 1, 1, pickup );
            }

            EventManager.AddEvent( new FloorAddEvent( new GridPos( 1, 14 ) ) );
            // Failure also queues a FloorRemoveEvent at (1, 4), which passing does not.
            EventManager.AddEvent( new FloorRemoveEvent( new GridPos( 1, 4 ) ) );
            trialBegins = false;
        }
    }

    public virtual void ProcessGameEvent( EnemyDeathEvent _event )
    {
        // The comparison is strict: an enemy at the player's own level does not fail the trial,
        // but level 6 against a level 5 player does.
        if ( trialBegins && _event.enemy.Level > _event.player.Level )
        {
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_FindGlowingGuardian_Failure_KilledHighEnemy" ), null, ImageAlign.left,
                new Vector2( _event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );
            // Copies the list for the same reason as the gold failure path.
            List<PickupBase> pickuplist_copy = new List<PickupBase>( GameManager.gridManager.CurrentGrid.GetPickupList( 1, 1 ) );
            foreach ( PickupBase pickup in pickuplist_copy )
            {
                pickup.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup( 1, 1, pickup );
            }

            EventManager.AddEvent( new FloorAddEvent( new GridPos( 1, 14 ) ) );
            EventManager.AddEvent( new FloorRemoveEvent( new GridPos( 1, 4 ) ) );
            trialBegins = false;
        }
    }

    public virtual void ProcessGameEvent( DungeonStairsEvent _event )
    {
        // Needs completion, a main-dungeon destination and no earlier altar.
        if ( !altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon )
        {
            // Looks only at the stairs' arrival cell in the destination level.
            List<PickupBase> pickups = _event.stairs.destination.GetPickupList( _event.stairs.destPos.x, _event.stairs.destPos.y );
            PickupBase entrance = null;
            foreach ( PickupBase pickup in pickups )
            {
                if ( pickup.GetType() == typeof( DungeonStairsInteraction ) )
                {
                    entrance = pickup;
                    // Stops at the first match, unlike the other scans, which keep the last one.
                    break;
                }
            }

            if ( entrance != null )
            {
                _event.stairs.destination.RemovePickup( _event.stairs.destPos.x, _event.stairs.destPos.y, entrance );
                entrance.Kill();
                // The altar takes over the cell the stairs occupied, and the player gains 20
                // piety.
                EventManager.AddEvent( new AltarSpawnEvent( _event.stairs.destination, _event.stairs.destPos, god ) );
                EventManager.AddEvent( new PlayerPietyEvent( GameManager.player, 20 ) );
                altarSpawn = true;
            }
        }
    }

}
