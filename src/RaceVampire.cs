/// <summary>
/// Sets up the vampire race with a localized name and description, the base argument 120, a monster
/// portrait, fixed sprite numbers and a hidden codex. It registers RaceVampireHandler.
/// </summary>
public class RaceVampire : PlayerRace
{
	
	public RaceVampire(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_Vampire"), TextManager.getTextManager().GetText("RaceDesc_Vampire"), "textures/HeroWizard", 120, _useFemale)
	{
		portraitName = "Monster";
		spriteNum = 22541;
		buildingSpriteNum = 54292;
		showCodex = false;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceVampireHandler());
	}//end SetupHandlers()
}//end class
