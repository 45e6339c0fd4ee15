/// <summary>
/// Accolade flagged as AccoladesEnum.MaxLevel, worth 10 points, with localized name and
/// description.
/// </summary>
public class MaxLevelAccolade : AccoladeBase
{
	public MaxLevelAccolade() : base()
	{
		name = TextManager.getTextManager().GetText("Accolade_MaxLevel_Name");
		description = TextManager.getTextManager().GetText("Accolade_MaxLevel_Desc");
		spriteNumber = 62471;
		score = 10;
		flagEnum = AccoladesEnum.MaxLevel;
	}
}
