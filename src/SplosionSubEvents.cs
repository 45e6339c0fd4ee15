/*
 * Builds a small scripted dungeon room and the actors, events and items it uses. SplosionSetPiece
 * lays out a fixed 9x9 grid through SplosionSetPieceGenerator, spawns one XiaNaphryz, three
 * SplosionWizards and a SplosionGoblin, and registers a SplosionHandler for the room. The handler
 * answers the goblin's SplosionEvent with speech bubbles, and the first time it also hands the
 * player a SplosionItem. Using that item on the grid where it was received queues death events for
 * XiaNaphryz and every SplosionWizard, gives each SplosionGoblin a PacifistEffect carrying a
 * SplosionAfterEvent, and knocks the player down with non-lethal damage. SpoonItem is a separate
 * pickup that adds one point of base damage while held.
 */
using System;
using UnityEngine;

/// <summary>
/// Event that carries the goblin it concerns; SplosionItem packs one into the PacifistEffect it
/// gives each SplosionGoblin, and SplosionHandler answers it with a closing speech bubble.
/// </summary>
public class SplosionAfterEvent : GameEvent
{
    public EnemyBase actor;

    public SplosionAfterEvent(EnemyBase _actor)
    {
        actor = _actor;
        // Like the other two event types here, sets storeEvent to false in its constructor.
        storeEvent = false;
    }
}

/// <summary>
/// Event that carries the goblin it concerns; SplosionHandler answers it with dialogue, and the
/// first one it handles also grants the SplosionItem.
/// </summary>
public class SplosionEvent : GameEvent
{
    public EnemyBase actor;

    public SplosionEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

/// <summary>
/// Goblin variant for this room that drops a KegOHealthItem and carries FirstStrikeEffect.
/// </summary>
public class SplosionGoblin : EnemyBase
{
    public SplosionGoblin(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Goblin");
        dropItem = new KegOHealthItem();
        spriteNumber = 5123;
        effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupDamage() 
    {
        base.SetupDamage();
        // Scales the base damage by 1.2 and truncates toward zero, so a base of 7 becomes 8 (8.4
        // cut down) and a base of 4 stays 4 (4.8 cut down).
        Damage = (int)(Damage * 1.2f);
    }
}

/// <summary>
/// Handles the room's scripted dialogue and the item hand-off; SplosionSetPiece.Build registers a
/// new instance each time the room is built.
/// </summary>
public class SplosionHandler : GameEventHandler
{
    /// <summary>
    /// Set by the first SplosionEvent and never cleared, so later SplosionEvents only show the
    /// repeat line; being an instance field, each newly built room starts with it false.
    /// </summary>
    private bool triggered;

	public SplosionHandler() : base(5)
	{
        // The handler is subscribed to these four event types; the one ProcessGameEvent overload
        // matching each type does the work.
        typeList.Add(typeof(SplosionEvent));
        typeList.Add(typeof(SplosionAfterEvent));
        typeList.Add(typeof(SplosionSubEvent));
        typeList.Add(typeof(EnemyDeathEvent));
	}

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Compares exact runtime types, so a subclass of SplosionGoblin would not match; on the
        // goblin's death the player loses one SplosionItem if one is held.
        if (_event.enemy.GetType() == typeof(SplosionGoblin) && GameManager.player.Inventory.HasItemType(typeof(SplosionItem)))
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(SplosionItem))));
        }
    }

    public virtual void ProcessGameEvent(SplosionEvent _event)
    {
        if (!triggered)
        {
            triggered = true;
            // The first meeting queues two bubbles at the same spot, Meet02 before Meet01, then
            // queues the SplosionItem grant.
            SpriteBase faceGraphic = _event.actor.GetPortrait(2, 2);
            // Centres the bubble on the actor's cell and offsets it by the grid's world position:
            // a goblin at cell x 3 on a grid placed at x 10 gives x 13.5.
            Vector2 speechPosition = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            string bubbleText = TextManager.getTextManager().GetText("DungeonSign_SplosionMeet02");
            SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(bubbleText, faceGraphic, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble));
            faceGraphic = _event.actor.GetPortrait(2, 2);
            bubbleText = TextManager.getTextManager().GetText("DungeonSign_SplosionMeet01");
            bubble = SpeechBubblePanel.CreateNew(bubbleText, faceGraphic, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new SplosionItem()));
        }
        else
        {
            // After the first meeting, every further SplosionEvent shows only the Talk line and
            // grants nothing.
            SpriteBase faceGraphic = _event.actor.GetPortrait(2, 2);
            Vector2 speechPosition = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            string bubbleText = TextManager.getTextManager().GetText("DungeonSign_SplosionTalk");
            SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(bubbleText, faceGraphic, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble));
        }
    }

    public virtual void ProcessGameEvent(SplosionAfterEvent _event)
    {
        SpriteBase faceGraphic = _event.actor.GetPortrait(2, 2);
        Vector2 speechPosition = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        string bubbleText = TextManager.getTextManager().GetText("DungeonSign_SplosionGoblin");
        SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(bubbleText, faceGraphic, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble));
    }

    public virtual void ProcessGameEvent(SplosionSubEvent _event)
    {

    }
}

