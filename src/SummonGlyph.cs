/// <summary>
/// Self-cast glyph that pulls the strongest enemy it can reach to the caster's side and slows it.
/// </summary>
public class SummonGlyph : GlyphItem
{
    public SummonGlyph() : base(0, 100, 4, typeof(LoadSummonGlyphEvent), TextManager.getTextManager().GetText("InvItemName_SummonGlyph"), "G_Summon")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_SummonGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SummonGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_SummonGlyph");
        spriteNumber = 1028;
        AddedEffects.AddEffect(typeof(SlowedEffect));
        useType = InventoryItemUseInfo.Player;
    }
}
