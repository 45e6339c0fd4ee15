/// <summary>
/// Piety effect passing 5 to its base, with localized short and codex texts and a fixed sprite and
/// border style.
/// </summary>
public class BinlorWallPiety : PietyEffectBase
{
	public BinlorWallPiety() : base(5)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("GodHappy_Binlor_01");
		this.Description = TextManager.getTextManager().GetText("GodHappy_Binlor_01_codex");
		this.spriteNum = 52240;
		this.borderStyle = 1;
	}
}
