/// <summary>
/// Lays out a fixed 5×5 grid for the monster shop and ignores the base generator's layout. The four
/// corners are Destructible, a Passable cross sits in the middle, and the remaining cells are
/// Flyable; (2,1) is also MountSafe. Generate always returns (2,3), the Passable cell below the
/// centre.
/// </summary>
public class MonsterShopSetPieceGenerator : GeneratorBase
{
	public MonsterShopSetPieceGenerator()
	{
		this.xBlocks = 5;
		this.yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel) {
		GridPos result = base.Generate(_gridLevel);
		// The base result is discarded; only the base call's side effects on the grid remain.
		result = new GridPos(2, 3);
		// Clears the grid before every cell is assigned by hand.
		this.gridLevel.ResetGrid();
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
		// This is the cell where the shop handler spawns the bought enemy.
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable | GridFlags.MountSafe);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		return result;
	}
}
