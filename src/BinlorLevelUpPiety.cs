/// <summary>
/// Piety effect of -10 for a level-up while below level 10, shown with Binlor's first angry texts
/// and border style 1.
/// </summary>
public class BinlorLevelUpPiety : PietyEffectBase
{
    public BinlorLevelUpPiety() : base(-10)
    {
        ShortDescription = TextManager.getTextManager ().GetText ("GodAngry_Binlor_01");
        Description = TextManager.getTextManager ().GetText ("GodAngry_Binlor_01_codex");
        spriteNum = 52246;
        borderStyle = 1;
    }
}
