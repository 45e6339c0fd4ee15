/// <summary>
/// Builds a 20 by 7 grid and returns (1,3) as the start. Row 3 is passable from x=1 to 18. Columns
/// 14–19 are flyable, a passable room covers 14–18 by 1–5, and its centre 15–17 by 2–4 is both
/// passable and flyable.
/// </summary>
public class TutorialDungeon04Generator : GeneratorBase {
	public TutorialDungeon04Generator () {
		xBlocks = 20;
		yBlocks = 7;
	}

	public override GridPos Generate (GridLevel _gridLevel) {
		GridPos point = base.Generate (_gridLevel);
		point = new GridPos(1, 3);
		gridLevel.ResetGrid();

		for (int i = 1; i < 19; i++) {
			gridLevel.SetGridFlags(new GridPos(i, 3), GridFlags.Passable);
		}

		for (int i = 14; i < 20; i++) {
			for (int j = 0; j < 7 ; j++) {
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Flyable);
			}
		}
		for (int i = 14; i < 19; i++) {
			for (int j = 1; j < 6; j++) {
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
			}
		}
		for (int i = 15; i < 18; i++) {
			for (int j = 2; j < 5; j++) {
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable | GridFlags.Flyable);
			}	
		}
		return point;
	}
}
