/// <summary>
/// Piety effect of -5 for a petrify glyph cast with no target, shown with Binlor's second angry
/// texts.
/// </summary>
public class BinlorPetrifyPiety : PietyEffectBase
{
    public BinlorPetrifyPiety() : base(-5)
    {
        ShortDescription = TextManager.getTextManager ().GetText ("GodAngry_Binlor_02");
        Description = TextManager.getTextManager ().GetText ("GodAngry_Binlor_02_codex");
        spriteNum = 52246;
        borderStyle = 1;
    }
}
