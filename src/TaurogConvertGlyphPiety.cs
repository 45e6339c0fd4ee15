/// <summary>
/// Piety gain for converting a glyph: +10.
/// </summary>
public class TaurogConvertGlyphPiety : PietyEffectBase
{
	public TaurogConvertGlyphPiety() : base( 10 )
	{
		ShortDescription = TextManager.getTextManager().GetText( "GodHappy_Taurog_03" );
		Description = TextManager.getTextManager().GetText( "GodHappy_Taurog_03_codex" );
		spriteNum = 52292;
	}
}
