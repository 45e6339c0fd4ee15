/*
 * Configures the halfling race with the base argument 80 and female variants. Choosing female
 * swaps in the female class sheet and appends "Fem" to the portrait name. The chosen sheet
 * replaces sprite sheet 4096 through ChangeSpriteSheet, and SetupHandlers registers
 * RaceHalflingHandler.
 */
using UnityEngine;


public class RaceHalfling : PlayerRace
{
	
	public RaceHalfling(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_Halfling"), TextManager.getTextManager().GetText("RaceDesc_Halfling"), "textures/HeroPriest", 80, _useFemale)
	{
		hasFemaleVersions = true;
		portraitName = "Halfling";
		sheetName = "textures/HalflingClassSheet";
		if(_useFemale)
		{
			sheetName = "textures/HalflingFemClassSheet";
			portraitName += "Fem"; 
		}// end if
		spriteNum = 22531;
		SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(
			4096, new SpriteSheet(sheetName, 
											4,
											4, 
											30.0f, 
											30.0f,
											new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
		buildingSpriteNum = 54276;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceHalflingHandler());
	}//end SetupHandlers()
}//end class
