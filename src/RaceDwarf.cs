/*
 * Defines the dwarf player race. It passes localised name and description, a texture path and 80
 * to the base with the gender flag, then switches sheet and portrait to the female versions when
 * asked. Every construction, including the throwaway ones the choice panels make, replaces sprite
 * sheet 4096 with a 4 by 4 sheet of 30 by 30 cells. SetupHandlers registers a RaceDwarfHandler,
 * which on PlayerConvertBonusEvent raises max health by the player's level and increments
 * HealthBonus.
 */
using UnityEngine;

public class RaceDwarf :  PlayerRace
{
	public RaceDwarf(bool _useFemale) : base(TextManager.getTextManager().GetText("RaceName_Dwarf"), TextManager.getTextManager().GetText("RaceDesc_Dwarf"), "textures/HeroPriest", 80, _useFemale)
	{
		hasFemaleVersions = true;
		portraitName = "Dwarf";

		sheetName = "textures/DwarfClassSheet";
		if( _useFemale )
		{
			sheetName = "textures/DwarfFemClassSheet";
			portraitName += "Fem";
		}
		
		spriteNum = 22530;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));

        buildingSpriteNum = 54272;
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{

        // Each call adds a new handler instance.
        EventManager.AddHandler(new RaceDwarfHandler());
		
	}
	
}
