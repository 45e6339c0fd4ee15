/// <summary>
/// Zero-piety log entry for Jehora's poison punishment, sharing the codex description with the
/// other punishments.
/// </summary>
public class JehoraPoisonPiety : PietyEffectBase
{
	public JehoraPoisonPiety() : base(0)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_01");
		this.Description = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_codex");
		this.spriteNum = 47158;
	}
}
