/// <summary>
/// A glyph item that applies DeathProtectionEffect to a target. It is marked NEED_TARGET and READY,
/// and its mana is not spent immediately. CanUseNow refuses when the owner already has a
/// DeathProtectionEffect. It also refuses when the owner is not a ClassWarlord and Health is below
/// half of HealthMax: with HealthMax 100, a non-Warlord at 49 health is refused, while a Warlord is
/// not. DeathProtectionGlyphCastEvent adds nothing to GlyphCastEvent.
/// </summary>
public class DeathProtectionGlyph : GlyphItem
{
    #region Constructors
    public DeathProtectionGlyph()
        : base( 0, 1 * 100, 1 * 10, typeof( LoadDeathProtectionGlyphEvent ), TextManager.getTextManager().GetText( "InvItemName_DeathProtectionGlyph" ), "G_KillProtect" )
    {
        spendManaImmediately = false;
        //prepare this glyph for action
        this.description = TextManager.getTextManager().GetText("InvItemDescription_DeathProtectionGlyph");
        this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_DeathProtectionGlyph");
        this.longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_DeathProtectionGlyph");

        this.spriteNumber = 1033;

        this.AddedEffects.AddEffect(typeof(DeathProtectionEffect));

        this.useType = InventoryItemUseInfo.NEED_TARGET | InventoryItemUseInfo.READY;
    }
    #endregion
    #region Publics
    public override bool CanUseNow()
    {
        bool canUse = base.CanUseNow();
        if (Owner.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            canUse = false;
        }
        if (Owner.Class.GetType() != typeof(ClassWarlord) && Owner.Health < Owner.HealthMax/2)
        {
            canUse = false;
        }
        return canUse;
    }
    #endregion
}

/// <summary>
/// this event is fired when the [Death protection] glyph is cast
/// </summary>
public class DeathProtectionGlyphCastEvent : GlyphCastEvent
{
    #region Constructors
    public DeathProtectionGlyphCastEvent( PlayerObject _player, GlyphItem _glyphItem )
        : base(_player, _glyphItem)
    {
    }
    #endregion
}
