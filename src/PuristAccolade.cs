/// <summary>
/// Accolade worth 20 points, flagged as Purist: the run was made without preparations.
/// </summary>
public class PuristAccolade : AccoladeBase {

	public PuristAccolade() {

		name = TextManager.getTextManager().GetText("Accolade_Purist_Name");

		description = TextManager.getTextManager().GetText("Accolade_Purist_Desc");

		spriteNumber = 62468;

		score = 20;

		flagEnum = AccoladesEnum.Purist;

	}

}
