/// <summary>
/// Piety effect built with 0 that takes its short text and codex description from the text manager
/// and has its own sprite number.
/// </summary>
public class JehoraCursePiety : PietyEffectBase
{
	public JehoraCursePiety()
		: base(0)
	{
		base.ShortDescription = TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_06");
		base.Description = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_codex");
		spriteNum = 47132;
	}
}
