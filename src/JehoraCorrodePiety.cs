/// <summary>
/// Piety effect built with 0 that takes its short text and codex description from the text manager
/// and has its own sprite number.
/// </summary>
public class JehoraCorrodePiety : PietyEffectBase
{
	public JehoraCorrodePiety()
		: base(0)
	{
		base.ShortDescription = TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_05");
		base.Description = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_codex");
		spriteNum = 47126;
	}
}
