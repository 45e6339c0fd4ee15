/// <summary>
/// Sets up the gorgon race with a localized name and description, the base argument 100, a monster
/// portrait, fixed sprite numbers and a hidden codex. It registers RaceGorgonHandler.
/// </summary>
public class RaceGorgon : PlayerRace
{
	
	public RaceGorgon(bool _useFemale)
	: base(TextManager.getTextManager().GetText("RaceName_Gorgon"), TextManager.getTextManager().GetText("RaceDesc_Gorgon"), "textures/HeroWizard", 100, _useFemale)
	{
		portraitName = "Monster";
		spriteNum = 22542;
		buildingSpriteNum = 54292;
		showCodex = false;
	}//end constructor
	
	public override void SetupHandlers(PlayerObject _player)
	{
		EventManager.AddHandler(new RaceGorgonHandler());
	}//end SetupHandlers()
}//end class
