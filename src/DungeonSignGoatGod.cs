/*
 * Builds a fixed 5 by 5 shrine room and scripts what happens when its central trigger fires.
 * GoatGodSetPiece builds the level from the hand-placed cell flags of GoatGodSetPieceGenerator and
 * registers a GoatGodHandler. It then places a quest trigger on the centre cell that raises
 * GoatGodEvent. The handler reacts to that event once: it shows a speech bubble, gives the player
 * GoatKillEffect and spawns eight goats in a ring around the centre. After that, each enemy death
 * whose sprite number is 5120 grants 2 piety.
 */
using UnityEngine;

//##########################################
//  GoatGodSetPieceGenerator
//##########################################
public class GoatGodSetPieceGenerator : GeneratorBase
{

   
   public GoatGodSetPieceGenerator()
   {
      xBlocks = 5;
      yBlocks = 5;
   }   
   
   public override GridPos Generate( GridLevel _gridLevel )
   {
      // The base call is kept for its setup work. Its returned start is discarded and replaced by
      // the left end of the middle row.
      GridPos playerStart = base.Generate(_gridLevel);
      playerStart = new GridPos(0, 2);

      // Clears the grid before every cell of the 5 by 5 layout is set explicitly.
      gridLevel.ResetGrid();
      // Layout: Vines in the corners, a fully passable middle row and column, a passable inner 3
      // by 3, and Destructible cells on the remaining edge spots.
      gridLevel.SetGridFlags(new GridPos(0 ,0), GridFlags.Vines);
      gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
      gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
      gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Vines);

      gridLevel.SetGridFlags(new GridPos(0 ,1), GridFlags.Destructible);
      gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

      gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);

      gridLevel.SetGridFlags(new GridPos(0 ,3), GridFlags.Destructible);
      gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);

      gridLevel.SetGridFlags(new GridPos(0 ,4), GridFlags.Vines);
      gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
      gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
      gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
      gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Vines);

      return playerStart;      
   }     
}

//##########################################
//  GoatGodSetPiece
//##########################################

public class GoatGodSetPiece : DungeonBuilderBase
{

   public GoatGodSetPiece()
   {
   }

   public override void Build( GridManager _gridManager, bool _isRoot )
   {
      // The handler is added after the level is built. Each build registers a fresh handler with
      // its own triggered flag.
      BuildLevel(_gridManager, new GoatGodSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
        
      EventManager.AddHandler(new GoatGodHandler());
   }

   protected override void FinalisePickups()
   {
      // The trigger sits on the centre cell (2,2), which the eight goats later surround, and the
      // event type it carries is GoatGodEvent.
      AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GoatGodEvent), 16402}, new GridPos(2,2)); 
      // Custom pickups are queued before the base finalisation runs.
      base.FinalisePickups();
   }

}


public class GoatGodEvent : GameEvent
{    
   /// <summary>
   /// The quest trigger that raised the event, as passed to the constructor.
   /// </summary>
   public QuestTrigger item;
   
   public GoatGodEvent(QuestTrigger _item)
   {
      item = _item;
      storeEvent = false;
   }
}

//##########################################
//  GoatGodHandler
//##########################################
public class GoatGodHandler : GameEventHandler
{
   /// <summary>
   /// Set by the first GoatGodEvent. It makes that event one-shot and gates the piety reward for
   /// goat deaths.
   /// </summary>
   bool triggered = false;
   public GoatGodHandler() : base(5)
   {
      // Event types this handler receives; each one has a matching ProcessGameEvent overload.
      typeList.Add(typeof(GoatGodEvent));
      typeList.Add(typeof(EnemyDeathEvent));
   }

   public virtual void ProcessGameEvent(GoatGodEvent _event)
   {
      // Any later GoatGodEvent is ignored once triggered is set.
      if(triggered == false)
      {
         triggered = true;
         string text = TextManager.getTextManager().GetText("DungeonSign_GoatGod_JustGoat");

         // The bubble is anchored at the world-space centre of cell (2,3), offset by the current
         // grid's transform.
         SpeechBubblePanel bubblePanel = SpeechBubblePanel.CreateNew(text, null, ImageAlign.left, new Vector2(2.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 3.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);            
         EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubblePanel));

         GameManager.player.Effects.AddEffect(typeof(GoatKillEffect));

         // Eight LekonGoats are placed on the ring of cells around (2,2), starting left of it and
         // going round: (1,2), (1,1), (2,1), (3,1), (3,2), (3,3), (2,3), (1,3). Each spawn is
         // paired with an illusion-kill animation on the same cell, with delays rising by 0.3 from
         // 0.01 to 2.1.
         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 1, GameManager.gridManager.CurrentGrid, new GridPos( 1, 2)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(1, 2), 0.01f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 2, GameManager.gridManager.CurrentGrid, new GridPos( 1, 1)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(1, 1), 0.3f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 3, GameManager.gridManager.CurrentGrid, new GridPos( 2, 1)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(2, 1), 0.6f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 4, GameManager.gridManager.CurrentGrid, new GridPos( 3, 1)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(3, 1), 0.9f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 5, GameManager.gridManager.CurrentGrid, new GridPos( 3, 2)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(3, 2), 1.2f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 6, GameManager.gridManager.CurrentGrid, new GridPos( 3, 3)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(3, 3), 1.5f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 7, GameManager.gridManager.CurrentGrid, new GridPos( 2, 3)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(2, 3), 1.8f));

         EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 8, GameManager.gridManager.CurrentGrid, new GridPos( 1, 3)));
         EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(1, 3), 2.1f));      
         
      }      
   }

   public virtual void ProcessGameEvent(EnemyDeathEvent _event)
   {
      // Deaths before the trigger fires earn nothing.
      if(triggered)
      {
         // 5120 is the sprite number that Goat, GoatBoss and GoatTowerBoss set, so each of those
         // deaths earns 2 piety.
         if(_event.enemy.SpriteNum == 5120)
         {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 2));
         }
      }      
   }

}
