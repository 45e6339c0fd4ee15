/// <summary>
/// Zero-piety log entry for Jehora's weakening punishment, with the shared codex text and its own
/// icon.
/// </summary>
public class JehoraWeakenPiety : PietyEffectBase
{
	public JehoraWeakenPiety() : base(0)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_04");
		this.Description = TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_codex");
		this.spriteNum = 47171;
	}
}
