/// <summary>
/// Piety effect of +1 for casting a might glyph, shown with Binlor's second happy texts and border
/// style 1.
/// </summary>
public class BinlorMightPiety : PietyEffectBase
{
    public BinlorMightPiety() : base(1)
    {
        ShortDescription = TextManager.getTextManager ().GetText ("GodHappy_Binlor_02");
        Description = TextManager.getTextManager ().GetText ("GodHappy_Binlor_02_codex");
        spriteNum = 52241;
        borderStyle = 1;
    }
}