public class SplosionItem : InventoryItem
{
    /// <summary>
    /// Grid that was current when the item entered the inventory; UseItem only takes full effect
    /// while the player is still on that grid.
    /// </summary>
    private GridLevel activateGrid;

	/// <summary>
	/// Equipment item with a use action aimed at the player.
	/// </summary>
	public SplosionItem() : base(13, -1, TextManager.getTextManager().GetText("InvItemName_Splosion"), "textures/Bang", InventoryItemType.Equipment)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_Splosion");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Splosion");
        SetAllSpriteNumbers(9227);
        hueShift = 0.25f;
        usable = true;
        useType = InventoryItemUseInfo.Player;
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // Captured before calling the base method, so activateGrid is already set while the base
        // AddedToInventory runs.
        activateGrid = GameManager.gridManager.CurrentGrid;
        base.AddedToInventory(_player);
    }

    public override void UseItem()
    {
        if (GameManager.gridManager.CurrentGrid != activateGrid)
        {
            // Used away from its grid, the item only builds a bubble with the Use02 text; the item
            // stays in the inventory and the base UseItem still runs.
            Vector2 speechPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_Splosion_Use02"), graphic, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
        else
        {
            // Walks every cell using activateGrid's dimensions; in this branch that grid is also
            // the current one, so GetEnemy reads the same grid.
            for (int x = 0; x < activateGrid.xBlocks; ++x )
            {
                for (int y = 0; y < activateGrid.yBlocks; ++y)
                {
                    EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);

                    if (enemy != null)
                    {                    
                        // Exact-type checks: only XiaNaphryz and SplosionWizard enemies are blown
                        // up, and SplosionGoblin is handled below.
                        if (enemy.GetType() == typeof(XiaNaphryz) || enemy.GetType() == typeof(SplosionWizard))
                        {
                            // Unity's float Random.Range includes both ends, so the delay lies
                            // from 0 to 0.5; with 0.4 the sound and the fireball on the enemy wait
                            // 0.4 and the three surrounding fireballs wait 0.2.
                            float delay = UnityEngine.Random.Range(0, 0.5f);
                            EventManager.AddEvent(new AudioFireballHitEvent(delay));
                            EventManager.AddEvent(new AnimFireballEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), delay));
                            // The three extra fireballs sit at fixed offsets from the enemy,
                            // (-2,-1), (+2,+1) and (-1,+2), so near an edge their cells can lie
                            // outside the 9x9 grid.
                            EventManager.AddEvent(new AnimFireballEvent(new GridPos(enemy.GridPosX - 2, enemy.GridPosY - 1), delay / 2));
                            EventManager.AddEvent(new AnimFireballEvent(new GridPos(enemy.GridPosX + 2, enemy.GridPosY + 1), delay / 2));
                            EventManager.AddEvent(new AnimFireballEvent(new GridPos(enemy.GridPosX - 1, enemy.GridPosY + 2), delay / 2));
                            // The death is credited to the player, and the EnemyDeathEvent is
                            // queued after the animations for that enemy.
                            EventManager.AddEvent(new EnemyDeathEvent(GameManager.player, enemy));
                        }

                        if (enemy.GetType() == typeof(SplosionGoblin))
                        {
                            // Each goblin gets a PacifistEffect that carries a SplosionAfterEvent
                            // for it, which SplosionHandler answers with the goblin's after-blast
                            // line.
                            enemy.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(enemy.Effects, new SplosionAfterEvent(enemy)));
                        }
                    }
                }
            }

            Vector2 speechPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_Splosion_Use01"), graphic, ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            // The item is removed only on a successful use on its own grid, and the player then
            // takes 9999 non-lethal damage.
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, this));
            GameManager.player.TakeNonLethalDamage(9999);
        }

        base.UseItem();
    }

}

