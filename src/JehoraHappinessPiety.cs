/// <summary>
/// Piety effect that passes its piety number to the base and takes its short text and codex
/// description from the text manager.
/// </summary>
public class JehoraHappinessPiety : PietyEffectBase
{
	public JehoraHappinessPiety(int _pietyNum)
		: base(_pietyNum)
	{
		base.ShortDescription = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_01");
		base.Description = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_codex");
		spriteNum = 52284;
	}
}
