/// <summary>
/// Zero-piety log entry shown for Jehora's mana burn punishment, with the shared codex text.
/// </summary>
public class JehoraManaBurnPiety : PietyEffectBase
{
	public JehoraManaBurnPiety() : base(0)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_02");
		this.Description = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_codex");
		this.spriteNum = 47144;
	}
}
