/// <summary>
/// Sets up the goat man race with a localized name and description, the base argument 100, a
/// monster portrait, a hidden codex and fixed sprite numbers. It registers RaceGoatManHandler for
/// its events.
/// </summary>
public class RaceGoatMan : PlayerRace
{
	
	public RaceGoatMan(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_GoatMan"), TextManager.getTextManager().GetText("RaceDesc_GoatMan"), "textures/HeroWizard", 100, _useFemale)
	{
		portraitName = "Monster";
		showCodex = false;
		spriteNum = 22538;
		buildingSpriteNum = 54292;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceGoatManHandler());
	}//end SetupHandlers()
}//end class
