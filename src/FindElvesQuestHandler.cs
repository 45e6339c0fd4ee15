/*
 * Drives the elf-finding quest in a dungeon through the ProcessGameEvent overloads that match the
 * event types listed in the constructor. An EnemySpawnEvent records the ElfFindPacifist as
 * targetEnemy, and its ParentLevel becomes the reference level for the later checks. Stairs that
 * lead to that level are taken off the grid and kept until the main dungeon's boss dies, and then
 * they are placed on the boss's cell. Boss-area exits on other levels are removed. Revealing a
 * main-dungeon boss breaks every dungeon exit on the grid. Talking to the elf completes the quest
 * and spawns an exit beside it.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindElvesQuestHandler : QuestHandlerBase 
{
    private bool hasSpoken;
    /// <summary>
    /// Set once a boss in the main dungeon dies, and never cleared here. After that, stairs spawns
    /// are no longer suppressed.
    /// </summary>
    private bool killedBoss;
    /// <summary>
    /// The ElfFindPacifist from the latest matching spawn. The stairs and boss-exit handlers read
    /// its ParentLevel, so it must be set before those events arrive.
    /// </summary>
    private EnemyBase targetEnemy;
    /// <summary>
    /// The stairs removed while the boss lives, kept so the boss-death handler can restore them and
    /// place them.
    /// </summary>
    private DungeonStairsInteraction storedStairs;

    public FindElvesQuestHandler( QuestBase _parentQuest ) : base( _parentQuest )
    {
        priority = 99;
        typeList.Add( typeof( FindElvesEvent ) );
        typeList.Add( typeof( DungeonStairsSpawnEvent ) );
        typeList.Add( typeof( DungeonBossExitSpawnEvent ) );
        typeList.Add( typeof( EnemySpawnEvent ) );
        typeList.Add( typeof( EnemyDeathEvent ) );
        typeList.Add( typeof( RevealEvent ) );
    }

    public virtual void ProcessGameEvent( EnemySpawnEvent _event )
    {
        // Compares exact types, so subclasses of ElfFindPacifist do not match. If several spawn,
        // the last one wins.
        if ( _event.parentLevel.GetEnemy( _event.gridX, _event.gridY ).GetType() == typeof( ElfFindPacifist ) )
        {
            targetEnemy = _event.parentLevel.GetEnemy( _event.gridX, _event.gridY );
        }
    }

    public virtual void ProcessGameEvent( EnemyDeathEvent _event )
    {
        // Both conditions are needed: a boss dying outside the main dungeon does not unlock the
        // stairs.
        if ( _event.enemy.IsBoss && _event.enemy.ParentLevel.IsMainDungeon )
        {
            killedBoss = true;
            storedStairs.RestoreGraphic();
            // The stairs reappear on the dead boss's cell, not where they originally spawned.
            storedStairs.PlaceInGrid( _event.enemy.ParentLevel, _event.enemy.GridPosX, _event.enemy.GridPosY );
        }
    }
    
    public virtual void ProcessGameEvent( DungeonBossExitSpawnEvent _event )
    {
        //removes the boss area exit unless it belongs to the parent dungeon
        DungeonBossExitInteraction interactable = null;
        // Scans only the spawn cell. If it holds several boss exits, the last one in the list is
        // the one removed.
        foreach ( PickupBase pickup in _event.parentLevel.GetPickupList( _event.gridX, _event.gridY ) )
        {
            if ( pickup.GetType() == typeof( DungeonBossExitInteraction ) )
            {
                interactable = (DungeonBossExitInteraction)pickup;
            }
        }
        if ( interactable != null && interactable.ParentLevel != targetEnemy.ParentLevel )
        {
            // The exit is taken out of the cell's pickup list before Kill, the same order as the
            // stairs handler.
            _event.parentLevel.RemovePickup( _event.gridX, _event.gridY, interactable );
            interactable.Kill();
        }
    }

    public virtual void ProcessGameEvent( DungeonStairsSpawnEvent _event )
    {
        //removes the main dungeon exit until the player has beaten boss
        if ( !killedBoss )
        {            
            DungeonStairsInteraction interactable = null;
            foreach ( PickupBase pickup in _event.parentLevel.GetPickupList( _event.gridX, _event.gridY ) )
            {
                if ( pickup.GetType() == typeof( DungeonStairsInteraction ) )
                {
                    interactable = (DungeonStairsInteraction)pickup;
                }
            }
            // Only stairs whose destination is the elf's level are hidden, and stairs to other
            // levels stay. The instance is kept in storedStairs rather than discarded.
            if ( interactable != null && interactable.destination == targetEnemy.ParentLevel )
            {
                storedStairs = interactable;
                _event.parentLevel.RemovePickup( _event.gridX, _event.gridY, interactable );
                interactable.Kill();
            }
        }
    }

    public virtual void ProcessGameEvent( RevealEvent _event )
    {
        //remove wall at end of dungeon
        if ( _event.grid.IsMainDungeon && _event.grid.IsEnemy( _event.xGridPos, _event.yGridPos ) )
        {
            EnemyBase enemyRevealed = _event.grid.GetEnemy( _event.xGridPos, _event.yGridPos );
            // Only a boss reveal triggers the scan. Revealing an ordinary enemy in the main
            // dungeon does nothing.
            if ( enemyRevealed.IsBoss )
            {
                //look for the dungeon exit
                for ( int x = 0; x < _event.grid.xBlocks; x++ )
                {
                    // Visits every cell, for example 100 cells on a 10 by 10 grid. Each cell with
                    // a DungeonExitInteraction gets its own animation and sound event.
                    for ( int yPos = 0; yPos < _event.grid.yBlocks; yPos++ )
                    {
                        PickupBase object_found = null;
                        foreach ( PickupBase pickup in _event.grid.GetPickupList( x, yPos ) )
                        {
                            if ( pickup.GetType() == typeof( DungeonExitInteraction ) )
                            {
                                object_found = pickup;
                            }
                        }
                        if ( object_found != null )
                        {
                            // The animation and the audio events both get the same 0.5f value.
                            EventManager.AddEvent( new AnimWallDestructionEvent( new GridPos( x, yPos ), 0.5f ) );
                            EventManager.AddEvent( new AudioWallBreakEvent( 0.5f, true ) );
                            _event.grid.RemovePickup( x, yPos, object_found );
                            object_found.Kill();                            
                        }
                    }
                }
            }
        }        
    }

    public virtual void ProcessGameEvent( FindElvesEvent _event )
    {
        // Guards against repeat talks, because Complete is set a few lines below on the first
        // talk.
        if ( !parentQuest.Complete )
        {
            List<ButtonBase> buttons = new List<ButtonBase>();
            string message = string.Empty;

            // Converts the actor's cell to world space and centres it. For example, a grid at (10,
            // 4) with the actor at (3, 2) gives (13.5, 6.5).
            Vector2 pos = new Vector2( GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y ) + new Vector2( _event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f );

            message = TextManager.getTextManager().GetText( "Quest_FindElves_Talk" );

            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( message, _event.actor.GetPortrait( 2f, 2f ), ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech );
            
            // Marked complete before the exit and removal events are queued, so a second
            // FindElvesEvent is ignored.
            parentQuest.Complete = true;

            //spawn main dungeon exit
            GridPos exitPos = _event.actor.ParentLevel.GetRandomNearbyClearGridPos( new GridPos( _event.actor.GridPosX, _event.actor.GridPosY ), false );

            // The exit and its glow share the same free cell found next to the actor.
            EventManager.AddEvent( new DungeonExitSpawnEvent( _event.actor.ParentLevel, exitPos ) );
            EventManager.AddEvent( new GlowSpawnEvent( _event.actor.ParentLevel, exitPos, true ) );
            // The actor is queued for removal only after the exit spawn is queued.
            EventManager.AddEvent( new EnemyQuietRemoveEvent( _event.actor ) );
        }
    }
}
