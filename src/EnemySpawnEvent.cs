using System.Collections.Generic;

/// <summary>
/// Event holding enemy info, is used to summon enemies during the game/dungeon.
/// </summary>
public class EnemySpawnEvent : GameEvent
{

    /// <summary>
    /// The enemy type to spawn.
    /// </summary>
    public System.Type enemyType;
    /// <summary>
    /// The enemy level to set the enemy too.
    /// </summary>
    public int level;
    /// <summary>
    /// The grid x position to place the enemy in.
    /// </summary>
    public int gridX;
    /// <summary>
    /// The grid y position to place the enemy in.
    /// </summary>
    public int gridY;
    /// <summary>
    /// The inventory item to make the enemy drop (can be null)
    /// </summary>
    public InventoryItem dropItem;
    /// <summary>
    /// The level to perform the event for.
    /// </summary>
    public GridLevel parentLevel;

    /// <summary>
    /// Constructor for spawning an enemy of the given type and level.
    /// </summary>
    /// <param name="_type">Enemy Type to spawn</param>
    /// <param name="_level">Level of the enemy to spawn</param>
    /// <param name="_parentLevel">The grid level to spawn the enemy in</param>
    /// <param name="_gridPos">The grid position to spawn the enemy in</param>
    /// <param name="_dropItem">The item the enemy drops (can be null)</param>
    public EnemySpawnEvent(System.Type _type, int _level, GridLevel _parentLevel, GridPos _gridPos, InventoryItem _dropItem = null)
    {
        enemyType = _type;
        level = _level;
        gridX = _gridPos.x;
        gridY = _gridPos.y;
        dropItem = _dropItem;
        parentLevel = _parentLevel;
    }

    public EnemySpawnEvent(System.Type _type, int _level = 1)
        : this(_type, _level, null, new GridPos())
    {
    }

    /// <summary>
    /// Convert to a more human readable form.
    /// </summary>
    public override string ToString()
    {
        // enemyType must be set before this is called; a null type throws here rather than
        // printing an empty name.
        return base.ToString() + " Enemy '" + enemyType.Name + "' of level " + level + " spawns";
    }
}

/// <summary>
/// Event Handler for enemy spawning, will process any enemy spawn events that happen during the game and summon enemies.
/// </summary>
public class EnemySpawnHandler : GameEventHandler
{

    /// <summary>
    /// If true, when bosses are killed, drop trophies
    /// </summary>
    public bool trophyDrops;
    /// <summary>
    /// End bosses that have been spawned in the level.
    /// </summary>
    public List<System.Type> bossList;
    /// <summary>
    /// The ViciousToken, if it is among the preparations.
    /// </summary>
    public ViciousToken viciousToken;

