/*
 * Configures the human race with the base argument 100 and female variants. Only the female choice
 * sets portraitName, and the male version keeps whatever value the base constructor left. The
 * chosen class sheet replaces sprite sheet 4096, and SetupHandlers registers RaceHumanHandler.
 */
using UnityEngine;


public class RaceHuman : PlayerRace
{
	
	public RaceHuman(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_Human"), TextManager.getTextManager().GetText("RaceDesc_Human"), "textures/HeroWizard", 100, _useFemale)
	{
		hasFemaleVersions = true;
		sheetName = "textures/HumanClassSheet";
		if(_useFemale)
		{
			sheetName = "textures/HumanFemClassSheet";
			portraitName = "HumanFem"; 
		}// end if
		spriteNum = 22528;
		SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(
		4096, new SpriteSheet(sheetName, 
											4,
											4, 
											30.0f, 
											30.0f,
											new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
		buildingSpriteNum = 54277;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceHumanHandler());
	}//end SetupHandlers()
}//end class
