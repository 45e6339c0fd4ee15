/// <summary>
/// Piety effect with base value 4, using Taurog's first happy text and its codex description.
/// </summary>
public class TaurogKillNormalPiety : PietyEffectBase
{
	public TaurogKillNormalPiety() : base( 4 )
	{
		ShortDescription = TextManager.getTextManager().GetText( "GodHappy_Taurog_01" );
		Description = TextManager.getTextManager().GetText( "GodHappy_Taurog_01_codex" );
		spriteNum = 52253;
	}
}
