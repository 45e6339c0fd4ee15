/*
 * Builds a fixed 9 by 9 cave room with one gnome enemy in it. GnomeSetPiece passes
 * GnomeSetPieceGenerator to BuildLevel with a cave tileset and then reveals the grid. During
 * pickup finalisation it spawns a GnomeFindPacifist on cell (5,2). The generator discards the base
 * start, resets the grid, sets the flags of every cell by hand, and returns (4,7) as the player's
 * start.
 */
using UnityEngine;

//##########################################
//  GnomeSetPieceGenerator
//##########################################

public class GnomeSetPieceGenerator : GeneratorBase
{

   public GnomeSetPieceGenerator()
   {
      xBlocks = 9;
      yBlocks = 9;
   }   

   public override GridPos Generate( GridLevel _gridLevel )
   {
      // The base call is kept for its setup work. Its returned start is overwritten just below.
      GridPos playerStart = base.Generate(_gridLevel);

      playerStart = new GridPos(4, 7);
      // The grid is reset before all 81 cells are set. Each call sets the flags of one cell, as
      // column x and row y.
      gridLevel.ResetGrid();

      // Row 0: cells 2 to 5 are Destructible, and the rest are Flyable.
      gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable    ); //Flyable
      // Row 1: cells 3 to 6 are Vines, forming the top edge of the vine cluster.
      gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Flyable    ); //Flyable
      // Row 2: (5,2) is the only Passable cell in this row. It has Vines on all four sides, at
      // (4,2), (6,2), (5,1) and (5,3), and the gnome spawns on it. (7,2) is a lone Destructible
      // cell.
      gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable    ); //Flyable
      // Row 3: Vines from 3 to 7, closing the cluster below the gnome cell.
      gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable    ); //Flyable
      // Row 4: (4,4) continues a single Vines column down the middle, and cells 1, 5 and 6 are
      // Destructible.
      gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Flyable    ); //Flyable
      // Row 5: (4,5) is the lowest Vines cell of that column, and (2,5) is Destructible.
      gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Vines    ); //Vines
      gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable    ); //Flyable
      // Row 6: (4,6) is Passable and joins the start area to the Vines column above it. (1,6) is
      // Destructible.
      gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible    ); //Destructible
      gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Flyable    ); //Flyable
      // Row 7 holds the player start (4,7) inside a Passable strip from 3 to 5.
      gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Flyable    ); //Flyable
      // Row 8: Passable at 4 and 5 below the start. Every other cell on the border of the room is
      // Flyable.
      gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable    ); //Passable
      gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable    ); //Flyable
      gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable    ); //Flyable        

      return playerStart;      
   }     
}

//##########################################
//  GnomeSetPiece
//##########################################

public class GnomeSetPiece : DungeonBuilderBase
{

   public GnomeSetPiece()
   {
   }

   public override void Build( GridManager _gridManager, bool _isRoot )
   {
      // The generator is created fresh for each build, and the cave tileset supplies the visuals.
      BuildLevel(_gridManager, new GnomeSetPieceGenerator(), new CaveTileset(), _isRoot);

      // Called after BuildLevel, so the reveal applies to the finished grid.
      RevealGrid();
   }

   protected override void FinalisePickups()
   {
      // Spawned on myGrid, the grid this builder produced, at the vine-enclosed Passable cell. It
      // is queued before the base finalisation.
      EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomeFindPacifist), 1, myGrid, new GridPos(5, 2)));
      base.FinalisePickups();
   }
}
