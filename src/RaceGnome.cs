/*
 * Defines the gnome player race: localised name and description, a texture path and 90 go to the
 * base along with the gender flag. The female flag switches the sheet and adds "Fem" to the
 * portrait name. Every construction replaces sprite sheet 4096 with a 4 by 4 sheet of 30 by 30
 * cells. SetupHandlers registers a new RaceGnomeHandler with the event manager.
 */
using UnityEngine;

public class RaceGnome :  PlayerRace
{
	public RaceGnome(bool _useFemale) : base(TextManager.getTextManager().GetText("RaceName_Gnome"), TextManager.getTextManager().GetText("RaceDesc_Gnome"), "textures/HeroPriest", 90, _useFemale)
	{
        hasFemaleVersions = true;
		portraitName = "Gnome";

		sheetName = "textures/GnomeClassSheet";
		if( _useFemale )
		{
			sheetName = "textures/GnomeFemClassSheet";
			portraitName += "Fem";
		}
		
		spriteNum = 22532;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));

        buildingSpriteNum = 54274;
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{

        // Each call adds a new handler instance.
        EventManager.AddHandler(new RaceGnomeHandler());
		
	}
	
}
