/*
 * Configures the orc race with the base argument 80 and female variants. Choosing female swaps in
 * the female class sheet and appends "Fem" to the portrait name. The chosen sheet replaces sprite
 * sheet 4096 through ChangeSpriteSheet, and SetupHandlers registers RaceOrcHandler.
 */
using UnityEngine;

public class RaceOrc : PlayerRace
{
	
	public RaceOrc(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_Orc"), TextManager.getTextManager().GetText("RaceDesc_Orc"), "textures/HeroPriest", 80, _useFemale)
	{
		hasFemaleVersions = true;
		portraitName = "Orc";
		sheetName = "textures/OrcClassSheet";
		if(_useFemale)
		{
			sheetName = "textures/OrcFemClassSheet";
			portraitName += "Fem"; 
		}// end if
		spriteNum = 22534;
		SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(
		4096, new SpriteSheet(sheetName, 
											4,
											4, 
											30.0f, 
											30.0f,
											new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
		buildingSpriteNum = 54278;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceOrcHandler());
	}//end SetupHandlers()
}//end class
