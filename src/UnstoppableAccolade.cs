/// <summary>
/// Accolade worth 20 points, flagged as Unstoppable.
/// </summary>
public class UnstoppableAccolade : AccoladeBase {

	public UnstoppableAccolade() {

		name = TextManager.getTextManager().GetText("Accolade_Unstoppable_Name");

		description = TextManager.getTextManager().GetText("Accolade_Unstoppable_Desc");

		spriteNumber = 62472;

		score = 20;

		flagEnum = AccoladesEnum.Unstoppable;

	}

}
