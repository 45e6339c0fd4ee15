/// <summary>
/// Piety effect with base value 8, using Taurog's second happy text and its codex description.
/// </summary>
public class TaurogKillMagicPiety : PietyEffectBase
{
	public TaurogKillMagicPiety() : base( 8 )
	{
		ShortDescription = TextManager.getTextManager().GetText( "GodHappy_Taurog_02" );
		Description = TextManager.getTextManager().GetText( "GodHappy_Taurog_02_codex" );
		spriteNum = 52292;
	}
}
