/*
 * Configures the goblin race with the base argument 85 and female variants. Choosing female swaps
 * in the female class sheet and appends "Fem" to the portrait name. The chosen sheet then replaces
 * sprite sheet 4096 through ChangeSpriteSheet, and SetupHandlers registers RaceGoblinHandler.
 */
using UnityEngine;

public class RaceGoblin : PlayerRace
{
	
	public RaceGoblin(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_Goblin"), TextManager.getTextManager().GetText("RaceDesc_Goblin"), "textures/HeroPriest", 85, _useFemale)
	{
		hasFemaleVersions = true;
		portraitName = "Goblin";
		sheetName = "textures/GoblinClassSheet";
		if(_useFemale)
		{
			sheetName = "textures/GoblinFemClassSheet";
			portraitName += "Fem"; 
		}// end if
		spriteNum = 22533;
		SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(
		4096, new SpriteSheet(sheetName, 
											4,
											4, 
											30.0f, 
											30.0f,
											new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
		buildingSpriteNum = 54275;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceGoblinHandler());
	}//end SetupHandlers()
}//end class
