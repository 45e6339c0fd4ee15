/// <summary>
/// Sets up the half dragon race with a localized name and description, the base argument 100, a
/// monster portrait, fixed sprite numbers and a hidden codex. It registers RaceHalfDragonHandler.
/// </summary>
public class RaceHalfDragon : PlayerRace
{
	
	public RaceHalfDragon(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_HalfDragon"), TextManager.getTextManager().GetText("RaceDesc_HalfDragon"), "textures/HeroWizard", 100, _useFemale)
	{
		portraitName = "Monster";
		spriteNum = 22540;
		buildingSpriteNum = 54292;
		showCodex = false;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceHalfDragonHandler());
	}//end SetupHandlers()
}//end class
