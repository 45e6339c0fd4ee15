/// <summary>
/// Piety effect for Mystera Annur that sets its localized short and codex descriptions and its
/// sprite, and passes _pietyNum to the base.
/// </summary>
public class MysteraSpendManaPiety : PietyEffectBase
{
    public MysteraSpendManaPiety(int _pietyNum)
        : base(_pietyNum)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_MysteraAnnur_02");
        Description = TextManager.getTextManager().GetText("GodHappy_MysteraAnnur_02_codex");
        spriteNum = 4096 * 12 + 3 + 16 * 196;
    }
}