    /// <summary>
    /// Public constructor
    /// </summary>
	public EnemySpawnHandler()
        : base(3)
    {
        // Bosses are tracked by type, not instance, so two living bosses of the same type share
        // one entry in the count of what is left.
        bossList = new List<System.Type>();

        // Trophy drops are on unless something switches them off after construction.
        trophyDrops = true;

        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));

        // The preparations are scanned once, at construction; a ViciousToken added later is not
        // seen by this handler.
        foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
        {
            if (slot.GetType() == typeof(ViciousToken))
            {
                viciousToken = (ViciousToken)slot;
            }
        }
    }

    /// <summary>
    /// Event Processing Method for the EnemyQuietRemoveEvent.
    /// </summary>
    /// <param name="_event">Event to process. Cannot be null and must be of type EnemyQuietRemoveEvent. Kills the enemy and removes it from its grid level.</param>
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        // Kill runs before removal because RemoveEnemy reads the enemy's own grid position.
        _event.enemy.Kill();
        _event.enemy.ParentLevel.RemoveEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY);
    }

    /// <summary>
    /// Event Processing Method for the EnemySpawnEvent.
    /// </summary>
    /// <param name="_event">Event to process. Cannot be null and must be of type EnemySpawnEvent. Places an enemy on the specified starting grid position, at the specified level, of the specified type.</param>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // The enemy is built and set up before a free tile is known, so an early return below
        // discards a fully set up enemy.
        EnemyBase newEnemy = (EnemyBase)InstanceBuilder.Build(_event.enemyType, _event.level);
        newEnemy.Setup();
        
        // A gridX of -1 asks for a random clear tile; if the level has none, GetRandomClearGridPos
        // also answers -1 and the spawn is dropped.
        if (_event.gridX == -1)
        {
            GridPos gridPos = _event.parentLevel.GetRandomClearGridPos();
            if (gridPos.x == -1)
            {
                return;
            }
            _event.gridX = gridPos.x;
            _event.gridY = gridPos.y;
        }
        
        newEnemy.ToughnessHealth = _event.parentLevel.enemyHealthToughness;
        newEnemy.ToughnessDamage = _event.parentLevel.enemyDamageToughness;
        // The ViciousToken overrides the level's toughness outright; the values are not
        // multiplied.
        if (viciousToken != null)
        {
            newEnemy.ToughnessHealth = 2f;
            newEnemy.ToughnessDamage = 1.6f;
        }
        // Toughness is applied once, before placement, so the enemy enters the grid with its final
        // stats.
        newEnemy.ApplyToughness();

        bool spawnBlocked = false;
        // A SpawnBlocker pickup on the target tile forces a search for another tile, even when the
        // tile is otherwise free.
        foreach (PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
        {
            if (pickup.GetType() == typeof(SpawnBlocker))
            {
                spawnBlocked = true;
            }
        }

        // The loop repeats until the tile holds no enemy, player, wall or blocker, and gives up
        // only when the level reports no clear blocks.
        while (_event.parentLevel.IsEnemy(_event.gridX, _event.gridY) || _event.parentLevel.IsPlayer(_event.gridX, _event.gridY) || _event.parentLevel.IsWall(_event.gridX, _event.gridY) || spawnBlocked)
        {
            if (_event.parentLevel.CountClearBlocks() > 0)
            {
                GridPos gridPos = _event.parentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.gridX, _event.gridY), true);
                // When the tile was blocked, a nearby tile could still sit next to the blocker, so
                // the search restarts from a random clear tile anywhere on the level.
                if (spawnBlocked)
                {
                    gridPos = _event.parentLevel.GetRandomClearGridPos();
                }
                _event.gridX = gridPos.x;
                _event.gridY = gridPos.y;
            } else
            {
                //Can't spawn there!
                return;
            }
            // The blocker flag is checked again for the new tile; without this reset, a single
            // blocked tile would loop forever.
            spawnBlocked = false;
            foreach (PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
            {
                if (pickup.GetType() == typeof(SpawnBlocker))
                {
                    spawnBlocked = true;
                }
            }
        }
        
        // A drop the enemy sets for itself in its constructor (for example, ErodeSalvePlant) takes
        // precedence over the event's drop item.
        if (newEnemy.DropItem == null)
        {
            newEnemy.DropItem = _event.dropItem;
        }
        
        newEnemy.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        
        // Only bosses in the main dungeon are counted, and a boss that will revive is left out so
        // that its first death does not clear the block.
        if (newEnemy.IsBoss && newEnemy.ParentLevel.IsMainDungeon && !newEnemy.Effects.CheckEffect(typeof(ReviveEffect)))
        {
            bossList.Add(newEnemy.GetType());
        }

        // The level is written back because the built enemy may have changed it; anything reading
        // this event later sees the real level.
        _event.level = newEnemy.Level;
    }

    /// <summary>
    /// Event Processing Method for the EnemyDeathEvent.
    /// </summary>
    /// <param name="_event">Event to process. Cannot be null and must be of type EnemyDeathEvent. Handles boss kills, trophy drops and the boss exit.</param>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        GridLevel parentLevel = _event.enemy.ParentLevel;

        // A death counts toward clearing the block only when its type is still in bossList;
        // non-bosses skip straight to the mouse-over refresh.
        if (bossList.Contains(_event.enemy.GetType()))
        {
            bossList.Remove(_event.enemy.GetType());

            PickupHandler pickupHandler = (PickupHandler)EventManager.GetHandlerByType(typeof(PickupHandler));

            if (!trophyDrops)
            {
                // When trophy drops are off, the boss drops nothing at all.
                _event.enemy.DropItem = null;
            }
            else
            {
                if (_event.enemy.DropItem != null)
                {
                    // A MonsterHeadItem drop raises trophySpawned, which the trophy panel compares
                    // with trophySold to decide whether selling is still allowed.
                    if (_event.enemy.DropItem.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
                    {
                        pickupHandler.trophySpawned++;
                    }
                }
            }
            // This is the last boss of the block: play the kill animation, allow the trophy exit
            // and queue victory.
            if (bossList.Count <= 0)
            {
                //Boss block is cleared!
                EventManager.AddEvent(new AnimBossKillEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0f));
                TimerObject.CreateNew(3f, new AnimTrophyHighlightEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0f));
                pickupHandler.trophyExit = true;
                // When the final boss drops a trophy, no separate exit is spawned, because picking
                // up the trophy acts as the exit.
                if (_event.enemy.DropItem != null)
                {
                    if (!_event.enemy.DropItem.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
                    {
                        EventManager.AddEvent(new DungeonBossExitSpawnEvent(parentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
                    }
                }
                else
                {
                    EventManager.AddEvent(new DungeonBossExitSpawnEvent(parentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
                }
                EventManager.AddEvent(new AudioBossKillEvent(0f));
                EventManager.AddEvent(new PlayerVictoryEvent());
                EventManager.AddEvent(new PuzzleVictoryEvent());
            } else
            {
                // Bosses that are not the last and drop nothing leave 25 gold instead.
                if (trophyDrops && _event.enemy.DropItem == null)
                {
                    EventManager.AddEvent(new GoldSpawnEvent(parentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
                }
            }
        }

        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
}
