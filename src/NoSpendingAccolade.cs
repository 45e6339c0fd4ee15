/// <summary>
/// Accolade worth 20 points, flagged as NoSpending: no gold was spent during the run.
/// </summary>
public class NoSpendingAccolade : AccoladeBase {

	public NoSpendingAccolade() {

		name = TextManager.getTextManager().GetText("Accolade_NoSpending_Name");

		description = TextManager.getTextManager().GetText("Accolade_NoSpending_Desc");

		spriteNumber = 62467;

		score = 20;

		flagEnum = AccoladesEnum.NoSpending;

	}

}
