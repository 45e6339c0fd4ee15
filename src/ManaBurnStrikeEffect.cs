/// <summary>
/// Effect with localised descriptions, a sprite number and border style 1. The mana burn plants add
/// it, and it defines no behaviour of its own.
/// </summary>
public class ManaBurnStrikeEffect : AppliedEffect {
    public ManaBurnStrikeEffect( EffectManager _effectManager ) : base( _effectManager ) {
        Description = TextManager.getTextManager().GetText( "EffectDescription_ManaBurnStrikeEffect" );
        ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_ManaBurnStrikeEffect" );
        spriteNum = 47156;
        borderStyle = 1;
    }
}
