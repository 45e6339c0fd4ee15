/// <summary>
/// Accolade worth 20 points, flagged as NoConvert: nothing was converted during the run.
/// </summary>
public class NoConversionAccolade : AccoladeBase {

	public NoConversionAccolade() {

		name = TextManager.getTextManager().GetText("Accolade_NoConversion_Name");

		description = TextManager.getTextManager().GetText("Accolade_NoConversion_Desc");

		spriteNumber = 62465;

		score = 20;

		flagEnum = AccoladesEnum.NoConvert;

	}

}
