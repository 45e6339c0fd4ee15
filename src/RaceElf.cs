/*
 * Defines the elf player race with the same steps as the other races: localised text, a texture
 * path and 70 passed to the base, female sheet and portrait when asked, and sprite sheet 4096
 * replaced on every construction. SetupHandlers registers a RaceElfHandler, which adds 1 to the
 * player's ManaMax on each PlayerConvertBonusEvent.
 */
using UnityEngine;

public class RaceElf :  PlayerRace
{
	public RaceElf(bool _useFemale) : base(TextManager.getTextManager().GetText("RaceName_Elf"), TextManager.getTextManager().GetText("RaceDesc_Elf"), "textures/HeroThief", 70, _useFemale)
	{
        hasFemaleVersions = true;
		portraitName = "Elf";

		sheetName = "textures/ElfClassSheet";
		if( _useFemale )
		{
			sheetName = "textures/ElfFemClassSheet";
			portraitName += "Fem";
		}
		
		spriteNum = 22529;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));

        buildingSpriteNum = 54273;
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{

        // Each call adds a new handler instance.
        EventManager.AddHandler(new RaceElfHandler());
		
	}
	
}
