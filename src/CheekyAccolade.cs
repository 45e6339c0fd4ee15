/// <summary>
/// Accolade definition with a localized name and description, a sprite, a score of 10 and its enum
/// flag.
/// </summary>
public class CheekyAccolade : AccoladeBase {

	public CheekyAccolade() {

		name = TextManager.getTextManager().GetText("Accolade_Cheeky_Name");

		description = TextManager.getTextManager().GetText("Accolade_Cheeky_Desc");

		spriteNumber = 62464;

		score = 10;

		flagEnum = AccoladesEnum.Cheeky;

	}

}