/// <summary>
/// Dungeon builder for the fixed scripted room.
/// </summary>
public class SplosionSetPiece : DungeonBuilderBase
{
	public SplosionSetPiece() : base()
	{
       
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The handler is registered only after the level is built and revealed, so it starts
        // listening once the grid exists.
        BuildLevel(_gridManager, new SplosionSetPieceGenerator(), new EgyptTileset(), _isRoot);
        RevealGrid();
        EventManager.AddHandler(new SplosionHandler());
    }

    

    protected override void FinalisePickups()
    {
        // Every spawn cell used here, (4,6), (1,3), (5,4), (6,6) and (4,2), is marked Passable by
        // the generator. XiaNaphryz and the wizards each carry a potion, and the goblin is spawned
        // with null for that argument.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(XiaNaphryz), 10, myGrid, new GridPos(4, 6), new HealthPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionWizard), 5, myGrid, new GridPos(1, 3), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionWizard), 5, myGrid, new GridPos(5, 4), new HealthPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionWizard), 5, myGrid, new GridPos(6, 6), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SplosionGoblin), 1, myGrid, new GridPos(4, 2), null));

        // Spawns are queued before the base FinalisePickups runs.
        base.FinalisePickups();
    }
}

/// <summary>
/// Generator for a fixed 9x9 layout; it places no random content of its own.
/// </summary>
public class SplosionSetPieceGenerator : GeneratorBase
{
    public SplosionSetPieceGenerator()
    {
        xBlocks = 9;
        yBlocks = 9;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base Generate still runs, but the position it returns is thrown away and the player
        // always starts at (4,8).
        GridPos playerPos = base.Generate(_gridLevel);
        playerPos = new GridPos(4, 8);
        
        // Clears the grid before every cell is set explicitly below.
        gridLevel.ResetGrid();
        
        // Row 0 and columns 0 and 8 are all Destructible, so the open area is walled on three
        // sides. Row 8 opens at x 3 to 5 where the player starts.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);    

        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);    

        // Rows 1 and 2 open only x 3 to 5, a three-wide corridor.
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);    

        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);  

        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);    

        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);    

        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);   

        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);    

        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);    

        // Rows 3 and 4 widen to x 1 to 7, the broadest open area.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);     

        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);    

        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);    

        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);    

        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);  

        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);     

        // Rows 5 and 6 narrow to x 2 to 6.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);  

        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);    

        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);  

        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);      

        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);     

        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);   

        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);    

        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);  

        // Rows 7 and 8 return to the x 3 to 5 corridor, joining the player's start cell to the
        // open area above.
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);     

        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);    

        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);     

        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);      

        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);     

        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);       

        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);       

        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);     
        
        // Returns the fixed start (4,8), which the flags above leave Passable.
        return playerPos;
    }
}

public class SplosionSubEvent : GameEvent
{
    public EnemyBase actor;

    public SplosionSubEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

/// <summary>
/// Caster enemy for the room that gives no experience and deals magic damage.
/// </summary>
public class SplosionWizard : EnemyBase
{
    public SplosionWizard(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Warlock");
        spriteNumber = 5124;
        hueShift = .66f;
        // Its PacifistEffect carries a SplosionSubEvent naming this wizard, and SplosionHandler's
        // handler for that event type has an empty body.
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SplosionSubEvent(this)));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }
}

/// <summary>
/// Utility item that can also be stored in a locker and raises the holder's base damage by one
/// while held.
/// </summary>
public class SpoonItem : InventoryItem
{
	public SpoonItem() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Spoon"), "textures/Bang", InventoryItemType.Utility)
	{
        // Combines with the Utility type passed to the base constructor instead of replacing it.
        itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_Spoon");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Spoon");
        SetAllSpriteNumbers(9223);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Paired with the matching decrement in RemovedFromInventory, so one add followed by one
        // remove leaves BaseDamage where it started.
        _player.BaseDamage = _player.BaseDamage + 1;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage = _player.BaseDamage - 1;
        base.RemovedFromInventory(_player);
    }
}
